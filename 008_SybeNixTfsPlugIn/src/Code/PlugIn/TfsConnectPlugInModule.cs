/*
 * Connects the host application to a TFS server as a plug-in. The host sets Host and calls
 * Initialize, which subscribes to host state changes; these keep the current Project up to date
 * and dispose the server connection when the project closes. Settings are read through a
 * property-grid provider picked by the runtime type of the settings object. Server and work-item
 * queries go through a lazily built ServerController, whose configuration comes from the project
 * settings with host placeholders expanded. Query results are wrapped in element adapters and
 * returned as arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Logging;
using RalvenorLongPaths;
using SybeNix.PlugInConnector.Common;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.Runtime.Code.BusinessLogic;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.TfsPlugIn.Code.BusinessObjectProperties;
using SybeNix.TfsPlugIn.Properties;
using SybeNix.TfsPlugIn.UI;
using DalvoVo;

// ReSharper disable ConvertClosureToMethodGroup

namespace SybeNix.TfsPlugIn.Code.PlugIn
{
  public class TfsConnectPlugInModule: ITfsConnect, IPlugInModule
  {

    #region IPlugInModule implementation

    IPlugInHost IPlugInModule.Host
    {
      // Host can only be assigned through the interface, and it must be set before Initialize,
      // because Initialize registers on it.
      set { Host = value; }
    }

    IPlugInAssembly IPlugInModule.Assembly
    {
      get { return PlugInAssembly.Current; }
    }

    bool IPlugInModule.IsActive
    {
      // Activity is taken from the plug-in assembly, not from this module.
      get { return ((IPlugInModule)this).Assembly.IsActive; }
    }

    string IPlugInModule.Name
    {
      get { return Resources.TfsPlugIn_SR_TfsConnectPlugInModule_IPlugInModuleName_TfsPlugin; }
    }

    void IPlugInModule.Initialize()
    {
      // The handler keeps Project and the cached server controller in step with the host's project
      // lifecycle.
      Host.RegisterStateChangedEventHandler(host_StateChanged);
    }

    #endregion

    #region ITfsConnect implementation

    bool ITfsConnect.IsEnabled
    {
      get
      {
        // Without a loaded project this reports false; otherwise it reads the activation flag from
        // the project's own settings.
        return (this.Project == null)
          ? false
          : (bool)((ITfsConnect)this).GetDiscreteValue(
              DiscreteTfsItem.TfsIntegrationActivated, this.Project);
      }
    }

    bool ITfsConnect.IsTestWizardIntegrationEnabled
    {
      get
      {
        // GetDiscreteValue already combines this flag with activation, so the result is true only
        // when integration is active and wizard integration is enabled.
        return (Project == null)
          ? false
          : (bool) ((ITfsConnect) this).GetDiscreteValue(
                      DiscreteTfsItem.TfsIntegrationTestWizardEnabled, Project);
      }
    }

    ITfsPlannedTestCaseResultItemCommunication ITfsConnect.GetPlannedTestCaseResultItemCommunication()
    {
      // Created on the first request and reused by later calls.
      return _plannedTestCaseResultItemCommunication ??
             (_plannedTestCaseResultItemCommunication =
               new PlannedTestCaseResultItemCommunication(this));
    }

    bool ITfsConnect.IsConfigurable(object scopeElement)
    {
      // Configure and the settings lookups cast the scope to a settings provider, so only
      // providers count as configurable.
      return scopeElement is IDynamicSettingsProvider;
    }

    void ITfsConnect.Configure(IWin32Window owner, object scopeElement)
    {
      using (var dlg = new TfsConnectConfigurationForm())
      {
        dlg.Initialize(this, (IDynamicSettingsProvider)scopeElement);
        dlg.ShowDialog(owner);
        // Clearing the cache makes the next ServerController access rebuild the connection from
        // the settings that may have just been edited.
        _serverController = null;
      }
    }

    object ITfsConnect.GetDiscreteValue(DiscreteTfsItem key, object scopeElement)
    {
      // A scope that is not a settings provider makes this cast throw InvalidCastException; there
      // is no null fallback here, unlike IsConfigured.
      var settings = (IDynamicSettingsProvider) scopeElement;

      switch (key)
      {
        case DiscreteTfsItem.TfsIntegrationActivated:
          return ((ProjectPropertyGridProvider)FactorPropertyGridProvider(settings)).TfsIsActive;

        case DiscreteTfsItem.TfsIntegrationTestWizardEnabled:
          var prov = (ProjectPropertyGridProvider) FactorPropertyGridProvider(settings);
          // For example, active true and wizard true give true, while active false gives false
          // whatever the wizard flag is.
          return prov.TfsIsActive && prov.TfsIsTestWizardIntegrationEnabled;

        case DiscreteTfsItem.TfsRootUrl:
          var prov2 = (ProjectPropertyGridProvider) FactorPropertyGridProvider(settings);
          // The URL is returned with host placeholders expanded; a null or empty URL passes
          // through unchanged.
          return expandPlaceHolders(prov2.TfsRootUrl);

        case DiscreteTfsItem.ProjectCollectionInWhichRequirementsAreStored:
          // Both requirement-location keys yield null.
          return null;

        case DiscreteTfsItem.ProjectInWhichRequirementsAreStored:
          return null;

        default:
          // Keys not handled above throw.
          throw new ArgumentOutOfRangeException("key");
      }
    }

    string ITfsConnect.GetUserFriendlyConfigurationSummary(object scopeElement)
    {
      var settingsProvider = scopeElement as IDynamicSettingsProvider;
      // A null or non-provider scope yields null instead of throwing.
      return (settingsProvider == null)
        ? null
        : FactorPropertyGridProvider(settingsProvider).GetUserFriendlyConfigurationSummary();
    }

    bool ITfsConnect.IsConfigured(object scopeElement)
    {
      var settingsProvider = scopeElement as IDynamicSettingsProvider;
      // A null or non-provider scope counts as not configured.
      return (settingsProvider == null)
        ? false
        : FactorPropertyGridProvider(settingsProvider).IsConfigured;
    }

    // server controller

    ITfsProject[] ITfsConnect.GetProjects()
    {
      var result = new List<ITfsProject>();
      // Reading ServerController may first build the connection from the current project settings.
      ServerController.GetAllProjects().ForEach(o => result.Add(new TfsProjectElement(o)));
      return result.ToArray();
    }

    ITfsProject ITfsConnect.GetProject(string projectName)
    {
      if (string.IsNullOrEmpty(projectName))
      {
        throw new ArgumentException(Resources.TfsPlugIn_SR_TfsConnectPlugInModule_GetProject_NULL_or_empty_project_name, "projectName");
      }
      // The whole project list is fetched on every call and names are compared ignoring case; the
      // result is null when nothing matches.
      return ((ITfsConnect) this).GetProjects().FirstOrDefault(p => p.Name.EqualsNoCase(projectName));
    }

    ITfsStoredQuery[] ITfsConnect.GetStoredQueries(ITfsProject project)
    {
      var result = new List<ITfsStoredQuery>();
      // The project is looked up again on the controller by its ID before its stored queries are
      // wrapped.
      ServerController.GetProject(project.ID).StoredQueries.ForEach(o => result.Add(new TfsStoredQueryElement(o)));
      return result.ToArray();
    }

    ITfsWorkItemType[] ITfsConnect.GetWorkItemTypes(ITfsProject project)
    {
      var result = new List<ITfsWorkItemType>();
      ServerController.GetProject(project.ID).WorkItemTypes.ForEach(o => result.Add(new TfsWorkItemTypeElement(o)));
      return result.ToArray();
    }

    // project controller

    ITfsWorkItem[] ITfsConnect.GetWorkItemsByStoredQuery(ITfsProject project, ITfsStoredQuery storedQuery)
    {
      var result = new List<ITfsWorkItem>();
      // A fresh ProjectController is created on every call from the shared server configuration
      // and the project found by ID; it is not cached.
      var pc = new ProjectController(ServerController.ServerConfiguration, ServerController.GetProject(project.ID));
      // The stored query is resolved by its GUID before it is run.
      pc.GetWorkItemsByStoredQuery(pc.GetStoredQuery(storedQuery.QueryGuid)).ForEach(o => result.Add(new TfsWorkItemElement(o)));
      return result.ToArray();
    }

    ITfsWorkItem[] ITfsConnect.GetWorkItemsByIDs(ITfsProject project, int[] ids)
    {
      var result = new List<ITfsWorkItem>();
      var pc = new ProjectController(ServerController.ServerConfiguration, ServerController.GetProject(project.ID));
      pc.GetWorkItemsByIDs(ids).ForEach(o => result.Add(new TfsWorkItemElement(o)));

      return result.ToArray();
    }

    // server controller
    ITfsWorkItem[] ITfsConnect.GetWorkItemsByIDs(int[] ids)
    {
      // Each ID is fetched separately from the work item store, and the input order is kept; Cast
      // turns the TfsWorkItemElement sequence into the interface type.
      return ids.Select(id => new TfsWorkItemElement(ServerController.WorkItemStore.GetWorkItem(id))).Cast<ITfsWorkItem>().ToArray();
    }

    // project controller
    ITfsWorkItem ITfsConnect.GetWorkItemByID(ITfsProject project, int id)
    {
      var result = ((ITfsConnect)this).GetWorkItemsByIDs(project, new[] { id });
      // Returns the first item, or null when nothing came back.
      return (result != null && result.Length >= 1) ? result[0] : null;
    }

    // server controller
    ITfsWorkItem ITfsConnect.GetWorkItemByID(int id)
    {
      var result = ((ITfsConnect)this).GetWorkItemsByIDs(new[] {id});
      return (result != null && result.Length >= 1) ? result[0] : null;
    }

    // project controller
    ITfsWorkItem[] ITfsConnect.GetWorkItemsByTitle(ITfsProject project, string title)
    {
      var result = new List<ITfsWorkItem>();
      var pc = new ProjectController(ServerController.ServerConfiguration, ServerController.GetProject(project.ID));
      pc.GetWorkItemsByTitle(title).ForEach(o => result.Add(new TfsWorkItemElement(o)));

      return result.ToArray();
    }

    ITfsWorkItem[] ITfsConnect.GetWorkItemsByTitle(ITfsProject project, string title, string type)
    {
      var result = new List<ITfsWorkItem>();
      var pc = new ProjectController(ServerController.ServerConfiguration, ServerController.GetProject(project.ID));
      // Matches on both title and work-item type.
      pc.GetWorkItemsByTitle(title, type).ForEach(o => result.Add(new TfsWorkItemElement(o)));

      return result.ToArray();
    }

    #endregion

    #region Public internal methods

    internal ServerController ServerController
    {
      get
      {
        // Built on first access from the current Project's settings; password and impersonation
        // options go straight into the configuration.
        if (_serverController == null)
        {
          var prov = new ProjectPropertyGridProvider(this, Project);
          var config = new ServerConfiguration
          {
            ServerUrl = expandPlaceHolders(prov.TfsRootUrl),
            UseImpersonation = prov.TfsUseImpersonation,
            UserName = prov.TfsUserName,
            DomainName = prov.TfsDomainName,
            Password = prov.TfsPassword
          };
          // Cached until the configuration dialog closes or a ProjectClosed event arrives.
          _serverController = new ServerController(config);
        }
        return _serverController;
      }
    }

    public IPlugInHost Host { get; private set; }

    public Project Project
    {
      get
      {
        // The host is asked for "Project" at most once; _everSetProject prevents repeated lookups
        // after a null answer or after a host event has set the value.
        if ((_project == null) && !_everSetProject)
        {
          _everSetProject = true;
          _project = (Project) Host.GetObjectByName("Project");
        }
        return _project;
      }
      private set { _project = value; }
    }

    internal PropertyGridProviderBase FactorPropertyGridProvider(IDynamicSettingsProvider settings)
    {
      // Project, test container and test plan settings each get their own provider; any other type
      // throws ArgumentException.
      if (settings is Project) return new ProjectPropertyGridProvider(this, settings);
      if (settings is Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers.TestContainer) return new TestContainerPropertyGridProvider(this, settings);
      if (settings is Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans.TestPlan) return new TestPlanPropertyGridProvider(this, settings);

      throw new ArgumentException("settings");
    }

    private string expandPlaceHolders(string text)
    {
      // Null or empty text is returned as is, without calling the host.
      if (String.IsNullOrEmpty(text)) return text;

      // The host performs the expansion by method name; a result that is not a string becomes
      // null.
      return Host.ExecuteMethod("ExpandCommonTfsPlaceHolders", text) as string;
    } // expandPlaceHolders()


    public string ExpandPlaceholders(string text)
    {
        // Unlike expandPlaceHolders, this expands the logging library's file path macros and does
        // not call the host.
        return LogCentral.ExpandFilePathMacros(text);
    }

    #endregion // Public internal methods

    #region Event handlers

    private void host_StateChanged(object sender, EventArgs eventArgs)
    {
      // The cast assumes the host passes HostStateChangedEventArgs; other argument types throw.
      var args = (HostStateChangedEventArgs) eventArgs;

      switch (args.NewState)
      {
        case "ProjectLoaded":
        case "ProjectClosing":
          // Loading and closing both take the project from UserData; marking it as set stops the
          // lazy getter from querying the host.
          Project = (Project) args.UserData;
          _everSetProject = true;
          break;

        case "ProjectClosed":
          Project = null;
          _everSetProject = true;
          // The field is cleared before disposal, so a later ServerController access builds a new
          // controller instead of returning the disposed one.
          if (_serverController != null)
          {
            var tmp = _serverController;
            _serverController = null;
            tmp.Dispose();
          }
          break;
      } // switch
    } // host_StateChanged()

    #endregion // Event handlers

    #region Private stuff

    /// <summary>
    /// Becomes true once Project has been looked up from the host or set by a state event.
    /// </summary>
    private bool _everSetProject;
    private PlannedTestCaseResultItemCommunication _plannedTestCaseResultItemCommunication;
    private Project _project;
    /// <summary>
    /// The lazily built connection, shared by all server and project queries.
    /// </summary>
    private ServerController _serverController;

    #endregion // Private stuff

  } // class TfsConnectPlugInModule
}
