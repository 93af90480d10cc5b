/*
 * Remembers where each top-level form was placed and how large it was, in a table keyed by the
 * form's type name, and restores this on later runs. Read loads the table from a per-application
 * file, and Load applies a stored entry to a form before it is shown. Save records the form's
 * current bounds back into the table, and Write stores the table in the same file. Read has to
 * fill the table first: while it is null, Load and Save do nothing.
 */
namespace MELDADEX.RMSPOP.Forms
{
    using MELDADEX.RMSPOP.Common;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class FormSettings
    {
        private const string PART_DELIMITER = ":";
        /// <summary>
        /// Layout of each stored value: X, Y, Width and Height joined by colons, for example
        /// "100:50:640:480".
        /// </summary>
        private const string PART_FORMAT = "{0}:{1}:{2}:{3}";
        /// <summary>
        /// Null until Read gets a table from ConfigFile.Read, which keeps Load and Save inactive.
        /// </summary>
        private Hashtable _ht = null;

        /// <summary>
        /// Restores only forms that are not MDI children and are in Normal state. The form must
        /// either take the Windows default location or have a sizable border. Location and size are
        /// handled separately, so a resizable form with a fixed start position gets its size back
        /// but not its place.
        /// </summary>
        public void Load(Form frm)
        {
            if (this._ht != null)
            {
                if (frm.MdiParent == null)
                {
                    if (frm.WindowState == FormWindowState.Normal)
                    {
                        if ((frm.StartPosition == FormStartPosition.WindowsDefaultLocation) || ((frm.FormBorderStyle == FormBorderStyle.Sizable) || (frm.FormBorderStyle == FormBorderStyle.SizableToolWindow)))
                        {
                            // The key is the unqualified type name, so two form classes with the
                            // same name share one entry.
                            string str = (string) this._ht[frm.GetType().Name];
                            if (str != null)
                            {
                                try
                                {
                                    string[] strArray = str.Split(":".ToCharArray());
                                    // Entries without exactly four parts are ignored. A
                                    // non-numeric part makes Convert.ToInt32 throw, and the empty
                                    // catch stops there. For example, "10:20:abc:300" moves the
                                    // form to (10,20) but leaves its size as it is.
                                    if (strArray.Length == 4)
                                    {
                                        if (frm.StartPosition == FormStartPosition.WindowsDefaultLocation)
                                        {
                                            int num = Convert.ToInt32(strArray[0]);
                                            int num2 = Convert.ToInt32(strArray[1]);
                                            // A zero or negative coordinate skips the move.
                                            // StartPosition becomes Manual because WinForms
                                            // honours Location only in that mode.
                                            if ((num > 0) && (num2 > 0))
                                            {
                                                frm.StartPosition = FormStartPosition.Manual;
                                                frm.Location = new Point(num, num2);
                                            }
                                        }
                                        if ((frm.FormBorderStyle == FormBorderStyle.Sizable) || (frm.FormBorderStyle == FormBorderStyle.SizableToolWindow))
                                        {
                                            int num3 = Convert.ToInt32(strArray[2]);
                                            // A stored zero falls back to MinimumSize, or to the
                                            // current size when there is no minimum. For example,
                                            // "10:20:0:300" on a 500x350 form with MinimumSize
                                            // 400x0 gives 400x300.
                                            if (num3 == 0)
                                            {
                                                num3 = (frm.MinimumSize.Width != 0) ? frm.MinimumSize.Width : frm.Width;
                                            }
                                            int num4 = Convert.ToInt32(strArray[3]);
                                            if (num4 == 0)
                                            {
                                                num4 = (frm.MinimumSize.Height != 0) ? frm.MinimumSize.Height : frm.Height;
                                            }
                                            if ((num3 != frm.Width) || (num4 != frm.Height))
                                            {
                                                frm.Size = new Size(num3, num4);
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any exception, such as a missing or unreadable file, is swallowed and leaves the table
        /// as it was, which is null on the first call.
        /// </summary>
        public void Read(string appName)
        {
            try
            {
                string filePath = this.GetFilePath(appName);
                this._ht = ConfigFile.Read(filePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Manual start position is accepted here as well. A form that Load switched to Manual is
        /// therefore still saved on later runs.
        /// </summary>
        public void Save(Form frm)
        {
            if (this._ht != null)
            {
                if (frm.MdiParent == null)
                {
                    if (frm.WindowState == FormWindowState.Normal)
                    {
                        if ((frm.StartPosition == FormStartPosition.WindowsDefaultLocation) || (frm.StartPosition == FormStartPosition.Manual) || ((frm.FormBorderStyle == FormBorderStyle.Sizable) || (frm.FormBorderStyle == FormBorderStyle.SizableToolWindow)))
                        {
                            // Replaces any earlier entry for this type, recording the location and
                            // outer size as "X:Y:Width:Height".
                            this._ht[frm.GetType().Name] = string.Format("{0}:{1}:{2}:{3}", new object[] { frm.Location.X, frm.Location.Y, frm.Size.Width, frm.Size.Height });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Failures while writing are swallowed, so lost settings give no error.
        /// </summary>
        public void Write(string appName)
        {
            try
            {
                string filePath = this.GetFilePath(appName);
                ConfigFile.Write(filePath, this._ht);
            }
            catch
            {
            }
        }

        /// <summary>
        /// For appName "Pos", the result is Pos.dat inside ConfigFile.AppPath.
        /// </summary>
        private string GetFilePath(string appName)
        {
            return Path.Combine(ConfigFile.AppPath, appName + ".dat");
        }
    }
}
