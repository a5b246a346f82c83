// Stand-in for the reporting engine's report class (not available here). It stores bands, styles,
// parameters and data sources as set. CreateDocument runs the before-print step, where reports fill
// their controls; instead of a rendered document, CreateTextDump writes parameters, labels, chart
// series and data rows as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Band, ISupportInitialize
    {
        public event PrintEventHandler BeforePrint;

        public List<Band> Bands { get; } = new List<Band>();
        public List<IComponent> ComponentStorage { get; } = new List<IComponent>();
        public List<XRControlStyle> StyleSheet { get; } = new List<XRControlStyle>();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public string FilterString { get; set; }
        public string Version { get; set; }
        public object DataSource { get; set; }

        /// <summary>
        /// This only raises the report's BeforePrint once. The real CreateDocument builds the
        /// printed pages, binding each band to its data.
        /// </summary>
        public void CreateDocument()
        {
            OnBeforePrint(new PrintEventArgs());
        }

        protected virtual void OnBeforePrint(PrintEventArgs e)
        {
            BeforePrint?.Invoke(this, e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public string CreateTextDump()
        {
            var text = new StringBuilder();
            text.AppendLine("Report " + GetType().Name);
            foreach (var parameter in Parameters)
            {
                text.AppendLine($"Parameter {parameter.Name} ({parameter.Description}) = {parameter.Value}");
                var lookUps = parameter.LookUpSettings as StaticListLookUpSettings;
                if (lookUps != null)
                {
                    foreach (var lookUp in lookUps.LookUpValues)
                    {
                        text.AppendLine($"  choice {lookUp.Value}: {lookUp.Description}");
                    }
                }
            }
            // Rows are written as the data source holds them. FilterString is stored but not
            // applied here, whereas the real report filters rows by it.
            dumpRows(text, DataSource, "");
            dumpBands(text, Bands);
            return text.ToString();
        }

        private static void dumpBands(StringBuilder text, IEnumerable<Band> bands)
        {
            foreach (var band in bands)
            {
                dumpControls(text, band.Controls);
                var detailReport = band as DetailReportBand;
                if (detailReport != null)
                {
                    dumpRows(text, detailReport.DataSource, "");
                    dumpBands(text, detailReport.Bands);
                }
            }
        }

        private static void dumpControls(StringBuilder text, IEnumerable<XRControl> controls)
        {
            foreach (var control in controls)
            {
                if (control is XRLabel && control.Text != null)
                {
                    text.AppendLine($"Label {control.Name}: {control.Text}");
                }
                var chart = control as XRChart;
                if (chart != null)
                {
                    dumpChart(text, chart);
                }
                dumpControls(text, control.Controls);
            }
        }

        private static void dumpChart(StringBuilder text, XRChart chart)
        {
            text.AppendLine("Chart " + chart.Name);
            Palette palette;
            chart.PaletteRepository.TryGetValue(chart.PaletteName ?? "", out palette);
            foreach (var series in chart.Series)
            {
                text.AppendLine("  Series " + series.Name);
                for (int i = 0; i < series.Points.Count; i++)
                {
                    var point = series.Points[i];
                    var line = $"    {point.Argument} = {string.Join(", ", point.Values.Select(a => a.ToString("0.##", CultureInfo.InvariantCulture)))}";
                    // With ColorEach the nth point takes the nth palette colour.
                    if (series.View.ColorEach && palette != null && palette.Count > 0)
                    {
                        line += " #" + (palette[i % palette.Count].Color.ToArgb() & 0xFFFFFF).ToString("X6");
                    }
                    text.AppendLine(line);
                }
            }
        }

        private static void dumpRows(StringBuilder text, object source, string indent)
        {
            if (!(source is IEnumerable) || source is string)
            {
                return;
            }
            foreach (var row in (IEnumerable)source)
            {
                var values = new List<string>();
                var lists = new List<object>();
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(row))
                {
                    var value = property.GetValue(row);
                    if (value is IEnumerable && !(value is string))
                    {
                        lists.Add(value);
                    }
                    else
                    {
                        values.Add($"{property.Name}={Convert.ToString(value, CultureInfo.InvariantCulture)}");
                    }
                }
                text.AppendLine(indent + "Row " + string.Join("; ", values));
                lists.ForEach(a => dumpRows(text, a, indent + "  "));
            }
        }
    }
}
