/*
 * Holds one Request Tracker reply and judges it. The body is parsed lazily into pairs and
 * '#'-prefixed errors through RequestTrackerRestHelper, and CheckThrowIntelligent turns a failure
 * into a RequestTrackerApiException carrying this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace BugTrackerApi.Implementations.RequestTracker
{
	internal class RequestTrackerApiResultInfo
	{
		private RequestTrackerRestHelper.InfoPair[] _resultPairs = null;
		private string[] _errors = null;

		/// <summary>
		/// Any status outside this list counts as a failure in CheckThrowIntelligent.
		/// </summary>
		private static readonly IList<HttpStatusCode> SuccessCodes =
			new List<HttpStatusCode>(
				new[]
				{
					HttpStatusCode.OK,
					HttpStatusCode.Created,
					HttpStatusCode.Accepted,
					HttpStatusCode.NonAuthoritativeInformation,
					HttpStatusCode.NoContent,
					HttpStatusCode.ResetContent,
					HttpStatusCode.PartialContent
				});

		public string Result { get; set; }
		/// <summary>
		/// Pairs are parsed on first read and kept, so later changes to Result are not seen. A null
		/// Errors is not kept, so a body without errors is parsed again on each read.
		/// </summary>
		public RequestTrackerRestHelper.InfoPair[] ResultPairs => _resultPairs ?? (_resultPairs = RequestTrackerRestHelper.GetResultPairsFromResonse(Result));
		public string[] Errors => _errors ?? (_errors = RequestTrackerRestHelper.GetErrorsFromResonse(Result));
		public HttpStatusCode StatusCode { get; set; }
		public string StatusDescription { get; set; }

		public bool IsErrorResult => Errors != null && Errors.Length > 0;

		/// <summary>
		/// A success status with error lines still throws, listing them joined by ", ". Any other
		/// status throws with its status, description and body.
		/// </summary>
		public void CheckThrowIntelligent()
		{
			if (SuccessCodes.Contains(StatusCode))
			{
				// this might be just an error result from RT ticketing system
				if (Errors != null && Errors.Length > 0)
					throw new RequestTrackerApiException(string.Format("Error communicating with Request Tracker: {0}", string.Join(", ", Errors)))
					{
						Result = this
					};
				return;
			}

			throw new RequestTrackerApiException(string.Format("Error communicating with Request Tracker: {0} - {1} - {2}", StatusCode, StatusDescription, Result).Trim())
			{
				Result = this
			};
		}
	}
}
