/*
 * Declares public completion events on a SOAP client class derived from SoapHttpClientProtocol.
 * There is one event per service operation, covering attachments, comments, workflow actions,
 * issue lookup, worklogs, resolution dates and issue searches. Each event has its own delegate
 * type, so a caller subscribes only to the operations it needs. No handler is attached here, so
 * every event starts out with no subscribers.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace BugTrackerApi.JiraConnect{
public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// These are field-like events. Outside the class, code can only add or remove handlers
        /// with += and -=, and only the class itself can raise them. With no subscribers the
        /// backing delegate is null, so raising code must check for that first.
        /// </summary>
        public event getAttachmentsFromIssueCompletedEventHandler getAttachmentsFromIssueCompleted;
        
        public event hasPermissionToEditCommentCompletedEventHandler hasPermissionToEditCommentCompleted;
        
        public event editCommentCompletedEventHandler editCommentCompleted;
        
        public event getFieldsForActionCompletedEventHandler getFieldsForActionCompleted;
        
        public event progressWorkflowActionCompletedEventHandler progressWorkflowActionCompleted;
        
        public event getIssueByIdCompletedEventHandler getIssueByIdCompleted;
        
        /// <summary>
        /// Adding, deleting and updating a worklog each come in three estimate variants: a new
        /// remaining estimate, auto-adjust and retain. Each variant has its own event and delegate
        /// type, so a handler attached to one variant never sees completions of the other two.
        /// </summary>
        public event addWorklogWithNewRemainingEstimateCompletedEventHandler addWorklogWithNewRemainingEstimateCompleted;
        
        public event addWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler addWorklogAndAutoAdjustRemainingEstimateCompleted;
        
        public event addWorklogAndRetainRemainingEstimateCompletedEventHandler addWorklogAndRetainRemainingEstimateCompleted;
        
        public event deleteWorklogWithNewRemainingEstimateCompletedEventHandler deleteWorklogWithNewRemainingEstimateCompleted;
        
        public event deleteWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler deleteWorklogAndAutoAdjustRemainingEstimateCompleted;
        
        public event deleteWorklogAndRetainRemainingEstimateCompletedEventHandler deleteWorklogAndRetainRemainingEstimateCompleted;
        
        public event updateWorklogWithNewRemainingEstimateCompletedEventHandler updateWorklogWithNewRemainingEstimateCompleted;
        
        public event updateWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler updateWorklogAndAutoAdjustRemainingEstimateCompleted;
        
        public event updateWorklogAndRetainRemainingEstimateCompletedEventHandler updateWorklogAndRetainRemainingEstimateCompleted;
        
        public event getWorklogsCompletedEventHandler getWorklogsCompleted;
        
        /// <summary>
        /// Worklog permission checks are split by action, so subscribe to the create, delete or
        /// update event that matches the check being made.
        /// </summary>
        public event hasPermissionToCreateWorklogCompletedEventHandler hasPermissionToCreateWorklogCompleted;
        
        public event hasPermissionToDeleteWorklogCompletedEventHandler hasPermissionToDeleteWorklogCompleted;
        
        public event hasPermissionToUpdateWorklogCompletedEventHandler hasPermissionToUpdateWorklogCompleted;
        
        public event getResolutionDateByKeyCompletedEventHandler getResolutionDateByKeyCompleted;
        
        public event getResolutionDateByIdCompletedEventHandler getResolutionDateByIdCompleted;
        
        public event getIssueCountForFilterCompletedEventHandler getIssueCountForFilterCompleted;
        
        /// <summary>
        /// Text search with and without a project are separate events, so a handler on one does not
        /// receive the other's completions.
        /// </summary>
        public event getIssuesFromTextSearchCompletedEventHandler getIssuesFromTextSearchCompleted;
        
        public event getIssuesFromTextSearchWithProjectCompletedEventHandler getIssuesFromTextSearchWithProjectCompleted;
}
}
