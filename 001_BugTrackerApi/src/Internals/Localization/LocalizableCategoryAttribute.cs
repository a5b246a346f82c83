/*
 * Marks members with a category name that is looked up in a resource class, using that class's
 * static ResourceManager and Culture properties, and keeps the name as given when no translation
 * exists.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace BugTrackerApi.Internals.Localization
{
	[AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = true)]
	public sealed class LocalizableCategoryAttribute : CategoryAttribute
	{
		private readonly Type _resourcesType;

		public LocalizableCategoryAttribute(string category, Type resourcesType)
			: base(category)
		{
			_resourcesType = resourcesType;
		}

		/// <summary>
		/// The base CategoryAttribute calls this to translate its category name; value is the name
		/// passed to the constructor, used here as the resource key.
		/// </summary>
		protected override string GetLocalizedString(string value)
		{
			ResourceManager resourceManager = _resourcesType.InvokeMember("ResourceManager",
			                                                              BindingFlags.Static | BindingFlags.Public |
			                                                              BindingFlags.NonPublic | BindingFlags.GetProperty,
			                                                              null, null, (object[]) null) as ResourceManager;

			// A null Culture property falls back to the current UI culture.
			CultureInfo culture = (_resourcesType.InvokeMember("Culture",
			                                                   BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic |
			                                                   BindingFlags.GetProperty,
			                                                   null, null, (object[]) null) as CultureInfo) ?? CultureInfo.CurrentUICulture;
			if (resourceManager == null)
			{
				return value;
			}

			string result = resourceManager.GetString(value, culture);
			// A missing, empty or whitespace-only entry such as "  " returns the key itself.
			return (!string.IsNullOrEmpty(result) && result.Trim().Length > 0) ? result : value;
		}
	}
}
