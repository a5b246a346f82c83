using System;
using System.ComponentModel;
using System.Globalization;
using SybeNix.TfsPlugIn.Code;
using SybeNix.TfsPlugIn.Properties;

namespace SybeNix.TfsPlugIn.UI.ResultFields
{
	/// <summary>
	/// Shows the result-field settings in the property grid as one line with their number.
	/// </summary>
	internal class TestResultFieldInfosConverter : TypeConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			var infos = value as TfsTestResultFieldInfoCollection;
			if (destinationType == typeof(string) && infos != null)
				return string.Format(culture, Resources.TfsPlugIn_SR_TestResultFieldInfosConverter_ConvertTo_Field_information, infos.Count);

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
