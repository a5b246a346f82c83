// Stand-in for the reporting engine's chart library (not available here): chart elements that store
// what the reports set. Series hold their points; a palette assigns colours to points in order.
// Nothing is drawn: the report stand-in writes the series as text.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    /// <summary>
    /// Only Bar is defined here; the library's enum lists many other chart kinds.
    /// </summary>
    public enum ViewType
    {
        Bar
    }

    public enum TextOrientation
    {
        Horizontal,
        TopToBottom,
        BottomToTop
    }

    public enum BarSeriesLabelPosition
    {
        Top,
        Center,
        TopInside,
        BottomInside
    }

    public enum LegendAlignmentHorizontal
    {
        Left,
        Center,
        Right
    }

    public enum LegendAlignmentVertical
    {
        Top,
        TopOutside,
        Center,
        Bottom
    }

    public class Legend
    {
        public string Name { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
        public DefaultBoolean Visibility { get; set; }
    }

    public abstract class Diagram
    {
    }

    public class AxisLabel
    {
        public DefaultBoolean EnableAntialiasing { get; set; }
        public string TextPattern { get; set; }
    }

    public class Axis
    {
        public AxisLabel Label { get; } = new AxisLabel();
        public string VisibleInPanesSerializable { get; set; }
    }

    public class XYDiagramPane
    {
        public bool BorderVisible { get; set; } = true;
        public DefaultBoolean EnableAxisXScrolling { get; set; }
        public DefaultBoolean EnableAxisXZooming { get; set; }
        public DefaultBoolean EnableAxisYScrolling { get; set; }
        public DefaultBoolean EnableAxisYZooming { get; set; }
    }

    public class XYDiagram : Diagram, ISupportInitialize
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LabelBorder
    {
        public DefaultBoolean Visibility { get; set; }
    }

    public abstract class SeriesLabelBase : ISupportInitialize
    {
        public DefaultBoolean EnableAntialiasing { get; set; }
        public LabelBorder Border { get; } = new LabelBorder();
        public int MaxWidth { get; set; }
        public string TextPattern { get; set; }
        public TextOrientation TextOrientation { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase
    {
        public BarSeriesLabelPosition Position { get; set; }
    }

    public abstract class SeriesViewBase
    {
        /// <summary> True when each point takes its own palette colour instead of one per series. </summary>
        public bool ColorEach { get; set; }
    }

    public class SideBySideBarSeriesView : SeriesViewBase, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SeriesPoint
    {
        public string Argument { get; set; }
        public double[] Values { get; set; }
    }

    public class Series : ISupportInitialize
    {
        public Series()
            : this(null, ViewType.Bar)
        {
        }

        /// <summary>
        /// This stub ignores viewType, so every series gets a bar view and bar label, whereas the
        /// library builds the view of the given type.
        /// </summary>
        public Series(string name, ViewType viewType)
        {
            Name = name;
            // Bar is the only view the reports use.
            View = new SideBySideBarSeriesView();
            Label = new SideBySideBarSeriesLabel();
        }

        public string Name { get; set; }
        public DefaultBoolean LabelsVisibility { get; set; }
        public SeriesLabelBase Label { get; set; }
        public SeriesViewBase View { get; set; }
        public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PaletteEntry
    {
        public PaletteEntry(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    /// <summary> Colours in the order they are handed to points or series. </summary>
    public class Palette : List<PaletteEntry>
    {
        public Palette(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class PaletteRepository : Dictionary<string, Palette>
    {
        public void RegisterPalette(Palette palette)
        {
            this[palette.Name] = palette;
        }
    }
}
