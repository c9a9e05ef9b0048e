/*
 * Builds the folder bitmap anew on each read of the property: first a darker back panel with a
 * tab, then a lighter front flap drawn over it. Each read returns a new Bitmap.
 */
using System.Drawing;

namespace IxteTro.Properties
{
    /// <summary>The form images, drawn in code.</summary>
    internal static class Resources
    {
        /// <summary>An open folder, 48 x 48.</summary>
        internal static Bitmap icons8_open_48
        {
            get
            {
                var bmp = new Bitmap(48, 48);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.FillPolygon(Brushes.Goldenrod, new[] { new Point(4, 10), new Point(18, 10), new Point(22, 14), new Point(40, 14), new Point(40, 40), new Point(4, 40) });
                    g.FillPolygon(Brushes.Gold, new[] { new Point(10, 20), new Point(46, 20), new Point(40, 40), new Point(4, 40) });
                }
                return bmp;
            }
        }
    }
}
