/*
 * Displays a captured payment signature in a picture box, with optional printing. The constructor
 * keeps the signature string and processor type until Load. Load sizes the sigarea canvas to the
 * picture box and, when data is present, shows the image from SignatureReader.GetSignature. The
 * remaining helpers turn differently encoded data (delimited coordinate text, fixed-width chunks,
 * Base64 images, byte pairs or a serialized point list) into drawings. Several return a cloned
 * Bitmap and keep a WPF BitmapImage copy in BitImgSignature, while DrawSig, ShowSignature and
 * DrawIDynamoSign paint the picture box background. DrawSig and ShowSignature draw into sigarea,
 * so Load must have run first.
 */
using System.IO;
using System.Text;
using Merchantware.Gateway.VectorSignature;
using System;
using MELDADEX.RMSPOP.Common.ViewModels.Actions;
using System.Windows.Forms;
using System.Drawing;



using SelneRia.POS.Core.Shared.Service.Logging;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using MELDADEX.RMSPOP.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmShowSign : System.Windows.Forms.Form
    {
        /// <summary>
        /// Canvas the size of the picture box client area, created in Load. DrawSig and
        /// ShowSignature draw into it, and DrawIDynamoSign replaces it with the decoded image.
        /// </summary>
        private System.Drawing.Bitmap sigarea;
        /// <summary>
        /// Stays null when the parameterless constructor is used; Load then leaves the picture box
        /// empty.
        /// </summary>
        string _SignData = null;
        /// <summary>
        /// WPF copy of the last image produced by the Bitmap-returning drawing helpers, built from
        /// the same BMP stream they encode.
        /// </summary>
        System.Windows.Media.Imaging.BitmapImage BitImgSignature;
        /// <summary>
        /// Passed to SignatureReader in Load to choose how _SignData is decoded.
        /// </summary>
        EftProcessorType processorType;

        public frmShowSign()
        {
            InitializeComponent();
            // Load is subscribed here rather than in the designer code, so every construction path
            // gets it.
            this.Load += new System.EventHandler(frmShowSign_Load);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so controls exist and Load is hooked before the
        /// fields are stored. Load fires only when the form is shown, by which time both values are
        /// set.
        /// </summary>
        public frmShowSign(string signData, EftProcessorType processor)
            : this()
        {
            _SignData = signData;
            processorType = processor;
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmShowSign_Load(object sender, EventArgs e)
        {
            // Sets the title in code, overriding the designer's empty caption.
            this.Text = "Signature";

            // The canvas must exist before DrawSig or ShowSignature run, since both call
            // Graphics.FromImage(sigarea).
            sigarea = new Bitmap(this.pictureBox1.ClientRectangle.Width, pictureBox1.ClientRectangle.Height);
            if (_SignData != null)
            {
                pictureBox1.Image = SignatureReader.GetSignature(processorType, _SignData);
            }
        }


        #region Draw Signature

        /// <summary>
        /// Reads '^'-separated "x,y" entries onto a 300x100 white bitmap. Each entry is first
        /// plotted as a single black pixel. If any entry has Y equal to 65535, a second pass joins
        /// each neighbouring pair of entries with a 2-pixel line, skipping pairs where either Y is
        /// 65535. It returns a cloned bitmap, or null after a message box and a log entry if
        /// encoding fails.
        /// </summary>
        private Bitmap DrawSignatureForHeartland(string sigdata)
        {
            Bitmap objbitmap = new Bitmap(300, 100);
            Graphics objgraphics = Graphics.FromImage(objbitmap);

            objgraphics.Clear(Color.White);

            Font objfont = new Font("Calibri", 9);
            SolidBrush blackBrush = new SolidBrush(System.Drawing.Color.Black);
            Pen blackpen = new Pen(System.Drawing.Color.Black, 2);

            blackpen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            blackpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            char[] delimiterChars = { '^' };

            // The last split element is never read, since both loops stop before index Length - 1.
            // For "10,20^11,22^" the array is ["10,20","11,22",""] and only the first two entries
            // are used.
            string[] objArray = sigdata.Split(delimiterChars);

            string strX;
            string strY;
            string txtVal;
            int blnMultipointflag = 0;

            int i = 0;
            while (i < objArray.Length - 1)
            {
                // A parse failure or a SetPixel failure for one entry is caught, and only that
                // entry is skipped.
                try
                {
                    txtVal = objArray[i];
                    int pos = objArray[i].IndexOf(",");
                    strX = txtVal.Substring(0, pos);
                    strY = txtVal.Substring(pos + 1);

                    if (int.Parse(strY) == 65535)
                    {
                        blnMultipointflag = 1;
                    }

                    // Only coordinates up to 480 by 320 reach SetPixel.
                    if( int.Parse(strX) <= 480 && int.Parse(strY) <= 320)
                        objbitmap.SetPixel(int.Parse(strX), int.Parse(strY), System.Drawing.Color.Black);
                }
                catch (System.Exception ex)
                {
                }
                i++;
            }
            // Lines are drawn only when the first pass saw a Y of 65535. Otherwise the output
            // holds just the single pixels.
            if (blnMultipointflag == 1)
            {
                Point objPoint1 = new Point();
                Point objPoint2 = new Point();

                Pen blackpenFine = new Pen(System.Drawing.Color.Black, 2);

                // Pairs entries (j-1, j). For "10,20^11,22^" the only pass is j = 1, which draws
                // from (10,20) to (11,22).
                for (int j = 1; j < objArray.Length - 1; j++)
                {
                    try
                    {
                        txtVal = objArray[j - 1];

                        int pos = objArray[j - 1].IndexOf(",");
                        strY = txtVal.Substring(pos + 1);
                        strX = txtVal.Substring(0, pos);

                        if (int.Parse(strY) != 65535)
                        {
                            objPoint1.X = int.Parse(strX);
                            objPoint1.Y = int.Parse(strY);

                            txtVal = objArray[j];

                            pos = objArray[j].IndexOf(",");
                            strY = txtVal.Substring(pos + 1);
                            strX = txtVal.Substring(0, pos);

                            if (int.Parse(strY) != 65535)
                            {
                                objPoint2.X = int.Parse(strX);
                                objPoint2.Y = int.Parse(strY);

                                objgraphics.DrawLine(blackpenFine, objPoint1, objPoint2);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ;
                    }
                }
            }


            try
            {
                // Encodes the drawing as BMP into a stream, builds the WPF copy from that stream,
                // then reads the same stream back into a System.Drawing bitmap and clones it.
                Image bmp = objbitmap;
                System.Windows.Media.Imaging.BitmapImage bmImg = new System.Windows.Media.Imaging.BitmapImage();
                bmImg.BeginInit();
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                bmImg.StreamSource = ms;
                bmImg.EndInit();
                BitImgSignature = bmImg;
                using (var tempBitmap = new System.Drawing.Bitmap(ms))
                {
                    // This bitmap is created from a stream. So there is a code contract
                    // assumption that the stream is alive while the bitmap is alive.
                    // Here the bitmap is cloned so that it does not rely on the stream's
                    // lifetime. The cloned bitmap has PixelFormat.Format32bppPArgb, which
                    // WPF may not support.
                    return new Bitmap(tempBitmap);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message.ToString(), "Integrated Payments");
                Logger.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// Draws strokes separated by ":#,#:" onto a 300x100 white bitmap with a 1-pixel pen.
        /// Within a stroke, ':'-separated "x,y" points are joined in order. Empty strokes are
        /// dropped by RemoveEmptyEntries.
        /// </summary>
        private Bitmap DrawSignatureForVantiv(string SignatureData)
        {
            Bitmap objbitmap = new Bitmap(300, 100);
            Graphics objgraphics = Graphics.FromImage(objbitmap);

            objgraphics.Clear(Color.White);
            Font objfont = new Font("Calibri", 3);
            SolidBrush blackBrush = new SolidBrush(System.Drawing.Color.Black);
            Pen blackpen = new Pen(System.Drawing.Color.Black, 1);
            blackpen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            blackpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            List<string> items = new List<string>();
            string[] PathArry;
            string[] pos;
            string[] SignatureArray = SignatureData.Split(new string[] { ":#,#:" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string p in SignatureArray)
            {
                items = new List<string>();
                PathArry = p.Split(':');
                
                foreach (string points in PathArry)
                {
                    items.Add(points);
                    // Once two points are held, a line joins them, and the list restarts with only
                    // the second point, so strokes are continuous. For "1,2:3,4:5,6" this draws
                    // (1,2)-(3,4) and then (3,4)-(5,6).
                    if (items.Count == 2)
                    {
                        //draw line
                        string[] position1 = items[0].Split(',');
                        string[] position2 = items[1].Split(',');

                        int _num = 0;

                        // A coordinate that does not parse as an int is replaced with "0", so it
                        // is drawn at 0 instead of making Convert.ToInt32 throw.
                        if (!int.TryParse(position1[0], out _num))
                            position1[0] = "0";
                        if (!int.TryParse(position1[1], out _num))
                            position1[1] = "0";
                        if (!int.TryParse(position2[0], out _num))
                            position2[0] = "0";
                        if (!int.TryParse(position2[1], out _num))
                            position2[1] = "0";

                        objgraphics.DrawLine(blackpen
                                                , Convert.ToInt32(position1[0])
                                                , Convert.ToInt32(position1[1])
                                                , Convert.ToInt32(position2[0])
                                                , Convert.ToInt32(position2[1])
                                            );
                        items = new List<string>();
                        items.Add(Convert.ToString(position2[0]) + "," + Convert.ToString(position2[1]));
                    }
                }
            }

            Image bmp = objbitmap;
            System.Windows.Media.Imaging.BitmapImage bmImg = new System.Windows.Media.Imaging.BitmapImage();
            bmImg.BeginInit();
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            bmImg.StreamSource = ms;
            bmImg.EndInit();
            BitImgSignature = bmImg;
            using (var tempBitmap = new System.Drawing.Bitmap(ms))
            {
                // This bitmap is created from a stream. So there is a code contract
                // assumption that the stream is alive while the bitmap is alive.
                // Here the bitmap is cloned so that it does not rely on the stream's
                // lifetime. The cloned bitmap has PixelFormat.Format32bppPArgb, which
                // WPF may not support.
                return new Bitmap(tempBitmap);
            }
        }

        /// <summary>
        /// Treats the input as a Base64-encoded image file and decodes it into an Image. It
        /// re-encodes that image as BMP for the WPF copy, then clones a bitmap read from the
        /// decoded bytes. A string that is not valid Base64 makes Convert.FromBase64String throw
        /// out of the method.
        /// </summary>
        private Bitmap DrawSignatureForWorldPay(string sign)
        {
            Bitmap objbitmap = new Bitmap(300, 100);
            Graphics objgraphics = Graphics.FromImage(objbitmap);

            objgraphics.Clear(Color.White);

            Font objfont = new Font("Calibri", 9);
            SolidBrush blackBrush = new SolidBrush(System.Drawing.Color.Black);
            Pen blackpen = new Pen(System.Drawing.Color.Black, 1);

            blackpen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
            blackpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            string base64String = sign;
            Byte[] bitmapData = new Byte[base64String.Length];
            bitmapData = Convert.FromBase64String(base64String);
            System.IO.MemoryStream streamBitmap = new System.IO.MemoryStream();
            streamBitmap.Write(bitmapData, 0, bitmapData.Length);
            // The third argument asks GDI+ to validate the image data, so bytes that are not a
            // readable image throw here.
            Image bmp = Image.FromStream(streamBitmap, false, true);

            System.Windows.Media.Imaging.BitmapImage bmImg = new System.Windows.Media.Imaging.BitmapImage();
            bmImg.BeginInit();
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            bmImg.StreamSource = ms;
            bmImg.EndInit();
            BitImgSignature = bmImg;
            using (var tempBitmap = new System.Drawing.Bitmap(streamBitmap))
            {
                // This bitmap is created from a stream. So there is a code contract
                // assumption that the stream is alive while the bitmap is alive.
                // Here the bitmap is cloned so that it does not rely on the stream's
                // lifetime. The cloned bitmap has PixelFormat.Format32bppPArgb, which
                // WPF may not support.
                return new Bitmap(tempBitmap);
            }
        }

        /// <summary>
        /// Builds the signature with the Merchantware SignatureImage type and passes 200 and 100 to
        /// GenerateBitmap. The result then goes through the same BMP re-encoding and cloning as the
        /// other helpers.
        /// </summary>
        private Bitmap ShowSignatureForCayan(string SignatureData)
        {
            SignatureImage image = SignatureImage.CreateSignatureImage(SignatureData);
            int x = Convert.ToInt32(200);
            int y = Convert.ToInt32(100);
            var bit = image.GenerateBitmap(x, y);

            Image bmp = bit;
            System.Windows.Media.Imaging.BitmapImage bmImg = new System.Windows.Media.Imaging.BitmapImage();
            bmImg.BeginInit();
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            bmImg.StreamSource = ms;
            bmImg.EndInit();
            BitImgSignature = bmImg;
            using (var tempBitmap = new System.Drawing.Bitmap(ms))
            {
                // This bitmap is created from a stream. So there is a code contract
                // assumption that the stream is alive while the bitmap is alive.
                // Here the bitmap is cloned so that it does not rely on the stream's
                // lifetime. The cloned bitmap has PixelFormat.Format32bppPArgb, which
                // WPF may not support.
                return new Bitmap(tempBitmap);
            }
        }

        /// <summary>
        /// Reads '%'-separated segments of fixed-width digit chunks and draws them with an
        /// antialiased white 1-pixel pen on a 300x100 bitmap. The stream is declared outside the
        /// try block so the clone after it can read the encoded BMP. Any failure shows a message
        /// box and returns null.
        /// </summary>
        private Bitmap DrawShift4Signature(string signData)
        {
            MemoryStream streamBitmap = new MemoryStream();
            try
            {
                string[] Signaturelist = signData.Split('%');
                int valX = 0;
                int valY = 0;

                Bitmap objbitmap = new Bitmap(300, 100);
                Graphics objgraphics = Graphics.FromImage(objbitmap);

                Font objfont = new Font("Calibri", 9);
                SolidBrush blackBrush = new SolidBrush(System.Drawing.Color.Black);
                Pen blackpen = new Pen(System.Drawing.Color.White, 1);

                blackpen.EndCap = System.Drawing.Drawing2D.LineCap.NoAnchor;
                blackpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                objgraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                foreach (string str in Signaturelist)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        int val = str.Length;
                        int start = 0;

                        List<string> items = new List<string>();

                        // A chunk is read while 8 characters remain, so every full 8-character
                        // chunk of a segment is read. Example: a 16-character segment yields two
                        // chunks and draws one line.
                        while (val >= 8)
                        {
                            // Each chunk holds a 4-digit x followed by a 4-digit y, and chunks
                            // pair up as (1,2), (3,4) and so on, with no line between pairs. For
                            // example, "0010002000300040" draws from (10,20) to (30,40). A
                            // leftover odd chunk, or fewer than 8 trailing characters, is ignored.
                            items.Add(str.Substring(start, 8));
                            if (items.Count == 2)
                            {
                                //draw line
                                int point1x = Convert.ToInt32(items[0].Substring(0, 4));
                                int point1y = Convert.ToInt32(items[0].Substring(4, 4));
                                int point2x = Convert.ToInt32(items[1].Substring(0, 4));
                                int point2y = Convert.ToInt32(items[1].Substring(4, 4));
                                objgraphics.DrawLine(blackpen, point1x, point1y, point2x, point2y);
                                items = new List<string>();
                            }
                            val = val - 8;
                            start += 8;
                        }
                    }
                }

                Image bmp = objbitmap;
                System.Windows.Media.Imaging.BitmapImage bmImg = new System.Windows.Media.Imaging.BitmapImage();
                bmImg.BeginInit();

                bmp.Save(streamBitmap, System.Drawing.Imaging.ImageFormat.Bmp);
                streamBitmap.Seek(0, System.IO.SeekOrigin.Begin);
                bmImg.StreamSource = streamBitmap;
                bmImg.EndInit();
                BitImgSignature = bmImg;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Show Signature" + ex.Message.ToString(), "Shift4 Integrated Payment");
                return null;
            }

            using (var tempBitmap = new System.Drawing.Bitmap(streamBitmap))
            {
                // This bitmap is created from a stream. So there is a code contract
                // assumption that the stream is alive while the bitmap is alive.
                // Here the bitmap is cloned so that it does not rely on the stream's
                // lifetime. The cloned bitmap has PixelFormat.Format32bppPArgb, which
                // WPF may not support.
                return new Bitmap(tempBitmap);
            }
        }

        /// <summary>
        /// Renders the SignatureImage directly at the picture box client size and assigns it as the
        /// foreground image; this path does not set BitImgSignature.
        /// </summary>
        private void ShowImageSignature(string SignatureData)
        {
            SignatureImage image = SignatureImage.CreateSignatureImage(SignatureData);
            int X = Convert.ToInt32(200);
            int Y= Convert.ToInt32(100);

            pictureBox1.Image = image.GenerateBitmap(pictureBox1.ClientRectangle.Width, pictureBox1.ClientRectangle.Height);
        }

        private void DrawIDynamoSign(byte[] sign)
        {
            // The stream wraps the byte array itself, and the Write copies the same bytes over it.
            // The decoded image then becomes both the stretched background and the new sigarea.
            MemoryStream sigImage = new MemoryStream(sign, 0, sign.Length);
            sigImage.Write(sign, 0, sign.Length);
            Image bmp = Image.FromStream(sigImage, true);
            pictureBox1.BackgroundImage = bmp;
            sigarea = (Bitmap)bmp;
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        }
        
    

        /// <summary>
        /// Decodes a Base64-encoded image into a bitmap, re-encodes it as BMP, and returns a clone.
        /// Being static, it does not set BitImgSignature.
        /// </summary>
        public static Bitmap DrawSignaturePayGuardian(string signData)
        {
            Bitmap objbitmap = null;

            byte[] image = Convert.FromBase64String(signData);
            string strVal = System.Text.Encoding.UTF8.GetString(image);

            MemoryStream ms = new MemoryStream(image);
            objbitmap = (Bitmap)Bitmap.FromStream(ms);

            Image bmp = objbitmap;
            System.Windows.Media.Imaging.BitmapImage bmImg = new System.Windows.Media.Imaging.BitmapImage();
            bmImg.BeginInit();
            MemoryStream streamBitmap = new MemoryStream();
            bmp.Save(streamBitmap, System.Drawing.Imaging.ImageFormat.Bmp);
            streamBitmap.Seek(0, System.IO.SeekOrigin.Begin);
            bmImg.StreamSource = streamBitmap;
            bmImg.EndInit();

            using (var tempBitmap = new System.Drawing.Bitmap(streamBitmap))
            {
                // This bitmap is created from a stream. So there is a code contract
                // assumption that the stream is alive while the bitmap is alive.
                // Here the bitmap is cloned so that it does not rely on the stream's
                // lifetime. The cloned bitmap has PixelFormat.Format32bppPArgb, which
                // WPF may not support.
                return new Bitmap(tempBitmap);
            }
        }
        #endregion

        #region AYTProcessing
        /// <summary>
        /// Reads b as consecutive (x, y) byte pairs starting at b[0], b[1], and joins each point to
        /// the one before it. A segment is skipped if either end has Y equal to 255. For
        /// {10,20,30,40,50,255,60,70} only (10,20)-(30,40) is drawn. b needs an even length of at
        /// least 2, or b[i + 1] reads past the end.
        /// </summary>
        private void DrawSig(Byte[] b)
        {
            Graphics g = Graphics.FromImage(sigarea);
            // Clearing to transparent removes any earlier drawing before the new points are
            // painted.
            g.Clear(Color.Transparent);

            Pen dsp = new Pen(Color.Black, 1);
            Point p1 = new Point((int)b[0], (int)b[1]);
            for (int i = 2; i < b.Length; i += 2)
            {
                Point p2 = new Point((int)b[i], (int)b[i + 1]);
                if (p2.Y != 255 && p1.Y != 255)
                {
                    g.DrawLine(dsp, p1, p2);
                }
                p1 = p2;
            }
            g.Save();
            dsp.Dispose();
            g.Dispose();
            this.pictureBox1.BackgroundImage = sigarea;
        }

        /// <summary>
        /// Deserializes a List&lt;Point&gt; and draws each neighbouring pair into sigarea, scaled
        /// to the canvas. Unlike DrawSig, it does not clear sigarea first.
        /// </summary>
        private void ShowSignature(Byte[] b)
        {
            const int sigdoalongaxis = 245;
            const int sigdoalongaydis = 65;
            const int sigdorestalongaxis = 10;
            const int sigdorestalongayis = 45;


            List<Point> ps;
            ps = new List<Point>();

            using (var stream = new MemoryStream(b))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // The binder limits deserialization to the point list types, so data naming any
                // other type throws before a drawing is made.
                bf.Binder = new PointListBinder();
                ps = (List<Point>)bf.Deserialize(stream);
            }
            Pen dsp = new Pen(Color.Black);
            Graphics g = Graphics.FromImage(sigarea);


            for (int i = 0; i < ps.Count - 1; i++)
            {
                Point p1 = ps[i];
                Point p2 = ps[i + 1];
                long p1x;
                long p2x;
                long p1y;
                long p2y;

                // x maps as X × 1.6 × 245/1024 + 10, and y as Y × 1.6 × 65/1024 + 45, with each
                // product truncated. For example, X = 1000 gives 382 + 10 = 392, and Y = 100 gives
                // 10 + 45 = 55.
                p1x = ((long)(p1.X * 1.600 * (float)(sigdoalongaxis / (1023 - 0 + 1d)))) + sigdorestalongaxis;
                p2x = ((long)(p2.X * 1.600 * (float)(sigdoalongaxis / (1023 - 0 + 1d)))) + sigdorestalongaxis;
                p1y = ((long)(p1.Y * 1.600 * (float)(sigdoalongaydis / (1023 - 0 + 1d)))) + sigdorestalongayis;
                p2y = ((long)(p2.Y * 1.600 * (float)(sigdoalongaydis / (1023 - 0 + 1d)))) + sigdorestalongayis;

                // A segment is drawn only when p1 lies in 0..1024 on both axes, and p2 is not -1
                // and is at most 1024 on both axes.
                if ((p1.X != -1) && (p1.Y != -1) && p1.X <= 1024 && p1.Y <= 1024 && p1.X >= 0 && p1.Y >= 0)
                    if ((p2.X != -1) && (p2.Y != -1) && p2.X <= 1024 && p2.Y <= 1024)
                    {
                        g.DrawLine(dsp, (float)p1x, (float)p1y, (float)p2x, (float)p2y);
                    }


            }
            dsp.Dispose();
            g.Dispose();
            this.pictureBox1.BackgroundImage = sigarea;

        }

        /// <summary>
        /// Resolves each serialized type name with its assembly. It returns the type only for
        /// List&lt;Point&gt;, Point or Point[], and throws SerializationException for anything
        /// else, which aborts Deserialize.
        /// </summary>
        private sealed class PointListBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == typeof(List<Point>) || type == typeof(Point) || type == typeof(Point[]))
                    return type;
                throw new SerializationException("Unexpected type in signature data.");
            }
        }
        #endregion

        /// <summary>
        /// Converts every 4 bytes into one Int32 using BitConverter, so byte order follows the
        /// machine. On a little-endian machine, {1,0,0,0,2,0,0,0} gives [1, 2]. The length must be
        /// a multiple of 4, or the last pass indexes past the result array and throws.
        /// </summary>
        public static int[] GetIntArrayFromByteArray(byte[] byteArray)
        {
            int iLen = byteArray.Length / 4;
            int[] arr = new int[iLen];
            int i;

            for (i = 0; i < byteArray.Length; i += 4)
                arr[i / 4] = BitConverter.ToInt32(byteArray, i);

            return arr;
        }

        /// <summary>
        /// A new PrintDocument is built per click and shown in the preview dialog. It is sent to
        /// the printer only when the dialog returns OK.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
            printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(myPrintDocument2_PrintPage);
            ultraPrintPreviewDialog1.Document = printDocument;
            if (ultraPrintPreviewDialog1.ShowDialog() == DialogResult.OK)
                printDocument.Print();
        }

        /// <summary>
        /// Snapshots the picture box, background included, at its on-screen size and draws it at
        /// the page origin.
        /// </summary>
        private void myPrintDocument2_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            pictureBox1.DrawToBitmap(bmp, new Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height));
            e.Graphics.DrawImage(bmp, 0, 0);
            bmp.Dispose();
        }
    }
}
