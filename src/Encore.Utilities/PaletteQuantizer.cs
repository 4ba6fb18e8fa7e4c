using System.Collections.Generic;
using System.Drawing;

namespace Encore.Utilities
{
    /// <summary>
    /// Quantizes to a fixed palette: each pixel takes the nearest palette colour (alpha, red, green and blue distance).
    /// </summary>
    public class PaletteQuantizer : Quantizer
    {
        private readonly Color[] colors;
        private readonly Dictionary<int, byte> nearest = new Dictionary<int, byte>();

        /// <param name="palette">The colours to use; only the first 256 fit an 8-bit image.</param>
        public PaletteQuantizer(Color[] palette)
        {
            colors = palette.Length > 256 ? new List<Color>(palette).GetRange(0, 256).ToArray() : palette;
        }

        protected override Color[] GetPalette()
        {
            return colors;
        }

        protected override byte QuantizePixel(int argb)
        {
            byte index;
            if (nearest.TryGetValue(argb, out index))
            {
                return index;
            }

            Color pixel = Color.FromArgb(argb);
            int bestDistance = int.MaxValue;
            for (int i = 0; i < colors.Length; i++)
            {
                int da = pixel.A - colors[i].A;
                int dr = pixel.R - colors[i].R;
                int dg = pixel.G - colors[i].G;
                int db = pixel.B - colors[i].B;
                int distance = da * da + dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    index = (byte)i;
                }
            }
            nearest[argb] = index;
            return index;
        }
    }
}
