/*
 * Loads an application's settings file, and saves or restores a top-level form's location, size
 * and maximised state under a named key in that file. LoadSettings tries to open the file. If
 * opening throws, it reports the message through GlobalRMS.HandleError and then calls Create on
 * the same object. SaveLocationSize writes the Location, Size and Maximised values that
 * RestoreLocationSize later reads back. Both methods do nothing for MDI child forms, a null
 * settings file, an empty key, or a key that the file does not return.
 */
using System;
using System.Windows.Forms;
using MELDADEX.POP.Common;
using Exception=System.Exception;

namespace MELDADEX.RMSPOP.Forms
{
    public static class FormIniFile
    {   
        
        public static string APPNAME = "RRAPP";

        public static SettingsFile LoadSettings(string datapath, string appname)
        {           
            SettingsFile result = SettingsFile.Create(datapath, appname); 
            try {
                result.Open();
                return result;
            } catch(Exception ex) {
                GlobalRMS.HandleError(ex.Message);
            }
            // Reached only when Open threw; the error has already been reported, so Create is
            // called on the same object and the caller still gets a SettingsFile back.
            result.Create();
            return result;
        }	

        public static void RestoreLocationSize(Form f, SettingsFile ini, string key)
        {         
            // MDI children are skipped because their position and size are managed inside the
            // parent window.
            if (f.MdiParent != null) return;
            if (ini == null) return;
            if (string.IsNullOrEmpty(key)) return;

            // A stored value can only matter when the position comes from Windows or the user can
            // resize the form, so other forms are left untouched.
            if (f.StartPosition == FormStartPosition.WindowsDefaultLocation 
                || f.FormBorderStyle == FormBorderStyle.Sizable
                || f.FormBorderStyle == FormBorderStyle.SizableToolWindow)
            {
                SettingsKey k = ini.Settings[key];
                if ( k != null)
                {
                    bool forcesize = false;
                    if (f.StartPosition == FormStartPosition.WindowsDefaultLocation)
                    {
                        // The (-1,-1) default makes a missing Location fail the test below. A
                        // saved point whose X or Y is 0 or less is also treated as missing, which
                        // sets forcesize so the form is centred on its owner instead.
                        System.Drawing.Point p = k.GetPoint("Location", new System.Drawing.Point(-1, -1));
                        if (p.X > 0 && p.Y > 0)
                        {
                            // WinForms honours an assigned Location only when StartPosition is
                            // Manual, so the start position is switched before the point is
                            // applied.
                            f.StartPosition = FormStartPosition.Manual;
                            f.Location = p;
                        }
                        else
                            forcesize = true;
                    }
                    if (f.FormBorderStyle == FormBorderStyle.Sizable
                         || f.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                    {
                        System.Drawing.Size s = k.GetSize("Size", f.Size);
                        // The stored size is applied only when both dimensions reach MaximumSize;
                        // with the default 0x0 maximum any stored size passes, while a maximum of
                        // 800x600 makes a stored 640x480 be ignored.
                        if (s.Width >= f.MaximumSize.Width
                            && s.Height >= f.MaximumSize.Height)
                        {
                            f.Size = s;
                            // This overwrites any forcesize set above: once a stored size is
                            // applied, centring happens only for CenterParent forms.
                            forcesize = f.StartPosition == FormStartPosition.CenterParent;
                        }
                    }
    
                    if (forcesize && f.Owner != null) 
                    {
                        // Centres on the owner along each axis where the form is smaller; e.g. an
                        // owner at (100,100) sized 800x600 and a form 400x300 give (300,250),
                        // while a wider form keeps the owner's X.
                        System.Drawing.Point pt = new System.Drawing.Point(f.Owner.Location.X, f.Owner.Location.Y);
                        if (f.Size.Width < f.Owner.Size.Width)
                            pt.X += ((f.Owner.Size.Width - f.Size.Width) / 2);
                        if (f.Size.Height < f.Owner.Size.Height)
                            pt.Y += ((f.Owner.Size.Height - f.Size.Height) / 2);
                        f.Location = pt;
                    }

                    // The Maximised flag is read only for MDI containers, matching the only case
                    // in which SaveLocationSize writes it.
                    if (f.IsMdiContainer) {
                        bool m = k.GetSetting("Maximised", false);
                        if (m) f.WindowState = FormWindowState.Maximized;
                    }
                }
            }
        }

        public static void SaveLocationSize(Form f, SettingsFile ini, string key)
        {               
            if (f.MdiParent != null) return;
            if (ini == null) return;
            if (string.IsNullOrEmpty(key)) return;

            SettingsKey k = ini.Settings[key];
            if (k == null) return;

            // A maximised form stores only the flag and returns, so the last normal bounds stay
            // saved; a minimised form stores nothing at all.
            switch (f.WindowState)
            {
                case FormWindowState.Maximized :
                    if (f.IsMdiContainer) k.StoreSetting("Maximised", true);
                    return;

                case FormWindowState.Normal :
                    break;

                default :
                    return;
            }

            if (f.IsMdiContainer) k.StoreSetting("Maximised", false);
            
            // Manual is included because RestoreLocationSize switches a restored form to Manual,
            // and later saves must keep updating the point.
            if (f.StartPosition == FormStartPosition.WindowsDefaultLocation 
                || f.StartPosition == FormStartPosition.Manual)
                    k.StorePoint("Location", f.Location);
            if (f.FormBorderStyle == FormBorderStyle.Sizable
                || f.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                    k.StoreSize("Size", f.Size);
        }
    }
}
