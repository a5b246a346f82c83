namespace Ralvenor.VoyagerLibrary.WebForms.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Ralvenor.VoyagerLibrary.WebForms.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Looks up a localized string: no error text control found on the page.
        /// </summary>
        internal static string Str_RalvenorLib_Web_Base_PageBase_13
        {
            get { return ResourceManager.GetString("Str_RalvenorLib_Web_Base_PageBase_13", Culture); }
        }

        /// <summary>
        /// Looks up a localized string: no status text control found on the page.
        /// </summary>
        internal static string Str_RalvenorLib_Web_Base_PageBase_14
        {
            get { return ResourceManager.GetString("Str_RalvenorLib_Web_Base_PageBase_14", Culture); }
        }
    }
}
