/*
 * Declares the operations a tracker implementation offers. Each takes its own request object and
 * returns a matching result object, so callers drive every tracker the same way, from adding
 * issues and notes to querying projects, fields, issues and capabilities.
 */
using BugTrackerApi.Common.Params;

namespace BugTrackerApi.Common {
    /// <summary>
    /// The jobs a bug tracker implementation offers.
    /// </summary>
    public interface IBugTrackerApiImplementation {
        IssueAddResult AddIssue(IssueAddInformation information);
        NoteAddResult AddNote(NoteAddInformation information);
        IssueIDExistsResult IssueIDExists(IssueIDExistsInformation information);
        FieldListValuesResult GetListValues(FieldListValuesInformation information);
        ProjectResult GetProject(ProjectInformation information);
        ProjectsResult GetProjects(ProjectsInformation information);
        CustomFieldsResult GetCustomFields(CustomFieldsInformation information);
        NotesQueryResult GetNotesForIssue(NotesQueryInformation information);
        IssueResult GetIssue(IssueInformation information);
        IssuesForProjectResult GetIssuesForProject(IssuesForProjectInformation information);
        /// <summary>
        /// Lets a caller learn what the tracker supports before it picks how to ask for issues.
        /// </summary>
        CapabilitiesResult GetCapabilities(CapabilitiesInformation information);
    }
}
