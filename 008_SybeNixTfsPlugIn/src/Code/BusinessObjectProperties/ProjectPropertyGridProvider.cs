/*
 * Exposes a project's TFS connection and test-wizard settings as properties for a property grid.
 * The attributes supply localized category, name and description keys, default values, and custom
 * converters and editors. Every property reads and writes one "Tfs-" prefixed key in the shared
 * Settings.DynamicSettings store from the base class, so nothing is cached here and the store
 * holds all state. The two complex properties round-trip through an XML string, the flags go
 * through ConvertHelper.ToBoolean, and the password goes through an encrypt step on write and a
 * decrypt step on read. IsConfigured and the configuration summary are derived from these same
 * properties.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.Tools;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.Properties;
using SybeNix.TfsPlugIn.UI.NewWorkItems;
using SybeNix.TfsPlugIn.UI.ResultFields;
using SybeNix.Runtime.Code.Localization;
using SybeNix.Runtime.Code.Helper;

namespace SybeNix.TfsPlugIn.Code.BusinessObjectProperties {

  internal class ProjectPropertyGridProvider : PropertyGridProviderBase {
    public ProjectPropertyGridProvider(TfsConnectPlugInModule module, IDynamicSettingsProvider settings)
      : base(module, settings) {
    }

    #region Public Properties

    #region FieldInfos

    [LocalizableCategory("TfsPlugIn_SR_General_TestWizard", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_FieldInfos_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_FieldInfos_Description", typeof(Resources))]
    [TypeConverter(typeof(TestResultFieldInfosConverter))]
    [Editor(typeof(TestResultFieldInfosEditor), typeof(UITypeEditor))]
    public TfsTestResultFieldInfoCollection FieldInfos {
      // The getter builds a fresh collection from the stored XML string on every read. Changing
      // the returned object therefore leaves the stored setting untouched until the whole
      // collection is assigned back through the setter. If the key is missing or holds a
      // non-string, the "as" cast passes null to LoadFromXml.
      get {
        var s = Settings.DynamicSettings["Tfs-FieldInfos"];
        var infos = new TfsTestResultFieldInfoCollection(Module);
        infos.LoadFromXml(s as string);
        return infos;
      }
      set {
        // Assigning null writes null under the key rather than an empty XML document.
        var s = value == null ? null : value.SaveToXml();
        Settings.DynamicSettings["Tfs-FieldInfos"] = s;
      }
    }
    #endregion

    #region NewWorkItemInfo

    [LocalizableCategory("TfsPlugIn_SR_General_TestWizard", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_NewWorkItemInfo_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_NewWorkItemInfo_Description", typeof(Resources))]
    [TypeConverter(typeof(NewWorkItemInfoConverter))]
    [Editor(typeof(NewWorkItemInfoEditor), typeof(UITypeEditor))]
    public TfsNewWorkItemInfo NewWorkItemInfo {
      get {
        // Follows the same read-fresh, write-whole pattern as FieldInfos, under its own key, so
        // edits to the returned object must be assigned back to persist.
        var s = Settings.DynamicSettings["Tfs-NewWorkItemInfo"];
        var info = new TfsNewWorkItemInfo(Module);
        info.LoadFromXml(s as string);
        return info;
      }
      set {
        var s = value == null ? null : value.SaveToXml();
        Settings.DynamicSettings["Tfs-NewWorkItemInfo"] = s;
      }
    }
    #endregion

    #region Configuration

    #region TfsIsActive

    [LocalizableCategory("TfsPlugIn_SR_General_Category", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsIsActive_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsIsActive_Description", typeof(Resources))]
    [DefaultValue(false)]
    [TypeConverter(typeof(BooleanLocalizedConverter))]
    public bool TfsIsActive {
      // The setter stores the raw bool, while the getter runs whatever object is under the key
      // through ConvertHelper.ToBoolean; this flag is declared with DefaultValue(false).
      get { return ConvertHelper.ToBoolean(Settings.DynamicSettings["Tfs-IsActive"]); }
      set {
        Settings.DynamicSettings["Tfs-IsActive"] = value;
      }
    }
    #endregion

    #region TfsIsTestWizardIntegrationEnabled

    [LocalizableCategory("TfsPlugIn_SR_General_TestWizard", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsIsTestWizardIntegrationEnabled_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsIsTestWizardIntegrationEnabled_Description", typeof(Resources))]
    [DefaultValue(false)]
    [TypeConverter(typeof(BooleanLocalizedConverter))]
    public bool TfsIsTestWizardIntegrationEnabled {
      get { return ConvertHelper.ToBoolean(Settings.DynamicSettings["Tfs-IsTestWizardIntegrationEnabled"]); }
      set {
        Settings.DynamicSettings["Tfs-IsTestWizardIntegrationEnabled"] = value;
      }
    }
    #endregion

    #region TfsCanAddNewItemsThroughTestWizard

    [LocalizableCategory("TfsPlugIn_SR_General_TestWizard", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsCanAddNewItemsThroughTestWizard_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsCanAddNewItemsThroughTestWizard_Description", typeof(Resources))]
    [DefaultValue(true)]
    [TypeConverter(typeof(BooleanLocalizedConverter))]
    public bool TfsCanAddNewItemsThroughTestWizard {
      // Unlike the false-default flags, this passes true as the second argument, in line with the
      // DefaultValue(true) attribute; keep the two in step if the default changes.
      get { return ConvertHelper.ToBoolean(Settings.DynamicSettings["Tfs-CanAddNewItemsThroughTestWizard"], true); }
      set {
        Settings.DynamicSettings["Tfs-CanAddNewItemsThroughTestWizard"] = value;
      }
    }
    #endregion

    #region TfsShowAddDontAddCheckboxInWizard

    [LocalizableCategory("TfsPlugIn_SR_General_TestWizard", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsShowAddDontAddCheckboxInWizard_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsShowAddDontAddCheckboxInWizard_Description", typeof(Resources))]
    [DefaultValue(true)]
    [TypeConverter(typeof(BooleanLocalizedConverter))]
    public bool TfsShowAddDontAddCheckboxInWizard {
      // Also passes true as the second argument, matching its DefaultValue(true) attribute, so the
      // two true-default wizard flags behave alike.
      get { return ConvertHelper.ToBoolean(Settings.DynamicSettings["Tfs-ShowAddDontAddCheckboxInWizard"], true); }
      set {
        Settings.DynamicSettings["Tfs-ShowAddDontAddCheckboxInWizard"] = value;
      }
    }
    #endregion

    #region TfsRootUrl

    [LocalizableCategory("TfsPlugIn_SR_URLs_Category", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsRootUrl_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsRootUrl_Description", typeof(Resources))]
    [DefaultValue("")]
    public string TfsRootUrl {
      // The "as" cast returns null when the key is absent or holds a non-string, even though the
      // attribute default is the empty string; IsConfigured treats null and empty the same.
      get { return Settings.DynamicSettings["Tfs-RootUrl"] as string; }
      set {
        Settings.DynamicSettings["Tfs-RootUrl"] = value;
      }
    }
    #endregion

    #region TfsUserName

    [LocalizableCategory("TfsPlugIn_SR_Authentication_Category", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsUserName_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsUserName_Description", typeof(Resources))]
    [DefaultValue("")]
    public string TfsUserName {
      get { return Settings.DynamicSettings["Tfs-UserName"] as string; }
      set {
        Settings.DynamicSettings["Tfs-UserName"] = value;
      }
    }
    #endregion

    #region TfsDomainName

    [LocalizableCategory("TfsPlugIn_SR_Authentication_Category", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsDomainName_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsDomainName_Description", typeof(Resources))]
    [DefaultValue("")]
    public string TfsDomainName {
      get { return Settings.DynamicSettings["Tfs-DomainName"] as string; }
      set {
        Settings.DynamicSettings["Tfs-DomainName"] = value;
      }
    }
    #endregion

    #region TfsPassword

    [LocalizableCategory("TfsPlugIn_SR_Authentication_Category", typeof (Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsPassword_DisplayName", typeof (Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsPassword_Description", typeof (Resources))]
    [DefaultValue("")]
    [PasswordPropertyText(true)]
    public string TfsPassword {
      get {
        // Only the text returned by CryptoHelper.Encrypt is ever written under "Tfs-Password". The
        // getter passes that stored text through PasswordHelper.SafeDecryptPassword, so the value
        // returned to the grid is not the stored form.
        var encodedPassword = Settings.DynamicSettings["Tfs-Password"] as string;
        var s = PasswordHelper.SafeDecryptPassword(encodedPassword);
        return s;
      }
      set {
        // The plain value is never put in the store; the key receives only the result of
        // CryptoHelper.Encrypt for it.
        var encodedPassword = CryptoHelper.Encrypt(value);
        Settings.DynamicSettings["Tfs-Password"] = encodedPassword;
      }
    }
    #endregion

    #region TfsUseImpersonation

    [LocalizableCategory("TfsPlugIn_SR_Authentication_Category", typeof(Resources))]
    [LocalizableDisplayName("TfsPlugIn_SR_TfsUseImpersonation_DisplayName", typeof(Resources))]
    [LocalizableDescription("TfsPlugIn_SR_TfsUseImpersonation_Description", typeof(Resources))]
    [DefaultValue(false)]
    [TypeConverter(typeof(BooleanLocalizedConverter))]
    public bool TfsUseImpersonation {
      get { return ConvertHelper.ToBoolean(Settings.DynamicSettings["Tfs-UseImpersonation"]); }
      set {
        Settings.DynamicSettings["Tfs-UseImpersonation"] = value;
      }
    }
    #endregion
    #endregion
    #endregion

    #region Overrides
    public override bool IsConfigured {
      get {
        // Each use of TfsRootUrl does a fresh lookup in the settings store, and a null or empty
        // URL fails here before the scheme check.
        if(string.IsNullOrEmpty(TfsRootUrl))
          return false;

        if(!TfsRootUrl.StartsWith("http://") && !TfsRootUrl.StartsWith("https://"))
          return false;

        return true;
      }
    }

    public override string GetUserFriendlyConfigurationSummary() {
      // Lists the root URL, impersonation flag, user name and domain in that order, each labeled
      // with the localized display name the grid uses; the password is left out of the summary.
      var dump = new DumpBuilder();
      dump.AddLine(Resources.TfsPlugIn_SR_TfsRootUrl_DisplayName, TfsRootUrl);
      dump.AddLine(Resources.TfsPlugIn_SR_TfsUseImpersonation_DisplayName, TfsUseImpersonation);
      dump.AddLine(Resources.TfsPlugIn_SR_TfsUserName_DisplayName, TfsUserName);
      dump.AddLine(Resources.TfsPlugIn_SR_TfsDomainName_DisplayName, TfsDomainName);
      return dump.ToString();
    }
    #endregion
  }
}
