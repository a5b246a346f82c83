/*
 * Fills in a MantisConnect note's reporter and view state from a dictionary of advanced settings.
 * To find the reporter, it fetches the bug's project users through the web service, using the
 * credentials from the settings given to the constructor.
 */
using System;
using System.Collections.Generic;
using BugTrackerApi.Common;
using BugTrackerApi.Internals;
using BugTrackerApi.Web_References.MantisConnect;

namespace BugTrackerApi.Implementations.MantisBT
{
    class MantisNoteController
    {
        private readonly MantisConnect _webService;

        private readonly BugTrackerApiSettings _settings;

        public MantisNoteController(MantisConnect webService, BugTrackerApiSettings settings)
        {
            _webService = webService;
            _settings = settings;
        }

        /// <summary>
        /// The bug's project id is read only when a reporter setting is present.
        /// </summary>
        internal void FillAdvancedSettingsForNote(Dictionary<string, string> advancedSettings, IssueNoteData ind, IssueData bug)
        {
            string reporter = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Reporter");
            if (!string.IsNullOrEmpty(reporter))
            {
                AccountData[] users = _webService.mc_project_get_users(_settings.UserName, _settings.Password, bug.project.id,
                    Convert.ToString(10));
                foreach (AccountData user in users)
                {
                    // Compares email, id, name and real name without regard to case, and skips
                    // empty fields. The first user that matches wins because of the break. If no
                    // user matches, ind.reporter is left as it was.
                    if ((!string.IsNullOrEmpty(user.email) && string.Compare(reporter, user.email, StringComparison.OrdinalIgnoreCase) == 0)
                        || (!string.IsNullOrEmpty(user.id) && string.Compare(reporter, user.id, StringComparison.OrdinalIgnoreCase) == 0)
                        || (!string.IsNullOrEmpty(user.name) && string.Compare(reporter, user.name, StringComparison.OrdinalIgnoreCase) == 0)
                        || (!string.IsNullOrEmpty(user.real_name) && string.Compare(reporter, user.real_name, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        ind.reporter = user;
                        break;
                    }
                }
            }

            string viewState = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-ViewState");
            // A non-empty setting is used as the view state id as given. Otherwise the id is the
            // string form of 10.
            ind.view_state = !string.IsNullOrEmpty(viewState) ? new ObjectRef { id = viewState } : new ObjectRef { id = ConvertHelper.ToString((object)10) };
        }
    }
}
