/*
 * Draws two 16×16 button images in code, an envelope and a globe, each the first time its property
 * is read. The finished bitmap is kept in a static field, so every later read returns the same
 * Image object, shared by all callers for the life of the process. Both getters follow the same
 * steps: check the field, draw onto a new bitmap with antialiasing, store it, return it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Small images of the framework shown on editor buttons: an envelope for e-mail fields and a
    /// globe for web addresses. Drawn once, on first use.
    /// </summary>
    public static class ImgAppCore
    {
        /// <summary>
        /// Null until Mail is first read; after that it holds the envelope bitmap.
        /// </summary>
        private static Image _mail;
        /// <summary>
        /// Null until Web is first read; after that it holds the globe bitmap.
        /// </summary>
        private static Image _web;

        public static Image Mail
        {
            get
            {
                // The image is drawn only when the field is still empty; later reads skip straight
                // to the return.
                if (_mail == null)
                {
                    // A new Bitmap starts fully transparent, so everything outside the drawn
                    // shapes stays see-through on the button.
                    Bitmap b = new Bitmap(16, 16);
                    // The Graphics and the pen are disposed once drawing ends; the bitmap itself
                    // is kept and cached.
                    using (Graphics g = Graphics.FromImage(b))
                    using (Pen pen = new Pen(Color.FromArgb(60, 60, 120)))
                    {
                        // Antialiasing smooths the diagonal flap lines at this small size.
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // The white fill covers x 1..14 and y 3..12 (14 by 10 pixels from (1,3)).
                        // The envelope body is painted before its outline.
                        g.FillRectangle(Brushes.White, 1, 3, 14, 10);
                        // DrawRectangle with width 13 and height 9 outlines x 1..14 and y 3..12,
                        // so the border lies exactly on the edge of the filled area.
                        g.DrawRectangle(pen, 1, 3, 13, 9);
                        // The flap is a V from the top-left corner (1,3) down to (8,9) and back up
                        // to the top-right corner (14,3).
                        g.DrawLines(pen, new[] { new Point(1, 3), new Point(8, 9), new Point(14, 3) });
                    }
                    // The field is assigned only after drawing has finished, so the cached image
                    // is always complete.
                    _mail = b;
                }
                // The same cached instance is returned on every read.
                return _mail;
            }
        }

        public static Image Web
        {
            get
            {
                // Same lazy pattern as Mail: the globe is drawn only on the first read.
                if (_web == null)
                {
                    // The bitmap starts transparent, so only the circle and its lines show.
                    Bitmap b = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(b))
                    using (Pen pen = new Pen(Color.FromArgb(30, 90, 160)))
                    {
                        // Antialiasing keeps the small ellipses round.
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // The 13×13 circle at (1,1) spans x and y 1..14. It is filled light blue
                        // first, then outlined.
                        g.FillEllipse(Brushes.AliceBlue, 1, 1, 13, 13);
                        // The outline uses the same bounds as the fill, forming the globe's rim.
                        g.DrawEllipse(pen, 1, 1, 13, 13);
                        // A narrow ellipse 5 wide inside the same height acts as a curved meridian
                        // around the centre.
                        g.DrawEllipse(pen, 5, 1, 5, 13);
                        // Horizontal line at y 7 across the full width: the equator.
                        g.DrawLine(pen, 1, 7, 14, 7);
                        // Vertical line at x 7 across the full height: the central meridian.
                        g.DrawLine(pen, 7, 1, 7, 14);
                    }
                    // Cached only once fully drawn, as with the envelope.
                    _web = b;
                }
                // Later reads return this same shared instance.
                return _web;
            }
        }
    }
}
