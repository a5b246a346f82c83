using System;
using System.Dynamic;
using System.Runtime.Serialization;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using BugTrackerApi.Common;
using BugTrackerApi.Internals;
using RestSharp;

namespace BugTrackerApi.Implementations.FogBugz
{
	/// <remarks />
	[Serializable]
	public class FogBugzApiException: Exception
	{
		/// <remarks />
		public FogBugzApiException()
		{
		}

		/// <remarks />
		public FogBugzApiException(string message)
			: base(message)
		{
		}

		/// <remarks />
		public FogBugzApiException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <remarks />
		protected FogBugzApiException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <remarks />
		public FogBugzApiResultInfo Result { get; set; }
	}
}
