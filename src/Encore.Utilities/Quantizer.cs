using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Encore.Utilities
{
    /// <summary>
    /// Reduces an image to an 8-bit indexed bitmap; subclasses choose the palette and the index of each pixel.
    /// </summary>
    public abstract class Quantizer
    {
        /// <summary>
        /// Returns a new 8-bit indexed copy of <paramref name="source"/> (same size and resolution).
        /// </summary>
        public Image Quantize(Image source)
        {
            int width = source.Width;
            int height = source.Height;
            var bounds = new Rectangle(0, 0, width, height);
            var result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            result.SetResolution(source.HorizontalResolution, source.VerticalResolution);

            ColorPalette palette = result.Palette;
            Color[] colors = GetPalette();
            for (int i = 0; i < colors.Length && i < palette.Entries.Length; i++)
            {
                palette.Entries[i] = colors[i];
            }
            result.Palette = palette;

            using (var argbCopy = new Bitmap(source))
            {
                BitmapData sourceData = argbCopy.LockBits(bounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                BitmapData resultData = result.LockBits(bounds, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                try
                {
                    var pixels = new int[width];
                    var indices = new byte[width];
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(sourceData.Scan0 + y * sourceData.Stride, pixels, 0, width);
                        for (int x = 0; x < width; x++)
                        {
                            indices[x] = QuantizePixel(pixels[x]);
                        }
                        Marshal.Copy(indices, 0, resultData.Scan0 + y * resultData.Stride, width);
                    }
                }
                finally
                {
                    result.UnlockBits(resultData);
                    argbCopy.UnlockBits(sourceData);
                }
            }
            return result;
        }

        /// <summary>
        /// The colours of the result, at most 256.
        /// </summary>
        protected abstract Color[] GetPalette();

        /// <summary>
        /// The palette index for a pixel given as an ARGB value.
        /// </summary>
        protected abstract byte QuantizePixel(int argb);
    }
}
