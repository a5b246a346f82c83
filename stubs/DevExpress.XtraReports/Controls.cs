// Stand-in for the reporting engine's report controls (not available here): bands, labels, styles and
// the chart control. They store what the report sets; the report stand-in writes them as text.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UsePadding { get; set; } = true;
    }

    public class XRControlStyle
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public PaddingInfo Padding { get; set; }
    }

    public class XRControl : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public PaddingInfo Padding { get; set; }
        public string StyleName { get; set; }
        public BorderSide Borders { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public List<XRControl> Controls { get; } = new List<XRControl>();
    }

    public class XRLabel : XRControl
    {
    }

    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; }
    }

    public class XRChart : XRControl, ISupportInitialize
    {
        public string AppearanceNameSerializable { get; set; }
        public Diagram Diagram { get; set; }
        public Legend Legend { get; } = new Legend();
        public int PaletteBaseColorNumber { get; set; }
        public string PaletteName { get; set; }
        public PaletteRepository PaletteRepository { get; } = new PaletteRepository();
        public List<Series> Series { get; } = new List<Series>();

        public Series[] SeriesSerializable
        {
            get { return Series.ToArray(); }
            set
            {
                Series.Clear();
                Series.AddRange(value);
            }
        }

        /// <summary>
        /// Empty in this stub, so chart settings apply as each property is set. The real chart can
        /// hold them back until EndInit, as ISupportInitialize allows.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public abstract class Band : XRControl
    {
    }

    public class DetailBand : Band
    {
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    /// <summary> A nested report with its own bands and, optionally, its own rows. </summary>
    public class DetailReportBand : Band
    {
        public List<Band> Bands { get; } = new List<Band>();
        public int Level { get; set; }
        public object DataSource { get; set; }
    }
}
