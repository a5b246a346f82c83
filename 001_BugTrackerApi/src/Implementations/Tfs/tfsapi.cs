/*
 * Adapts a TFS server to the generic bug-tracker interface: each explicit interface method turns
 * request information into calls on one shared ServerController and, for per-project work, a fresh
 * ProjectController, then maps TFS work items, fields, revisions and attachments back into Zbt
 * result objects. Advanced settings with "Tfs-" keys steer the behaviour: the work item type to
 * create, custom field values, the domain and impersonation. The server controller is built from
 * the settings on first use and then reused by every later call. Creating an issue saves the work
 * item once, then stages any attachments as temporary files and saves again.
 */
namespace BugTrackerApi.Implementations.Tfs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;

    using BugTrackerApi.Common;
    using BugTrackerApi.Common.Objects;
    using BugTrackerApi.Common.Params;
    using DalvoVo;
    using BugTrackerApi.Internals;
    using BugTrackerApi.Properties;

    /// <summary>
    /// Implementation of the API for TFS.
    /// </summary>
    public class TfsApi : IBugTrackerApiImplementation
    {
        #region Fields

        /// <summary>
        /// Required connection data, advanced settings and the optional Logging callback; the
        /// constructor guarantees it is non-null.
        /// </summary>
        private readonly BugTrackerApiSettings _settings;
        /// <summary>
        /// Stays null until the serverController property is first read, which creates and caches
        /// it.
        /// </summary>
        private ServerController _serverController;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TfsApi"/> class.
        /// </summary>
        /// <param name="settings">
        /// The settings of the API.
        /// </param>
        public TfsApi(BugTrackerApiSettings settings)
        {
            // No server contact happens here; the connection is made lazily by serverController,
            // so bad URLs or credentials surface only on the first API call.
            if (settings != null)
            {
                _settings = settings;
                _serverController = null;
                return;
            }

            // A null settings object is reported as ArgumentException with the parameter name, not
            // ArgumentNullException.
            throw new ArgumentException(Resources.MissingBugTrackerApiSettings, nameof(settings));
        }

        #endregion

        #region Interface members

        /// <summary>
        /// Works in two saves: the first commits title, description and custom fields, and the
        /// second runs only when attachments exist. The returned IssueID is the ID of the saved
        /// work item.
        /// </summary>
        IssueAddResult IBugTrackerApiImplementation.AddIssue(IssueAddInformation information)
        {
            #region Prepare

            // Err, okay. ;)
            BugTrackerHelper.CleanupAdvancedSettings(information.Issue.AdvancedSettings);

            // Create WI
            TfsWorkItemType wit = findWorkItemType(
                this.serverController.GetProject(information.ProjectID).WorkItemTypes,
                information.Issue.AdvancedSettings
            );

            TfsWorkItem wi = new TfsWorkItem(wit)
            {
                Title = information.Issue.Summary,
                Description = information.Issue.Description
            };
            // Custom fields are applied before the first save, so an unknown field name throws
            // before anything is written to the server.
            this.fillAdvancedSettings(wi, information.Issue.AdvancedSettings);
            wi.Save();

            // Attachments?
            if ((information.Issue.Attachments != null) && (information.Issue.Attachments.Length > 0))
            {
                // Create folders and save attachments
                List<string> tempDirs = new List<string>();
                // Each attachment gets its own GUID-named folder, so two attachments with the same
                // file name cannot overwrite each other and each keeps its original name on disk.
                foreach (ZbtAttachment attachment in information.Issue.Attachments)
                {
                    string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                    Directory.CreateDirectory(tempFolder);
                    tempDirs.Add(tempFolder);
                    // Path.GetFileName drops directory parts, and the check below also catches
                    // names that still resolve elsewhere. For example, FileName ".." stays "..",
                    // the full path becomes the temp root, its parent differs from tempFolder, and
                    // the call throws.
                    string attachmentFilePath = Path.Combine(tempFolder, Path.GetFileName(attachment.FileName));
                    if (!string.Equals(
                            Path.GetDirectoryName(Path.GetFullPath(attachmentFilePath)),
                            Path.GetFullPath(tempFolder),
                            StringComparison.OrdinalIgnoreCase))
                    {
                        // By this point the first save has already created the work item, so the
                        // caller gets an exception for an issue that exists.
                        throw new ArgumentException($"Invalid attachment file name '{attachment.FileName}'.", nameof(information));
                    }

                    // The attachment is written to disk because TfsAttachment is built from a file
                    // path rather than from the byte array.
                    File.WriteAllBytes(attachmentFilePath, attachment.FileContent);

                    // Prepare TFS attachment
                    TfsAttachment tfsAttachment = new TfsAttachment(attachmentFilePath, attachment.FileName);

                    // Add to WI
                    wi.AddAttachment(tfsAttachment);
                }

                // Commit attachments
                wi.Save();

                // Remove temporary files
                foreach (string tempDir in tempDirs)
                {
                    // Folders are removed recursively only after the save that commits the
                    // attachments, so the files are still on disk while that save runs.
                    Directory.Delete(tempDir, true);
                }
            }

            #endregion

            return new IssueAddResult { IssueID = wi.ID };
        }

        /// <summary>
        /// Only keys starting with "Tfs-Custom-" (case-sensitive) are used. The rest of the key is
        /// a field name or ID in the work item's own type; for example, "Tfs-Custom-43" finds the
        /// field with ID 43 and writes the value under that field's name. A null dictionary changes
        /// nothing, and an unknown field throws.
        /// </summary>
        private void fillAdvancedSettings(TfsWorkItem wi, Dictionary<string, string> advancedSettings)
        {
            if (advancedSettings != null)
            {
                foreach (KeyValuePair<string, string> kvp in advancedSettings)
                {
                    if (kvp.Key.StartsWith("Tfs-Custom-"))
                    {
                        string hint = kvp.Key.Substring("Tfs-Custom-".Length);
                        TfsFieldDefinition fd = lookupField(hint, wi.Type, true);
                        wi[fd.Name] = kvp.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search in FieldDefinitions order that matches either the field name or the field
        /// ID as text, ignoring case, and returns the first hit. throwOnNotFound chooses between an
        /// exception and null.
        /// </summary>
        private static TfsFieldDefinition lookupField(string nameOrId, TfsWorkItemType workItemType, bool throwOnNotFound)
        {
            foreach (TfsFieldDefinition fd in workItemType.FieldDefinitions)
            {
                string name = fd.Name;
                // The ID is formatted with the invariant culture so that a key like "43" compares
                // the same way on any machine culture.
                string id = fd.ID.ToString(CultureInfo.InvariantCulture);
                if (string.Equals(nameOrId, name, StringComparison.InvariantCultureIgnoreCase)
                    || string.Equals(nameOrId, id, StringComparison.InvariantCultureIgnoreCase))
                {
                    return fd;
                }
            }

            if (throwOnNotFound)
            {
                throw new Exception($"TFS field with name or ID '{nameOrId}' was not found in TFS work item type '{workItemType.Name}'.");
            }

            return null;
        }

        /// <summary>
        /// Project-wide variant for callers that know no work item type: it tries each type in
        /// collection order and returns the first field found. Unlike the per-type overload, it
        /// always throws when nothing matches.
        /// </summary>
        private static TfsFieldDefinition lookupField(string nameOrId, TfsProject project)
        {
            foreach (TfsWorkItemType workItemType in project.WorkItemTypes)
            {
                var fd = lookupField(nameOrId, workItemType, false);
                if (fd != null)
                {
                    return fd;
                }
            }

            throw new Exception($"TFS field with name or ID '{nameOrId}' was not found in project '{project.Name}' ({project.ID}).");
        }

        /// <summary>
        /// Picks the type named by the "Tfs-WorkItemType" setting, or "Bug" when that setting is
        /// missing or empty, matching case-insensitively. For example, a setting of "task" with
        /// types [Bug, Task] gives Task, while "Epic" falls back to wits[0], here Bug. It returns
        /// null for a null or empty collection.
        /// </summary>
        private static TfsWorkItemType findWorkItemType(TfsWorkItemTypeCollection wits, Dictionary<string, string> advancedSettings)
        {
            if (wits != null && wits.Count > 0)
            {
                string desiredWorkItemType = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Tfs-WorkItemType", null);
                if (string.IsNullOrEmpty(desiredWorkItemType))
                {
                    desiredWorkItemType = "Bug";
                }

                foreach (TfsWorkItemType wit in wits)
                {
                    if (string.Equals(desiredWorkItemType, wit.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return wit;
                    }
                }

                return wits[0];
            }

            return null;
        }

        /// <summary>
        /// A note is stored as the work item's History text. The NoteID returned is the work item's
        /// Rev, which lines up with the index + 1 numbering used by GetNotesForIssue.
        /// </summary>
        NoteAddResult IBugTrackerApiImplementation.AddNote(NoteAddInformation information)
        {
            #region Prepare

            // Err, okay. ;)
            BugTrackerHelper.CleanupAdvancedSettings( information.AdvancedSettings );

            // Get WI
            TfsWorkItem wi = this.getWorkItemByID(information.ProjectID, information.BugID);

            // Add history
            wi.History = information.Note;
            // Rev is read after Save, so the returned NoteID reflects the saved state rather than
            // the state before the note.
            wi.Save();

            #endregion

            return new NoteAddResult
                       {
                           IssueID = information.BugID,
                           NoteID = wi.Rev
                       };
        }

        /// <summary>
        /// An issue counts as existing when the ID query in that project yields at least one work
        /// item.
        /// </summary>
        IssueIDExistsResult IBugTrackerApiImplementation.IssueIDExists(IssueIDExistsInformation information)
        {
            return new IssueIDExistsResult { Exists = this.getWorkItemByID(information.ProjectID, information.BugID) != null };
        }

        /// <summary>
        /// Builds a new ProjectController on each call and queries a one-element ID array. It
        /// returns the first item, or null when the collection is null or empty.
        /// </summary>
        private TfsWorkItem getWorkItemByID(int projectID, int workItemID)
        {
            ProjectController pc = new ProjectController(this.serverController.ServerConfiguration, this.serverController.GetProject(projectID));
            TfsWorkItemCollection wics = pc.GetWorkItemsByIDs(new[] { workItemID });
            if ((wics != null) && (wics.Count > 0))
            {
                return wics[0];
            }

            return null;
        }

        /// <summary>
        /// Help text for the capabilities result. It is rebuilt on every call and needs no server
        /// access.
        /// </summary>
        private static string getAdvancedSettingValuesDescription()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Use the following formats for the URLs:");
            sb.AppendLine();
            sb.AppendLine(string.Format("{0} = {1}", "Web service URL", @"http://tfs.my-domain.com:8080/tfs"));
            sb.AppendLine(string.Format("{0} = {1}", "Project URL", @"http://tfs.my-domain.com:8080/tfs/DefaultCollection/MyProjectName/_workitems#id={BugID}"));
            sb.AppendLine(string.Format("{0} = {1}", "Root URL", @"http://tfs.my-domain.com:8080/tfs"));
            sb.AppendLine(string.Format("{0} = {1}", "Ticket URL", @"http://tfs.my-domain.com:8080/tfs/DefaultCollection/MyProjectName/_workitems#id={BugID}"));
            sb.AppendLine();
            sb.AppendLine();
            // {0} is filled with the custom-field prefix, so the example key reads as the prefix
            // followed by 43.
            sb.AppendLine(string.Format("Pass custom values with a prefix '{0}', followed by the custom field ID or the field name, e.g. '{0}43'.", "Tfs-Custom-"));
            sb.AppendLine();
            sb.AppendLine("---");
            sb.AppendLine();
            sb.AppendLine("You need Microsoft Team System Explorer installed on your system. You can get it from your Visual Studio installation or from the following locations: ");
            sb.AppendLine();
            sb.AppendLine("- TFS Explorer 2008: http://www.microsoft.com/en-us/download/details.aspx?id=16338");
            sb.AppendLine("- TFS Explorer 2010: http://www.microsoft.com/en-us/download/details.aspx?id=329");
            sb.AppendLine("- TFS Explorer 2012: http://www.microsoft.com/en-us/download/details.aspx?id=30656");
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("Further information for runtime policy: http://blog.example/2011/11/04/tfs-api-workitemstore-is-null-and-throws-nullreferenceexception/");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the four fixed keys plus "Tfs-Custom-&lt;name&gt;" for each field common to all
        /// work item types of the first project found. The list is sorted with the default string
        /// comparer before it is returned.
        /// </summary>
        private string[] getSupportedAdvancedSettingsNames()
        {
            // List some things we know we support
            List<string> settingKeys = new List<string>
                                {
                                    "Tfs-DomainName",
                                    "Tfs-UseImpersonation",
                                    "Tfs-WorkItemType",
                                    "Tfs-Custom-"
                                };

            // Query existing projects for the custom field names
            ProjectsResult pr;
            try
            {
                // Goes through the interface so the same rules apply as for outside callers; when
                // the settings are not usable, this yields an empty project list rather than
                // throwing.
                pr = ((IBugTrackerApiImplementation)this).GetProjects(new ProjectsInformation()); // don't care about exceptions here
            }
            catch (Exception x)
            {
                // A failure to list projects is only logged through the optional callback, and the
                // method then continues with the fixed keys alone.
                this._settings.Logging?.Invoke(x.ToString(), "generic");
                pr = null;
            }

            if (pr?.Infos != null && pr.Infos.Length > 0)
            {
                // Only the first project is consulted, so fields that exist only in other projects
                // are not offered.
                CustomFieldsResult cfr = ((IBugTrackerApiImplementation)this).GetCustomFields(new CustomFieldsInformation { ProjectID = pr.Infos[0].ValueAsInt });
                if (cfr?.Fields != null)
                {
                    settingKeys.AddRange(
                        cfr.Fields.Select(
                            fieldInfo => "Tfs-Custom-" + fieldInfo.Name));
                }
            }

            settingKeys.Sort();

            return settingKeys.ToArray();
        }

        /// <summary>
        /// Serves only "Tfs-Custom-" keys: the text after the prefix is looked up as a field name
        /// or ID across the project's work item types. Each allowed value becomes an item whose
        /// Name and Value are the same string. A field without allowed values gives a result with
        /// no Values.
        /// </summary>
        FieldListValuesResult IBugTrackerApiImplementation.GetListValues(FieldListValuesInformation information)
        {
            #region Prepare

            // Err, okay. ;)
            BugTrackerHelper.CleanupAdvancedSettings(information.AdvancedSettings);

            #endregion

            if (information.SettingKey.StartsWith("Tfs-Custom-"))
            {
                var project = this.serverController.GetProject(information.ProjectID);
                var hint = information.SettingKey.Substring("Tfs-Custom-".Length);
                var fd = lookupField(hint, project);

                if (fd.AllowedValues != null && fd.AllowedValues.Count > 0)
                {
                    var listValues = new List<ZbtListItem>();
                    foreach (var allowedValue in fd.AllowedValues)
                    {
                        listValues.Add(
                            new ZbtListItem
                                {
                                    Name = allowedValue,
                                    Value = allowedValue
                                });
                    }

                    return new FieldListValuesResult { Values = listValues.ToArray() };
                }
                else
                {
                    return new FieldListValuesResult();
                }
            }

            // Any key without the custom prefix is rejected; nameof here yields just "SettingKey".
            throw new ArgumentOutOfRangeException(nameof(information.SettingKey));
        }

        /// <summary>
        /// The string project ID is converted with ConvertHelper. When no project is found the
        /// method returns null rather than an empty result.
        /// </summary>
        ProjectResult IBugTrackerApiImplementation.GetProject(ProjectInformation information)
        {
            TfsProject prj = this.serverController.GetProject(ConvertHelper.ToInt32( information.ProjectID ));

            if (prj != null)
            {
                return new ProjectResult
                           {
                               Info = new ZbtProject
                                          {
                                              Name = prj.Name,
                                              Value = prj.ID.ToString( CultureInfo.InvariantCulture )
                                          }
                           };
            }

            return null;
        }
        /// <summary>
        /// The server is queried only when the settings report themselves usable; otherwise Infos
        /// is an empty array, never null.
        /// </summary>
        ProjectsResult IBugTrackerApiImplementation.GetProjects( ProjectsInformation information )
        {
            #region Prepare

            ProjectsResult allProjects = new ProjectsResult();
            List<ZbtProject> results = new List<ZbtProject>();

            if (_settings.IsReallyUseAble)
            {
                serverController.GetAllProjects().ForEach(
                    o => results.Add(
                        new ZbtProject
                        {
                            Name = o.Name,
                            Value = o.ID.ToString(CultureInfo.InvariantCulture)
                        }));
            }

            allProjects.Infos = results.ToArray();

            #endregion
            return allProjects;
        }
        /// <summary>
        /// Reports only the fields that every work item type in the project shares, compared by
        /// name. For example, type A with {Title, Priority, Severity} and type B with {Title,
        /// Priority} gives {Title, Priority}. A project with no work item types yields the empty
        /// collection created below.
        /// </summary>
        CustomFieldsResult IBugTrackerApiImplementation.GetCustomFields(CustomFieldsInformation information)
        {
            #region Prepare

            TfsProject project = serverController.GetProject(information.ProjectID);
            TfsFieldDefinitionCollection fds = new TfsFieldDefinitionCollection();

            // Counts the types seen; the first type seeds the set, and every later type narrows
            // it.
            int wic = 0;
            foreach (TfsWorkItemType wit in project.WorkItemTypes)
            {
                // A null set is also reseeded from the current type, so the intersection restarts
                // instead of failing on null.
                if ((wic == 0) || (fds == null))
                {
                    fds = wit.FieldDefinitions;
                }
                else
                {
                    // Only take fields that each WIT consists of - maybe not a perfect, but - at least this is a pragmatic approach.
                    fds = new TfsFieldDefinitionCollection(fds.Intersect(wit.FieldDefinitions, new TfsFieldDefinitionComparer()));
                }

                wic++;
            }

            List<ZbtCustomField> fields = new List<ZbtCustomField>();
            foreach (TfsFieldDefinition fd in fds)
            {
                fields.Add(
                    new ZbtCustomField
                    {
                        Name = fd.Name,
                        Value = fd.ID.ToString(CultureInfo.InvariantCulture)
                    });
            }

            #endregion

            return new CustomFieldsResult
                       {
                           Fields = fields.ToArray()
                       };
        }
        /// <summary>
        /// A missing work item gives an empty result whose Notes array is null, not an empty array.
        /// </summary>
        NotesQueryResult IBugTrackerApiImplementation.GetNotesForIssue(NotesQueryInformation information)
        {
            #region Prepare

            TfsWorkItem wi = this.getWorkItemByID(information.ProjectID, information.BugID);
            if (wi == null)
            {
                return new NotesQueryResult();
            }

            List<ZbtNote> notes = new List<ZbtNote>();

            TfsRevisionCollection wirc = wi.Revisions;
            if (wirc != null)
            {
                // Every revision whose History field has text becomes a note whose ID is the
                // revision number (index + 1), matching the Rev AddNote returns.
                foreach(TfsRevision wir in wirc)
                {
                    // Revisions without a History field, or whose History is blank or whitespace,
                    // produce no note, so note IDs can skip numbers.
                    TfsField historyItem = wir.Fields.GetByName("History");
                    if (historyItem != null)
                    {
                        string history = ConvertHelper.ToString(historyItem.Value);
                        if (!string.IsNullOrWhiteSpace(history))
                        {
                            notes.Add(
                                new ZbtNote
                                {
                                    BugID = information.BugID,
                                    NoteID = (wir.Index + 1).ToString(CultureInfo.InvariantCulture),
                                    NoteText = history
                                });
                        }
                    }
                }
            }
            #endregion

            return new NotesQueryResult { Notes = notes.ToArray() };
        }
        /// <summary>
        /// Looks the issue up directly in the work item store by numeric ID, without narrowing to a
        /// project. It returns null when no work item is found.
        /// </summary>
        IssueResult IBugTrackerApiImplementation.GetIssue(IssueInformation information)
        {
            #region Prepare

            // Err, okay. ;)
            BugTrackerHelper.CleanupAdvancedSettings( information.AdvancedSettings );

            TfsWorkItem wi = this.serverController.WorkItemStore.GetWorkItem(ConvertHelper.ToInt32(information.IssueID));

            if (wi != null)
            {
                return new IssueResult { Issue = this.doGetIssue(wi) };
            }

            #endregion

            return null;
        }
        /// <summary>
        /// Only the first applicable source is used, in this order: a manual query, a stored query
        /// GUID, explicit IDs, a title search, or all work items. IssueType is then applied again
        /// as a filter on whatever was returned.
        /// </summary>
        IssuesForProjectResult IBugTrackerApiImplementation.GetIssuesForProject(IssuesForProjectInformation information)
        {
            #region Prepare

            // Err, okay. ;)
            BugTrackerHelper.CleanupAdvancedSettings( information.AdvancedSettings );

            TfsProject prj = this.serverController.GetProject(information.ProjectID);
            ProjectController prjCon = new ProjectController(this.serverController.ServerConfiguration, prj);

            TfsWorkItemCollection wis;

            if (!string.IsNullOrEmpty(information.ManualQuery))
            {
                // Custom query
                wis = prjCon.GetWorkItemsByQuery(information.ManualQuery);
            }
            else if (!string.IsNullOrEmpty(information.StoredQuery))
            {
                // Named query
                TfsStoredQuery sq = prjCon.GetStoredQuery(Guid.Parse(information.StoredQuery));
                // The stored query value must be a GUID string, as produced by getStoredQueries;
                // any other text makes Guid.Parse throw.
                wis = prjCon.GetWorkItemsByStoredQuery(sq);
            }
            else if ((information.IssueIDs != null) && (information.IssueIDs.Length > 0))
            {
                // Only IDs
                wis = prjCon.GetWorkItemsByIDs(information.IssueIDs.Select(i => ConvertHelper.ToInt32(i)).ToArray());
            }
            else if (!string.IsNullOrEmpty(information.SearchText))
            {
                // By title
                wis = string.IsNullOrWhiteSpace(information.IssueType)
                        ? prjCon.GetWorkItemsByTitle(information.SearchText)
                        : prjCon.GetWorkItemsByTitle(information.SearchText, information.IssueType);
            }
            else
            {
                // All (possibly limited by type)
                wis = prjCon.GetAllWorkItems(string.IsNullOrWhiteSpace(information.IssueType) ? null : information.IssueType);
            }

            #endregion

            // The type filter uses exact, case-sensitive equality with the work item type name, so
            // results from a manual query or ID lookup of another type are dropped. A blank
            // IssueType keeps everything.
            List<ZbtIssue> result = new List<ZbtIssue>();
            if (wis != null)
            {
                result.AddRange(
                    wis.Where(wi => string.IsNullOrWhiteSpace(information.IssueType) || (wi.Type.Name == information.IssueType))
                        .Select(this.doGetIssue));
            }

            return new IssuesForProjectResult { Issues = result.ToArray() };
        }
        /// <summary>
        /// Maps a work item to ZbtIssue. Field values become strings, with null kept as null, and
        /// the field type becomes the enum name. Attachment contents are downloaded eagerly, one
        /// request per attachment, through a controller created once for this issue.
        /// </summary>
        private ZbtIssue doGetIssue(TfsWorkItem workItem)
        {
            ZbtIssue iss = new ZbtIssue
                           {
                               IssueID = workItem.ID.ToString( CultureInfo.InvariantCulture ),
                               Summary = workItem.Title,
                               Description = workItem.Description,
                               Fields = workItem.Fields.Select(field => new ZbtIssueField
                                                                           {
                                                                               Name = field.Name,
                                                                               ID = field.ID.ToString( CultureInfo.InvariantCulture ),
                                                                               Value = field.Value?.ToString(),
                                                                               Type = field.FieldDefinition.FieldType.ToString()
                                                                           }).ToArray(),
                               State = workItem.State,
                               Type = workItem.Type?.Name
                           };

            TfsAttachmentCollection watc = workItem.Attachments;
            if ((watc != null) && (watc.Count > 0))
            {
                TfsAttachmentController attCon = new TfsAttachmentController(this.serverController);
                iss.Attachments = watc.Select(wia => new ZbtAttachment
                                                         {
                                                             FileName = wia.Name,
                                                             FileContent = attCon.DownloadAttachment(wia)
                                                         }).ToArray();
            }

            return iss;
        }
        /// <summary>
        /// Built fresh on each call. Listing the supported setting names contacts the server. Issue
        /// types and stored queries are fetched only when requested, and each of those throws if no
        /// project ID is given.
        /// </summary>
        CapabilitiesResult IBugTrackerApiImplementation.GetCapabilities(CapabilitiesInformation information)
        {
            return new CapabilitiesResult
                       {
                           CanGetIssuesByStoredQuery = true,
                           CanGetIssuesByIDs = true,
                           CanGetIssuesByType = true,
                           CanGetIssuesSearchString = true,
                           AcceptsHtmlInput = true,
                           AdvancedSettingValuesDescription = getAdvancedSettingValuesDescription(),
                           SupportedAdvancedSettingsNames = this.getSupportedAdvancedSettingsNames(),
                           IssueTypes = information.WantIssueTypes
                                           ? this.getIssueTypes(information.ProjectID)
                                           : null,
                           StoredQueries = information.WantStoredQueries
                                               ? this.getStoredQueries(information.ProjectID)
                                               : null
                       };
        }
        /// <summary>
        /// Name carries the type description and Value the type name; Value is what
        /// GetIssuesForProject compares with IssueType.
        /// </summary>
        private ZbtListItem[] getIssueTypes(string projectID)
        {
            if (string.IsNullOrEmpty(projectID))
            {
                throw new ArgumentOutOfRangeException(nameof(projectID), "Must specify a project ID.");
            }

            TfsProject prj = this.serverController.GetProject(ConvertHelper.ToInt32(projectID));
            ProjectController prjCon = new ProjectController(this.serverController.ServerConfiguration, prj);

            List<ZbtListItem> result = new List<ZbtListItem>();
            TfsWorkItemTypeCollection witc = prjCon.GetWorkItemTypes();
            if (witc != null)
            {
                result.AddRange(witc.Select(type => new ZbtListItem
                                                        {
                                                            Name = type.Description,
                                                            Value = type.Name
                                                        }
                                           )
                               );
            }

            return result.ToArray();
        }

        /// <summary>
        /// Value holds the query GUID as a string, which GetIssuesForProject parses back into a
        /// Guid.
        /// </summary>
        private ZbtListItem[] getStoredQueries(string projectID)
        {
            if (string.IsNullOrEmpty(projectID))
            {
                throw new ArgumentOutOfRangeException(nameof(projectID), "Must specify a project ID.");
            }

            TfsProject prj = this.serverController.GetProject(ConvertHelper.ToInt32(projectID));
            ProjectController prjCon = new ProjectController(this.serverController.ServerConfiguration, prj);
            List<ZbtListItem> result = new List<ZbtListItem>();
            TfsStoredQueryCollection sqc = prjCon.GetStoredQueries();

            if (sqc != null)
            {
                result.AddRange(
                    sqc.Select(
                        sq => new ZbtListItem { Name = sq.Name, Value = sq.QueryGuid.ToString() }));
            }

            return result.ToArray();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Server Controller.
        /// </summary>
        private ServerController serverController
        {
            // Creates the controller from the settings on first read. Impersonation defaults to
            // "False" and the domain to null when those advanced settings are absent. Later
            // changes to the settings do not affect the controller once it is cached.
            get
            {
                if (this._serverController == null)
                {
                    ServerConfiguration sc = new ServerConfiguration
                                                 {
                                                     ServerUrl = this._settings.WebServiceUrl,
                                                     UseImpersonation = ConvertHelper.ToBoolean(BugTrackerHelper.GetAdvancedSettingValue(this._settings.AdvancedSettings, "Tfs-UseImpersonation", bool.FalseString)),
                                                     UserName = this._settings.UserName,
                                                     DomainName = BugTrackerHelper.GetAdvancedSettingValue(this._settings.AdvancedSettings, "Tfs-DomainName", null),
                                                     Password = this._settings.Password
                                                 };

                    this._serverController = new ServerController(sc);
                }

                return this._serverController;
            }
        }

        #endregion

        /// <summary>
        /// Equality by field name ignoring case, with a matching hash, used by Intersect in
        /// GetCustomFields. Field IDs are ignored, so fields with the same name but different IDs
        /// count as equal.
        /// </summary>
        private class TfsFieldDefinitionComparer : IEqualityComparer<TfsFieldDefinition>
        {
            bool IEqualityComparer<TfsFieldDefinition>.Equals(TfsFieldDefinition x, TfsFieldDefinition y)
            {
                return string.Equals(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase);
            }

            int IEqualityComparer<TfsFieldDefinition>.GetHashCode(TfsFieldDefinition obj)
            {
                // Hashes with the same comparer that Equals uses, so names that differ only in
                // case land in the same bucket, as Intersect requires.
                return StringComparer.InvariantCultureIgnoreCase.GetHashCode(obj.Name);
            }
        }
    }
}
