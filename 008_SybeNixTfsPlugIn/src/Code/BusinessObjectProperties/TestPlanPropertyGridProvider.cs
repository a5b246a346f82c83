/*
 * Provider for a test plan that adds no setting properties: IsConfigured is always true and the
 * configuration summary is always null, so any caller must handle a null summary.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.TfsPlugIn.Code.PlugIn;

namespace SybeNix.TfsPlugIn.Code.BusinessObjectProperties {

  internal class TestPlanPropertyGridProvider : PropertyGridProviderBase {
    public TestPlanPropertyGridProvider(TfsConnectPlugInModule module, IDynamicSettingsProvider settings)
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
