/*
 * Holds the plug-in module and settings provider that each property-grid provider works on, both
 * set once by the constructor and read-only afterwards. It also declares the IsConfigured check
 * and summary text that each subclass must supply.
 */
using System.ComponentModel;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.TfsPlugIn.Code.PlugIn;

namespace SybeNix.TfsPlugIn.Code.BusinessObjectProperties {
  internal abstract class PropertyGridProviderBase {
    protected PropertyGridProviderBase(TfsConnectPlugInModule module, IDynamicSettingsProvider settings) {
      _module = module;
      _settings = settings;
    }

    #region Public Properties

    #region Module
    private readonly TfsConnectPlugInModule _module;

    /// <summary>
    /// These attributes keep Module out of the property grid and designer serialization, so only
    /// the subclasses' setting properties appear as rows.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TfsConnectPlugInModule Module {
      get { return _module; }
    }
    #endregion

    #region Settings
    private readonly IDynamicSettingsProvider _settings;

    /// <summary>
    /// Protected, so the grid does not list it; subclasses read and write every setting through
    /// this provider.
    /// </summary>
    protected IDynamicSettingsProvider Settings {
      get { return _settings; }
    }
    #endregion
    #endregion

    #region Abstract Methods

    #region IsConfigured

    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public abstract bool IsConfigured { get; }
    #endregion

    #region GetUserFriendlyConfigurationSummary
    public abstract string GetUserFriendlyConfigurationSummary();
    #endregion
    #endregion
  }
}
