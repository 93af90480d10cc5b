/*
 * Turns payment-terminal signature data in several text encodings into System.Drawing bitmaps.
 * Some methods decode a ready-made image from base64 or from raw bytes held in a string. Others
 * parse coordinate text and draw dots or line segments onto a blank 300x100 canvas; the Cayan
 * method renders at 200x100 through the imported SignatureImage type. Most methods then save the
 * picture as BMP into a MemoryStream, open a Bitmap over that stream and return a copy of it, so
 * the caller owns an image that does not depend on any stream. GetSignature is the general entry
 * point and routes through GetDefaultSignature, which tries GetImage first; no state is shared
 * between calls.
 */
using Merchantware.Gateway.VectorSignature;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Windows.Media.Imaging;

namespace MELDADEX.RMSPOP.Forms
{
    public class SignatureReader
    {
        BitmapImage BitImgSignature;
        Bitmap Signarea;
        /// <summary>
        /// Delegates to GetDefaultSignature, which already returns null on failure; the catch turns
        /// any other exception into null as well.
        /// </summary>
        public static Bitmap GetSignature(EftProcessorType processorType, string signatureData)
        {
            try
            {
                Bitmap bitmap = null;
                return GetDefaultSignature(signatureData);

            }
            catch (Exception ex)
            {

                return null;
            }

        }

        /// <summary>
        /// Strokes are separated by ":#,#:", and each stroke is a ':'-separated list of "x,y"
        /// points. Consecutive points are joined with 1-pixel black lines on a white 300x100
        /// canvas, so "1,2:3,4:5,6" draws 1,2→3,4 and then 3,4→5,6. Each new stroke starts a fresh
        /// list, so no line joins the last point of one stroke to the first point of the next. No
        /// exception is caught here.
        /// </summary>
        public static Bitmap GetVantivSignature(string SignatureData)
        {
            System.Drawing.Bitmap wop = new System.Drawing.Bitmap(300, 100);
            System.Drawing.Graphics gwop = System.Drawing.Graphics.FromImage(wop);
            gwop.Clear(Color.White);
            System.Drawing.Font fndwop = new System.Drawing.Font("Calibri", 3);
            System.Drawing.SolidBrush slwop = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Pen penwop = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            penwop.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            penwop.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;


            List<string> lstPoints = new List<string>();

            string[] signData;
            // RemoveEmptyEntries drops empty pieces, such as those from a leading or trailing
            // separator, so they never reach the point parser.
            string[] strLine = SignatureData.Split(new string[] { ":#,#:" }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (var Line in strLine)
            {
                lstPoints = new List<string>();
                signData = Line.Split(':');

                foreach (string PString in signData)
                {
                    lstPoints.Add(PString);
                    // Once two points are held they form one segment. The list then restarts with
                    // only the end point, which becomes the start of the next segment.
                    if (lstPoints.Count == 2)
                    {
                        string[] arrFromPoint, arrToPoint;

                        arrFromPoint = lstPoints[0].Split(',');
                        arrToPoint = lstPoints[1].Split(',');
                        // A coordinate that does not parse as an int is drawn as 0, so "a,5" is
                        // plotted at 0,5. A point with no comma has no second element and throws
                        // IndexOutOfRangeException to the caller.
                        int j = 0;
                        if (!int.TryParse(arrFromPoint[0],out j))
                            arrFromPoint[0] = "0";
                        if (!int.TryParse(arrFromPoint[1], out j))
                            arrFromPoint[1] = "0";
                        if (!int.TryParse(arrToPoint[0], out j))
                            arrToPoint[0] = "0";
                        if (!int.TryParse(arrToPoint[1],out j))
                            arrToPoint[1] = "0";

                        // Coordinates are not clipped here; GDI+ draws nothing for the parts of a
                        // line that fall outside the 300x100 canvas.
                        gwop.DrawLine(penwop, Convert.ToInt32(arrFromPoint[0]), Convert.ToInt32(arrFromPoint[1]), Convert.ToInt32(arrToPoint[0]), Convert.ToInt32(arrToPoint[1]));

                        lstPoints = new List<string>();
                        // The end point is rebuilt from the corrected parts, so a replaced "0"
                        // also carries into the next segment.
                        lstPoints.Add(Convert.ToString(arrToPoint[0]) + "," + Convert.ToString(arrToPoint[1]));
                    }
                }
            }
            System.Drawing.Image bmSaveImage1 = wop;

            BitmapImage BitImgSave1 = new BitmapImage();
            BitImgSave1.BeginInit();
            MemoryStream m1 = new MemoryStream();
            bmSaveImage1.Save(m1, System.Drawing.Imaging.ImageFormat.Bmp);
            m1.Seek(0, SeekOrigin.Begin);
            BitImgSave1.StreamSource = m1;
            BitImgSave1.EndInit();
            // A Bitmap built from a stream needs that stream for its whole lifetime. The
            // stream-backed bitmap is therefore copied with new Bitmap(bmp) and then disposed, and
            // the caller gets an independent image; the other methods end the same way.
            using (Bitmap bmp = new Bitmap(m1))
            {
                return new Bitmap(bmp);
            }
        }

        
        /// <summary>
        /// Expects sign to be the base64 text of a complete image file in any format GDI+ can read.
        /// Bad base64 throws FormatException and bytes that are not an image throw
        /// ArgumentException; neither is caught here.
        /// </summary>
        public static Bitmap GetWorldPlaySignature(string sign)
        {
            System.Drawing.Bitmap wop = new System.Drawing.Bitmap(300, 100);
            System.Drawing.Graphics gwop = System.Drawing.Graphics.FromImage(wop);
            gwop.Clear(Color.White);
            System.Drawing.Font fndwop = new System.Drawing.Font("Calibri", 9);
            System.Drawing.SolidBrush slwop = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Pen penwop = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            penwop.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            penwop.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            string signstring = sign;
            byte[] sigBytes = Convert.FromBase64String(signstring);
            MemoryStream ms = new MemoryStream();
            ms.Write(sigBytes, 0, sigBytes.Length);
            ms.Seek(0, SeekOrigin.Begin);
            // validateImageData set to true makes GDI+ check the bytes at this point, so a corrupt
            // image fails here rather than later.
            System.Drawing.Image bmCheckMyBitmap = System.Drawing.Image.FromStream(ms, false, true);

            BitmapImage CheckMyBitmapImage = new BitmapImage();
            CheckMyBitmapImage.BeginInit();
            MemoryStream CheckMyBitmapMemory = new MemoryStream();
            bmCheckMyBitmap.Save(CheckMyBitmapMemory, System.Drawing.Imaging.ImageFormat.Bmp);
            CheckMyBitmapMemory.Seek(0, SeekOrigin.Begin);
            CheckMyBitmapImage.StreamSource = CheckMyBitmapMemory;
            CheckMyBitmapImage.EndInit();


            // Rewinds ms so the Bitmap constructor reads the image from its first byte. The result
            // keeps the decoded file's own size, not the 300x100 of the canvas.
            ms.Seek(0, SeekOrigin.Begin);
            using (Bitmap bmp = new Bitmap(ms))
            {
                return new Bitmap(bmp);
            }
        }
        /// <summary>
        /// sigdata is a '^'-separated list of "x,y" points. Each point is first set as a single
        /// black pixel. Only when some point has y equal to 65535 does a second pass join
        /// neighbouring points with 2-pixel lines, and any point with that y acts as a break. If
        /// saving fails, a message box shows the error and the method returns null.
        /// </summary>
        public static Bitmap GetHeartlandSignature(string sigdata)
        {
            Bitmap bm = new Bitmap(300, 100);
            Graphics g = Graphics.FromImage(bm);
            g.Clear(Color.White);
            Font fnd = new Font("Calibri", 9);
            SolidBrush sl = new SolidBrush(Color.Black);
            Pen pen = new Pen(Color.Black, 2);
            pen.EndCap = LineCap.NoAnchor;
            pen.DashStyle = DashStyle.Solid;      
            char[] chSplit = new char[] { '^' };
            string[] signData = sigdata.Split(chSplit);
            string sx, sy, sxy;
            int noSign = 0;
            // The bound Length - 1 skips the last piece. For example, "10,10^20,20^" splits into
            // "10,10", "20,20" and an empty string, and only the two points are read.
            for (int j = 0; j < signData.Length - 1; j++)
            {
                try
                {
                    sxy = signData[j];
                    // A piece with no comma gives IndexOf -1, so Substring(0, -1) throws and the
                    // catch moves on to the next piece. Non-numeric parts end the same way through
                    // int.Parse.
                    int newline = signData[j].IndexOf(",");
                    sx = sxy.Substring(0, newline);
                    sy = sxy.Substring(newline + 1);
                    if (int.Parse(sy) == 65535)
                    {
                        noSign = 1;
                    }
                    // Points inside 480x320 reach SetPixel, but SetPixel throws for anything
                    // outside the 300x100 bitmap, so the catch drops those points. A y of 65535 is
                    // never plotted.
                    if (int.Parse(sx) <= 480 && int.Parse(sy) <= 320)
                    {
                        bm.SetPixel(int.Parse(sx), int.Parse(sy), Color.Black);
                    }
                }
                catch (Exception ex)
                {
                    continue;
                }
            }
            if (noSign == 1)
            {
                System.Drawing.Point convertedPoint1 = new Point();
                System.Drawing.Point convertedPoint2 = new Point();
                System.Drawing.Pen pen1 = new System.Drawing.Pen(System.Drawing.Color.Black, 2);
                // Each step pairs point j-1 with point j, and a pair is drawn only if neither y is
                // 65535. For "10,10^20,20^0,65535^30,30^40,40^" the lines are 10,10→20,20 and
                // 30,30→40,40, with no line across the break.
                for (int j = 1; j < signData.Length - 1; j++)
                {
                    try
                    {

                        sxy = signData[j - 1];
                        int newLine = signData[j - 1].IndexOf(",");
                        sy = sxy.Substring(newLine + 1);
                        sx = sxy.Substring(0, newLine);
                        if (int.Parse(sy) == 65535)
                        {
                            continue;
                        }
                        convertedPoint1.X = int.Parse(sx);
                        convertedPoint1.Y = int.Parse(sy);

                        sxy = signData[j];
                        newLine = signData[j].IndexOf(",");
                        sy = sxy.Substring(newLine + 1);
                        sx = sxy.Substring(0, newLine);

                        if (int.Parse(sy) == 65535)
                        {
                            continue;
                        }
                        convertedPoint2.X = int.Parse(sx);
                        convertedPoint2.Y = int.Parse(sy);

                        g.DrawLine(pen1, convertedPoint1, convertedPoint2);
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                }
            }

            // Only the re-encoding is guarded here; parsing errors were already skipped point by
            // point above.
            try
            {
                Image bmSaveImage = bm;

                BitmapImage BitImgSave = new BitmapImage();
                BitImgSave.BeginInit();
                MemoryStream m = new MemoryStream();
                bmSaveImage.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
                m.Seek(0, SeekOrigin.Begin);
                BitImgSave.StreamSource = m;
                BitImgSave.EndInit();
                using (Bitmap bmp = new Bitmap(m))
                {
                    return new Bitmap(bmp);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message.ToString(), AppResource.SIGN_ERRORLABEL);
                return null;
            }
        }
        /// <summary>
        /// Builds a vector signature from SignatureData with the imported SignatureImage type and
        /// renders it at 200x100, then re-encodes it the same way as the drawing methods. Any
        /// exception the library raises reaches the caller.
        /// </summary>
        public static Bitmap GetCayanSignature(string SignatureData)
        {

            SignatureImage signImg = SignatureImage.CreateSignatureImage(SignatureData);
            const Int32 signWidth = 200;
            const Int32 signHight = 100;

            int Width = Convert.ToInt32(signWidth);
            int Height = Convert.ToInt32(signHight);

            Bitmap bitmap = signImg.GenerateBitmap(Width, Height);
            System.Drawing.Image bmSaveImage = bitmap;
            BitmapImage BitImgSave = new BitmapImage();
            BitImgSave.BeginInit();
            MemoryStream m = new MemoryStream();
            bmSaveImage.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
            m.Seek(0, SeekOrigin.Begin);
            BitImgSave.StreamSource = m;
            BitImgSave.EndInit();
            using (Bitmap bmp = new Bitmap(m))
            {
                return new Bitmap(bmp);
            }
        }
        /// <summary>
        /// Decodes signData from base64 and loads the bytes as an image. The cast to Bitmap throws
        /// InvalidCastException if the bytes decode to a metafile. Nothing is caught here, so bad
        /// base64 or bad image data also reaches the caller.
        /// </summary>
        public static Bitmap DrawSignaturePayGuardian(string signData)
        {
            Bitmap bmp = null;
            byte[] signDataBytes = Convert.FromBase64String(signData);
            string myString = System.Text.Encoding.UTF8.GetString(signDataBytes);
            var memStreamS = new MemoryStream(signDataBytes);

            bmp = (Bitmap)System.Drawing.Image.FromStream(memStreamS);
            System.Drawing.Image bmSaveImage = bmp;
           
            BitmapImage BitImgSave = new BitmapImage();
            BitImgSave.BeginInit();
            MemoryStream m = new MemoryStream();
            bmSaveImage.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
            m.Seek(0, SeekOrigin.Begin);
            BitImgSave.StreamSource = m;
            using (Bitmap Nbmp = new Bitmap(m))
            {
                return new Bitmap(Nbmp);
            }
            
        }
        /// <summary>
        /// Tries two readings of signData: first as raw image bytes packed into the string's
        /// characters (GetImage), then as base64. The first reading that decodes as an image is
        /// copied into a new Bitmap. Any failure, including bad base64 or a null signData, returns
        /// null.
        /// </summary>
        public static Bitmap GetDefaultSignature(string signData)
        {
            try
            {
                MemoryStream ms;
                var bit = GetImage(signData);
                if (bit != null)
                    return new Bitmap(bit);
                byte[] signDataB = Convert.FromBase64String(signData);
                ms = new MemoryStream(signDataB);
                bit = System.Drawing.Image.FromStream(ms, true, true);
                return new Bitmap(bit);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Encoding.Unicode writes each char as two bytes, low byte first, so a string built by
        /// packing image-file bytes two per char turns back into that file. Base64 text turns into
        /// bytes that are not an image, so FromStream throws, and the null result tells
        /// GetDefaultSignature to try base64 next.
        /// </summary>
        static System.Drawing.Image GetImage(string signData)
        {
            try
            {
                byte[] signDataB = System.Text.Encoding.Unicode.GetBytes(signData);
                var ms = new MemoryStream(signDataB);
                return System.Drawing.Image.FromStream(ms, true, true);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// signData holds strokes separated by '%'. Each stroke is a run of 8-digit groups: 4
        /// digits of x, then 4 of y. Every two groups make one separate segment, drawn antialiased
        /// with a 1-pixel white pen. The bitmap is never cleared, so it starts fully transparent.
        /// Non-digit characters make Convert.ToInt32 throw, which ends in the message box and a
        /// null result.
        /// </summary>
        public static Bitmap DrawShift4Signature(string signData)
        {
            // m is declared outside the try, so the code after the catch can read it. A failure
            // returns null from the catch.
            MemoryStream m = new MemoryStream();
            try
            {
                string[] arrSignData = signData.Split('%');
                int startX = 0,startY=0;
                Bitmap bmp = new Bitmap(300, 100);
                Graphics gwop = Graphics.FromImage(bmp);
                Font fndwop = new Font("Calibri", 9);
                SolidBrush slwop = new SolidBrush(Color.Black);
                Pen penwop = new Pen(Color.White, 1);
                penwop.EndCap = LineCap.NoAnchor;
                penwop.DashStyle = DashStyle.Solid;
                gwop.SmoothingMode = SmoothingMode.AntiAlias;

                foreach (var data in arrSignData)
                {
                    if (string.IsNullOrEmpty(data))
                        continue;

                    int total = data.Length;
                    int startStringPos = 0;
                    List<string> lstPoints = new List<string>();
                    // The loop reads every full 8-character group of a stroke. For example,
                    // "001000200030004000500060" draws 10,20→30,40 and leaves 50,60 unpaired.
                    while (total >= 8)
                    {
                        lstPoints.Add(data.Substring(startStringPos, 8));
                        // Unlike GetVantivSignature, the list restarts empty after each pair.
                        // Points 10,20 30,40 50,60 70,80 therefore give two separate lines, not
                        // three.
                        if (lstPoints.Count == 2)
                        {
                            startX = Convert.ToInt32(lstPoints[0].Substring(0, 4));
                            startY = Convert.ToInt32(lstPoints[0].Substring(4, 4));

                            int endX = Convert.ToInt32(lstPoints[1].Substring(0, 4));
                            int endY = Convert.ToInt32(lstPoints[1].Substring(4, 4));

                            gwop.DrawLine(penwop, startX, startY, endX, endY);
                            lstPoints = new List<string>();
                        }
                        // Fewer than 8 leftover characters at the end of a stroke are ignored.
                        total = total - 8;
                        startStringPos = startStringPos + 8;
                    }
                }

                System.Drawing.Image bmSaveImage = bmp;

                BitmapImage BitImgSave = new BitmapImage();
                BitImgSave.BeginInit();
                bmSaveImage.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
                m.Seek(0, SeekOrigin.Begin);
                BitImgSave.StreamSource = m;
                BitImgSave.EndInit();

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Show Signature" + ex.Message.ToString(), "Shift4 Integrated Payment");
                return null;
            }
            // This is reached only when the try block finished, because the catch returns; m then
            // holds the BMP.
            using (Bitmap bmp = new Bitmap(m))
            {
                return new Bitmap(bmp);
            }
        }
        /// <summary>
        /// Uses the same parsing and drawing as GetHeartlandSignature: a dot for each point, plus
        /// lines between neighbours when any y is 65535. Unlike that method, nothing guards the
        /// re-encoding here, so its exceptions reach the caller.
        /// </summary>
        static Bitmap DrawSignatureSoundPayment(string sigdata)
        {
            Bitmap bm = new Bitmap(300, 100);
            Graphics g = Graphics.FromImage(bm);
            g.Clear(Color.White);
            Font fnd = new Font("Calibri", 9);
            SolidBrush sl = new SolidBrush(Color.Black);
            Pen pen = new Pen(Color.Black, 2);
            pen.EndCap = LineCap.NoAnchor;
            pen.DashStyle = DashStyle.Solid;
            char[] chSplit = new char[] { '^' };
            string[] signData = sigdata.Split(chSplit);
            string sx, sy, sxy;
            int noSign = 0;
            for (int j = 0; j < signData.Length - 1; j++)
            {
                try
                {
                    sxy = signData[j];
                    int newline = signData[j].IndexOf(",");
                    sx = sxy.Substring(0, newline);
                    sy = sxy.Substring(newline + 1);
                    if (int.Parse(sy) == 65535)
                    {
                        noSign = 1;
                    }
                    if (int.Parse(sx) <= 480 && int.Parse(sy) <= 320)
                    {
                        bm.SetPixel(int.Parse(sx), int.Parse(sy), Color.Black);
                    }
                }
                catch (Exception ex)
                {
                    continue;
                }
            }
            if (noSign == 1)
            {
                System.Drawing.Point convertedPoint1 = new Point();
                System.Drawing.Point convertedPoint2 = new Point();
                System.Drawing.Pen pen1 = new System.Drawing.Pen(System.Drawing.Color.Black, 2);
                for (int j = 1; j < signData.Length - 1; j++)
                {
                    try
                    {

                        sxy = signData[j - 1];
                        int newLine = signData[j - 1].IndexOf(",");
                        sy = sxy.Substring(newLine + 1);
                        sx = sxy.Substring(0, newLine);
                        if (int.Parse(sy) == 65535)
                        {
                            continue;
                        }
                        convertedPoint1.X = int.Parse(sx);
                        convertedPoint1.Y = int.Parse(sy);

                        sxy = signData[j];
                        newLine = signData[j].IndexOf(",");
                        sy = sxy.Substring(newLine + 1);
                        sx = sxy.Substring(0, newLine);

                        if (int.Parse(sy) == 65535)
                        {
                            continue;
                        }
                        convertedPoint2.X = int.Parse(sx);
                        convertedPoint2.Y = int.Parse(sy);

                        g.DrawLine(pen1, convertedPoint1, convertedPoint2);
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                }
            }
            System.Drawing.Image bmSaveImage = bm;
            BitmapImage BitImgSave = new BitmapImage();
            BitImgSave.BeginInit();
            MemoryStream m = new MemoryStream();
            bmSaveImage.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);
            m.Seek(0, SeekOrigin.Begin);
            BitImgSave.StreamSource = m;
            BitImgSave.EndInit();
            using (Bitmap bmp = new Bitmap(m))
            {
                return new Bitmap(bmp);
            }

        }
    }
}
