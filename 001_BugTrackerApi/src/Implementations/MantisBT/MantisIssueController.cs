/*
 * Translates between this library's issue model and MantisBT issue data by way of the
 * MantisConnect web service. FillAdvancedSettingsForIssue writes a string dictionary of "Mantis-"
 * keys onto an outgoing IssueData. To do so it queries the server for the users and custom fields
 * of the issue's project, so id.project must be set before it runs. FillIssueFromMantis goes the
 * other way, copying the text, a fixed list of named fields and downloaded attachment contents
 * into a ZbtIssue. Every server call sends the user name and password from the settings given to
 * the constructor, and LimitSummary stands apart from the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.Internals;
using BugTrackerApi.Web_References.MantisConnect;

namespace BugTrackerApi.Implementations.MantisBT
{
    /// <summary>
    /// Реализации методов для работы с задачами в MantisBT
    /// </summary>
    internal class MantisIssueController
    {
        /// <summary>
        /// Upper bound for LimitSummary; a truncated summary, ellipsis included, ends up exactly
        /// this many characters long.
        /// </summary>
        private const Int32 MaxSummaryLength = 115;
        /// <summary>
        /// Proxy for the MantisConnect service; every user lookup, custom field lookup and
        /// attachment download in this class goes through it.
        /// </summary>
        private readonly MantisConnect _webService;
        /// <summary>
        /// Supplies the user name and password passed as the first two arguments of each service
        /// call.
        /// </summary>
        private readonly BugTrackerApiSettings _settings;

        /// <summary>
        /// Null or empty input comes back unchanged, as does any summary of 115 characters or
        /// fewer. A 200-character summary keeps its first 114 characters plus one ellipsis
        /// character, giving 115.
        /// </summary>
        public static string LimitSummary(string summary)
        {
            if (string.IsNullOrEmpty(summary))
            {
                return summary;
            }
            if (summary.Length > MaxSummaryLength)
            {
                return summary.Substring(0, MaxSummaryLength - 1) + "…";
            }
            return summary;
        }

        /// <summary>
        /// Создание экземпляра диспетчера задач
        /// </summary>
        public MantisIssueController(MantisConnect webService, BugTrackerApiSettings settings)
        {
            // Both dependencies are stored as given and shared by all methods that call the
            // server.
            _webService = webService;
            _settings = settings;
        }

        #region Преобразование и заполнение объектов

        /// <summary>
        /// Заполнение дополнительных настроек из словаря
        /// </summary>
        internal void FillAdvancedSettingsForIssue(Dictionary<string, string> advancedSettings, IssueData id)
        {
            // Each key is read through BugTrackerHelper.GetAdvancedSettingValue. The reporter,
            // handler, category and free-text keys change the issue only when their value is
            // non-empty. The ObjectRef fields further down are always replaced, falling back to a
            // fixed id when no value is given.
            var idReporter = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Reporter");
            if (!string.IsNullOrEmpty(idReporter))
            {
                // The project's user list is fetched with "10" as the last argument. It is scanned
                // for the first account whose email, id, login name or real name equals the
                // setting, ignoring case. If none matches, reporter keeps whatever it held before.
                var allAccounts = _webService.mc_project_get_users(_settings.UserName, _settings.Password, id.project.id, Convert.ToString(10));
                foreach (var acc in allAccounts)
                {
                    if (!string.IsNullOrEmpty(acc.email) && String.Compare(idReporter, acc.email, StringComparison.OrdinalIgnoreCase) == 0 ||
                        !string.IsNullOrEmpty(acc.id) && String.Compare(idReporter, acc.id, StringComparison.OrdinalIgnoreCase) == 0 ||
                        !string.IsNullOrEmpty(acc.name) && String.Compare(idReporter, acc.name, StringComparison.OrdinalIgnoreCase) == 0 ||
                        !string.IsNullOrEmpty(acc.real_name) && String.Compare(idReporter, acc.real_name, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        id.reporter = acc;
                        break;
                    }
                }
            }
            var idHandler = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Handler");
            if (!string.IsNullOrEmpty(idHandler))
            {
                // Same matching rules as for the reporter, but the user list is requested again,
                // so giving both reporter and handler costs two round trips.
                var allAccounts = _webService.mc_project_get_users(_settings.UserName, _settings.Password, id.project.id, Convert.ToString(10));
                foreach (var acc in allAccounts)
                {
                    if (!string.IsNullOrEmpty(acc.email) && String.Compare(idHandler, acc.email, StringComparison.OrdinalIgnoreCase) == 0 ||
                        !string.IsNullOrEmpty(acc.id) && String.Compare(idHandler, acc.id, StringComparison.OrdinalIgnoreCase) == 0 ||
                        !string.IsNullOrEmpty(acc.name) && String.Compare(idHandler, acc.name, StringComparison.OrdinalIgnoreCase) == 0 ||
                        !string.IsNullOrEmpty(acc.real_name) && String.Compare(idHandler, acc.real_name, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        id.handler = acc;
                        break;
                    }
                }
            }
            var idCategory = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Category");
            if (!string.IsNullOrEmpty(idCategory))
            {
                id.category = idCategory;
            }
            var idPriority = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Priority");
            // Priority is set even when no setting exists: an absent or empty value gives an
            // ObjectRef with id "10", while a given value is used verbatim as the id. Severity,
            // status, reproducibility, resolution, projection and eta below follow the same
            // pattern with their own default ids, e.g. "60" for severity and "100" for
            // reproducibility.
            id.priority = new ObjectRef { id = string.IsNullOrEmpty(idPriority) ? ConvertHelper.ToString(10) : idPriority };
            var idSeverity = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Severity");
            id.severity = new ObjectRef { id = string.IsNullOrEmpty(idSeverity) ? ConvertHelper.ToString(60) : idSeverity };
            var idStatus = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Status");
            id.status = new ObjectRef { id = string.IsNullOrEmpty(idStatus) ? ConvertHelper.ToString(10) : idStatus };
            var idReproducibility = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Reproducibility");
            id.reproducibility = new ObjectRef { id = string.IsNullOrEmpty(idReproducibility) ? ConvertHelper.ToString(100) : idReproducibility };
            var idResolution = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Resolution");
            id.resolution = new ObjectRef { id = string.IsNullOrEmpty(idResolution) ? ConvertHelper.ToString(10) : idResolution };
            var idProjection = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Projection");
            id.projection = new ObjectRef { id = string.IsNullOrEmpty(idProjection) ? ConvertHelper.ToString(10) : idProjection };
            var idEta = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Eta");
            id.eta = new ObjectRef { id = string.IsNullOrEmpty(idEta) ? ConvertHelper.ToString(10) : idEta };
            var idSponsorshipTotal = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Sponsorship");
            if (!string.IsNullOrEmpty(idSponsorshipTotal))
            {
                id.sponsorship_total = idSponsorshipTotal;
            }
            var idVersion = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Version");
            if (!string.IsNullOrEmpty(idVersion))
            {
                id.version = idVersion;
            }
            var idBuild = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Build");
            if (!string.IsNullOrEmpty(idBuild))
            {
                id.build = idBuild;
            }
            var idPlatform = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-Platform");
            if (!string.IsNullOrEmpty(idPlatform))
            {
                id.platform = idPlatform;
            }
            var idOs = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-OS");
            if (!string.IsNullOrEmpty(idOs))
            {
                id.os = idOs;
            }
            var idOsBuild = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-OSBuild");
            if (!string.IsNullOrEmpty(idOsBuild))
            {
                id.os_build = idOsBuild;
            }
            var idFixedInVersion = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-FixedInVersion");
            if (!string.IsNullOrEmpty(idFixedInVersion))
            {
                id.fixed_in_version = idFixedInVersion;
            }

            var idStepsToReproduce = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-StepsToReproduce");
            if (!string.IsNullOrEmpty(idStepsToReproduce))
            {
                id.steps_to_reproduce = idStepsToReproduce;
            }
            var idAdditionalInformation = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-AdditionalInformation");
            if (!string.IsNullOrEmpty(idAdditionalInformation))
            {
                id.additional_information = idAdditionalInformation;
            }
            // The project's custom field definitions are requested on every call, even when the
            // dictionary holds no custom keys.
            var allCustomFields = _webService.mc_project_get_custom_fields(_settings.UserName, _settings.Password, id.project.id);
            var customFieldValues = new List<CustomFieldValueForIssueData>();
            // With a null dictionary no custom values are collected and custom_fields stays as it
            // was.
            if (advancedSettings != null)
            {
                foreach (var advSetting in advancedSettings)
                {
                    // A key such as "Mantis-Custom-Build Number" yields the lookup key "Build
                    // Number", which is then matched against definition ids and names. This prefix
                    // test is case-sensitive, unlike that later match.
                    if (advSetting.Key.StartsWith("Mantis-Custom-"))
                    {
                        var xmlCustom = advSetting.Key.Substring("Mantis-Custom-".Length);
                        // field is null when no definition matches the lookup key; the entry is
                        // still added with its value.
                        var cf = new CustomFieldValueForIssueData { field = getCustomFieldByKey(allCustomFields, xmlCustom), value = advSetting.Value };
                        customFieldValues.Add(cf);
                    }
                }
            }
            // custom_fields is replaced only when at least one custom key was present, so earlier
            // custom values stay otherwise.
            if (customFieldValues.Count > 0)
            {
                id.custom_fields = customFieldValues.ToArray();
            }

            var idViewState = BugTrackerHelper.GetAdvancedSettingValue(advancedSettings, "Mantis-ViewState");
            // View state follows the same default rule as the enumerated fields above, with "10"
            // as its fallback id.
            id.view_state = string.IsNullOrEmpty(idViewState) ? new ObjectRef { id = ConvertHelper.ToString(10) } : new ObjectRef { id = idViewState };
        }

        /// <summary>
        /// Поиск кастомных полей
        /// </summary>
        private static ObjectRef getCustomFieldByKey(IEnumerable<CustomFieldDefinitionData> allCustomFields, string key)
        {
            // Returns the field reference of the first definition whose id or name equals the key,
            // ignoring case, or null when none does. Empty ids and names are skipped, so an empty
            // key never matches.
            foreach (var customField in allCustomFields)
            {
                if (!string.IsNullOrEmpty(customField.field.id) && String.Compare(key, customField.field.id, StringComparison.OrdinalIgnoreCase) == 0 ||
                    !string.IsNullOrEmpty(customField.field.name) && String.Compare(key, customField.field.name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return customField.field;
                }
            }
            return null;
        }

        /// <summary>
        /// Заполнение задачи из задачи Mantis, с положенными атрибутами
        /// </summary>
        public void FillIssueFromMantis(ZbtIssue ralvenorIssue, IssueData mantisIssue)
        {
            // Text and fields are filled before attachments; the attachment step makes one
            // download request per attachment, which makes it the costly part.
            doFillIssue(ralvenorIssue, mantisIssue);
            doFillAttachments(ralvenorIssue, mantisIssue);
        }

        /// <summary>
        /// Заполнение задачи из задачи Mantis
        /// </summary>
        private void doFillIssue(ZbtIssue ralvenorIssue, IssueData mantisIssue)
        {
            // Заполнение данных
            ralvenorIssue.IssueID = mantisIssue.id;
            // Summary and description are copied as received; LimitSummary is not applied on this
            // path.
            ralvenorIssue.Summary = mantisIssue.summary;
            ralvenorIssue.Description = mantisIssue.description;
            // Заполнение атрибутов
            var fields = new List<ZbtIssueField>
                             {
                                 new ZbtIssueField { Name = "Mantis-Reporter", Value = mantisIssue.reporter == null ? null : mantisIssue.reporter.email, ID = mantisIssue.reporter == null ? null : mantisIssue.reporter.id},
                                 new ZbtIssueField { Name = "Mantis-Handler", Value = mantisIssue.handler == null ? null : mantisIssue.handler.email, ID = mantisIssue.handler == null ? null : mantisIssue.handler.id},
                                 new ZbtIssueField { Name = "Mantis-Category", Value = mantisIssue.category },
                                 new ZbtIssueField { Name = "Mantis-Severity", Value = mantisIssue.severity == null ? null : mantisIssue.severity.name, ID = mantisIssue.severity == null ? null : mantisIssue.severity.id },
                                 new ZbtIssueField { Name = "Mantis-Priority", Value = mantisIssue.priority == null ? null : mantisIssue.priority.name, ID = mantisIssue.priority == null ? null : mantisIssue.priority.id },
                                 new ZbtIssueField { Name = "Mantis-Build", Value = mantisIssue.build },
                                 new ZbtIssueField { Name = "Mantis-Eta", Value = mantisIssue.eta == null ? null : mantisIssue.eta.name, ID = mantisIssue.eta == null ? null : mantisIssue.eta.id },
                                 new ZbtIssueField { Name = "Mantis-FixedInVersion", Value = mantisIssue.fixed_in_version },
                                 new ZbtIssueField { Name = "Mantis-OS", Value = mantisIssue.os },
                                 new ZbtIssueField { Name = "Mantis-OSBuild", Value = mantisIssue.os_build },
                                 new ZbtIssueField { Name = "Mantis-Platform", Value = mantisIssue.platform },
                                 new ZbtIssueField { Name = "Mantis-Projection", Value = mantisIssue.projection == null ? null : mantisIssue.projection.name, ID = mantisIssue.projection == null ? null : mantisIssue.projection.id },
                                 new ZbtIssueField { Name = "Mantis-Reproducibility", Value = mantisIssue.reproducibility == null ? null : mantisIssue.reproducibility.name, ID = mantisIssue.reproducibility == null ? null : mantisIssue.reproducibility.id },
                                 new ZbtIssueField { Name = "Mantis-Resolution", Value = mantisIssue.resolution == null ? null : mantisIssue.resolution.name, ID = mantisIssue.resolution == null ? null : mantisIssue.resolution.id },
                                 new ZbtIssueField { Name = "Mantis-Sponsorship", Value = mantisIssue.sponsorship_total },
                                 new ZbtIssueField { Name = "Mantis-Status", Value = mantisIssue.status == null ? null : mantisIssue.status.name, ID = mantisIssue.status == null ? null : mantisIssue.status.id },
                                 new ZbtIssueField { Name = "Mantis-StepsToReproduce", Value = mantisIssue.steps_to_reproduce },
                                 new ZbtIssueField { Name = "Mantis-Version", Value = mantisIssue.version },
                                 new ZbtIssueField { Name = "Mantis-ViewState", Value = mantisIssue.view_state == null ? null : mantisIssue.view_state.name, ID = mantisIssue.view_state == null ? null : mantisIssue.view_state.id, },
                             };
            // Replaces any earlier Fields array. User fields carry the account email as Value and
            // the account id as ID, enumerated fields carry name and id, and plain strings carry
            // only Value. A null account or ObjectRef gives null Value and ID instead of throwing.
            ralvenorIssue.Fields = fields.ToArray();

            // State and Type are read back from the Status and Severity entries through
            // GetFieldByName and SafeGetValue, so these lines depend on Fields having been
            // assigned just above.
            ralvenorIssue.State = ralvenorIssue.GetFieldByName("Mantis-Status").SafeGetValue();
            ralvenorIssue.Type = ralvenorIssue.GetFieldByName("Mantis-Severity").SafeGetValue();
        }

        /// <summary>
        /// Заполнение вложений
        /// </summary>
        private void doFillAttachments(ZbtIssue ralvenorIssue, IssueData mantisIssue)
        {
            // When the issue has no attachments, ralvenorIssue.Attachments is left as it was.
            if (mantisIssue.attachments != null && mantisIssue.attachments.Length > 0)
            {
                // Each attachment's content is downloaded by its id inside the projection. ToArray
                // forces every download to happen here, one request per file, and the result
                // replaces any previous Attachments array.
                ralvenorIssue.Attachments = mantisIssue.attachments.Select(mantisAtt => new ZbtAttachment
                {
                    FileName = mantisAtt.filename,
                    FileContent = _webService.mc_issue_attachment_get(_settings.UserName, _settings.Password, mantisAtt.id)
                }).ToArray();
            }
        }
        #endregion
    }
}
