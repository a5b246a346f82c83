using System.Drawing;

namespace SybeNix.Runtime.Code.Utils
{
    /// <summary>
    /// The colour an object is drawn in on charts. Charts need opaque colours, so NormalizedColor
    /// drops any transparency.
    /// </summary>
    public class ChartColorInfo
    {
        public ChartColorInfo(Color color)
        {
            Color = color;
        }

        public Color Color { get; }

        public Color NormalizedColor
        {
            get { return Color.FromArgb(255, Color); }
        }
    }
}
