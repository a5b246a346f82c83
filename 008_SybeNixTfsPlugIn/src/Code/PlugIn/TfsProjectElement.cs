/*
 * Adapts a TFS project to ITfsProject by reading name and ID from the wrapped project. The
 * internal Project property lets plug-in code get the underlying object back from the wrapper.
 */
using SybeNix.PlugInConnector.Specific.Tfs;
using DalvoVo;

namespace SybeNix.TfsPlugIn.Code.PlugIn
	{
	internal class TfsProjectElement : ITfsProject
		{
		private readonly TfsProject _project;

		public TfsProjectElement(TfsProject project)
			{
			_project = project;
			}

		internal TfsProject Project
			{
			get { return _project; }
			}

		#region Implementation of ITfsProject

		string ITfsProject.Name
			{
			get { return Project.Name; }
			}

		int ITfsProject.ID
			{
			get { return Project.ID; }
			}

		#endregion

		public override string ToString()
			{
			return ((ITfsProject) this).Name;
			}
		}
	}
