// Stand-in for AForge.Imaging's Grayscale filter, which the package registry here does not
// serve. It holds only what UC_HourNeedle calls: the constructor with the three weights and Apply.
using System;
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Grayscale
    {
        private readonly double redWeight;
        private readonly double greenWeight;
        private readonly double blueWeight;

        public Grayscale(double cr, double cg, double cb)
        {
            redWeight = cr;
            greenWeight = cg;
            blueWeight = cb;
        }

        /// <summary>
        /// Returns a new bitmap of the same size whose every pixel is the weighted sum of the
        /// source pixel's red, green and blue. The source is not changed.
        /// </summary>
        public Bitmap Apply(Bitmap image)
        {
            Bitmap result = new Bitmap(image.Width, image.Height);
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    Color c = image.GetPixel(x, y);
                    int v = (int)Math.Round(redWeight * c.R + greenWeight * c.G + blueWeight * c.B);
                    v = Math.Min(255, v);
                    result.SetPixel(x, y, Color.FromArgb(v, v, v));
                }
            }
            return result;
        }
    }
}
