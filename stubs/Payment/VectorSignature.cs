// Stand-in for the payment gateway SDK's vector-signature decoder (namespace
// Merchantware.Gateway.VectorSignature): it turns the signature data a card terminal sends back
// into a picture. The SDK can't be had; this stand-in reads its own plain format: strokes
// separated by '|' or ';', each stroke a run of "x,y" points separated by spaces, '^' or ':'
// (e.g. "10,10 20,15 30,10|12,30 40,30"). It draws the strokes scaled into the bitmap asked for.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Merchantware.Gateway.VectorSignature
{
    public class SignatureImage
    {
        private readonly List<PointF[]> _strokes;

        private SignatureImage(List<PointF[]> strokes)
        {
            _strokes = strokes;
        }

        public static SignatureImage CreateSignatureImage(string signatureData)
        {
            List<PointF[]> strokes = new List<PointF[]>();
            if (!string.IsNullOrEmpty(signatureData))
            {
                foreach (string stroke in signatureData.Split(new[] { '|', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    List<PointF> points = new List<PointF>();
                    foreach (string pair in stroke.Split(new[] { ' ', '^', ':', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] xy = pair.Split(',');
                        float x, y;
                        if (xy.Length != 2
                            || !float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                            || !float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                            throw new FormatException("Signature data is not a list of x,y points: '" + pair + "'.");
                        points.Add(new PointF(x, y));
                    }
                    if (points.Count > 0) strokes.Add(points.ToArray());
                }
            }
            return new SignatureImage(strokes);
        }

        /// <summary>
        /// The signature drawn black on white, scaled to fit width x height.
        /// </summary>
        public Bitmap GenerateBitmap(int width, int height)
        {
            if (width <= 0 || height <= 0) throw new ArgumentOutOfRangeException("width");
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                if (_strokes.Count == 0) return bitmap;

                float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
                foreach (PointF[] stroke in _strokes)
                    foreach (PointF p in stroke)
                    {
                        minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                        minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
                    }
                const float margin = 4f;
                float scale = Math.Min((width - 2 * margin) / Math.Max(1f, maxX - minX),
                                       (height - 2 * margin) / Math.Max(1f, maxY - minY));
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen pen = new Pen(Color.Black, 2f))
                {
                    foreach (PointF[] stroke in _strokes)
                    {
                        PointF[] scaled = new PointF[stroke.Length];
                        for (int i = 0; i < stroke.Length; i++)
                            scaled[i] = new PointF(margin + (stroke[i].X - minX) * scale, margin + (stroke[i].Y - minY) * scale);
                        if (scaled.Length == 1)
                            g.FillEllipse(Brushes.Black, scaled[0].X - 1, scaled[0].Y - 1, 2, 2);
                        else
                            g.DrawLines(pen, scaled);
                    }
                }
            }
            return bitmap;
        }
    }
}
