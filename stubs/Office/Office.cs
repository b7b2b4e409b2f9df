/*
 * Stand-in for the Office shared library (Microsoft.Office.Core, office.dll), which can't be had
 * here: the members that the Word stand-in and the add-in call. Office's built-in images are not
 * available, so GetImageMso gives a blank picture of the asked size.
 */
namespace Microsoft.Office.Core
{
    using System;

    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }

    public class CommandBars
    {
        public stdole.IPictureDisp GetImageMso(string idMso, int Width, int Height) => new BlankPicture(Width, Height);
    }

    /// <summary>A picture with nothing to draw; its size is in HIMETRIC units, as IPictureDisp's is.</summary>
    internal class BlankPicture : stdole.IPictureDisp
    {
        private const int HIMETRIC_PER_INCH = 2540;
        private const int PIXELS_PER_INCH = 96;

        internal BlankPicture(int widthPixels, int heightPixels)
        {
            Width = widthPixels * HIMETRIC_PER_INCH / PIXELS_PER_INCH;
            Height = heightPixels * HIMETRIC_PER_INCH / PIXELS_PER_INCH;
        }

        public int Handle => 0;
        public int hPal { get; set; }
        public short Type => 0;
        public int Width { get; }
        public int Height { get; }

        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds)
        {
        }
    }
}
