/*
 * Provider with no settings of its own for a test container: it reports itself as always
 * configured and returns null as its summary, so callers of GetUserFriendlyConfigurationSummary
 * must allow for null.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.TfsPlugIn.Code.PlugIn;

namespace SybeNix.TfsPlugIn.Code.BusinessObjectProperties {

  internal class TestContainerPropertyGridProvider : PropertyGridProviderBase {
    public TestContainerPropertyGridProvider(TfsConnectPlugInModule module, IDynamicSettingsProvider settings)
      : base(module, settings) {
    }

    #region Public Properties

    #region Overrides

    #region IsConfigured
    public override bool IsConfigured {
      get {
        return true;
      }
    }
    #endregion

    #region GetUserFriendlyConfigurationSummary
    public override string GetUserFriendlyConfigurationSummary() {
      return null;
    }
    #endregion
    #endregion
    #endregion
  }
}
