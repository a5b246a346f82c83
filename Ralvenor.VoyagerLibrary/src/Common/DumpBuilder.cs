using System;
using System.Globalization;
using System.Text;

namespace Ralvenor.VoyagerLibrary.Common
{
    /// <summary>
    /// Builds a readable "name: value" listing, one line per entry.
    /// </summary>
    public partial class DumpBuilder
    {
        private readonly StringBuilder _text = new StringBuilder();

        public void AddLine(string name, object value)
        {
            _text.AppendFormat(CultureInfo.CurrentCulture, "{0}: {1}", name, value).Append(Environment.NewLine);
        }

        public override string ToString()
        {
            return _text.ToString();
        }
    }
}
