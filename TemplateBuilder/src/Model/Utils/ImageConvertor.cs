using System;
using System.Drawing;

namespace TemplateBuilder.Model.Utils
{
    /// <summary>
    /// Converts an Office picture into an image, by rendering the picture onto a bitmap of its size.
    /// </summary>
    public static class ImageConvertor
    {
        private const double HIMETRIC_PER_INCH = 2540;
        private const double PIXELS_PER_INCH = 96;

        public static Image Convert(stdole.IPictureDisp picture)
        {
            int width = (int)Math.Round(picture.Width * PIXELS_PER_INCH / HIMETRIC_PER_INCH);
            int height = (int)Math.Round(picture.Height * PIXELS_PER_INCH / HIMETRIC_PER_INCH);
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                IntPtr hdc = graphics.GetHdc();
                picture.Render(hdc.ToInt32(), 0, 0, width, height, 0, picture.Height, picture.Width, -picture.Height, IntPtr.Zero);
                graphics.ReleaseHdc(hdc);
            }
            return bitmap;
        }
    }
}
