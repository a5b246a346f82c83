/*
 * Adapts a stored TFS query to ITfsStoredQuery. Its name, GUID and query text are read from the
 * wrapped query at call time. ToString returns the name, so list controls display it.
 */
using System;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Code.PlugIn;
using DalvoVo;

namespace SybeNix.TfsPlugIn.Code.PlugIn
	{
	internal class TfsStoredQueryElement : ITfsStoredQuery
		{
		private readonly TfsStoredQuery _storedQuery;

		public TfsStoredQueryElement(TfsStoredQuery storedQuery)
			{
			_storedQuery = storedQuery;
			}

		#region Implementation of ITfsStoredQuery

		string ITfsStoredQuery.Name
			{
			get { return _storedQuery.Name; }
			}

		Guid ITfsStoredQuery.QueryGuid
			{
			get { return _storedQuery.QueryGuid; }
			}

		string ITfsStoredQuery.QueryText
			{
			get { return _storedQuery.QueryText; }
			}

		#endregion

		public override string ToString()
			{
			return ((ITfsStoredQuery) this).Name;
			}
		}
	}
