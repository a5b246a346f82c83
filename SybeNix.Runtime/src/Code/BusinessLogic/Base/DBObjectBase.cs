using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Runtime.Code.BusinessLogic.Base
{
    /// <summary>
    /// A stored business object of a project. It has an ID once it is stored; before that it is
    /// "empty".
    /// </summary>
    public abstract partial class DBObjectBase
    {
        private readonly Project _project;

        protected DBObjectBase(Project project)
        {
            _project = project;
        }

        public Project Project
        {
            get { return _project; }
        }

        public int ID { get; private set; }

        /// <summary>
        /// Gives a new object its ID, then lets the object file itself where it belongs.
        /// </summary>
        public void Store()
        {
            if (ID <= 0)
                ID = _project.NewID();
            OnStore();
        }

        protected virtual void OnStore()
        {
        }

        /// <summary>
        /// True for null and for an object that was never stored.
        /// </summary>
        public static bool IsNullOrEmpty(DBObjectBase dbObject)
        {
            return dbObject == null || dbObject.ID <= 0;
        }
    }
}
