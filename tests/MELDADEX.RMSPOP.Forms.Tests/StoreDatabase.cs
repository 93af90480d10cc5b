using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using Xunit;

// GlobalRMS's session is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELDADEX.RMSPOP.Forms.Tests
{
    /// <summary>
    /// A fresh temporary store database built from src/DB/Schema.sql with stubs/sqlcmd, the "Store"
    /// connection pointed at it, the program's DatabaseType (src/App.config) in force and the session
    /// started (RmsApplication.Start) as the program starts it. Use it as a class fixture
    /// (IClassFixture&lt;StoreDatabase&gt;): each test class gets its own database. Needs stubs/sqlcmd built (dotnet build stubs/sqlcmd/sqlcmd.csproj) and a display
    /// (xvfb-run -a).
    /// </summary>
    public sealed class StoreDatabase : IDisposable
    {
        public StoreDatabase()
        {
            FileName = Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N") + ".db");
            string output = SqlCmd("-i \"" + Path.Combine(Root, "src", "DB", "Schema.sql") + "\"");
            Assert.True(File.Exists(FileName), "sqlcmd made no database: " + output);
            SetStoreConnection("Data Source=" + FileName);
            // The program finds its files beside itself (stylesheets, the POS printers' .prn files):
            // under the runner's -noappdomain that is the runner's folder, so it is pointed at the tests'.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain, null);
            setup.ApplicationBase = Path.GetDirectoryName(typeof(frmBaseMDI).Assembly.Location);
            RmsApplication.Start();
            // What the program reads once per run still holds the previous test class's session:
            // the settings' connection string, the access manager of the lists and cards, the register.
            typeof(MELDADEX.APP.Core.Shared.AppSettings).GetField("_database", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // The runner's configuration has no appSettings: the program's DatabaseType is set as it reads it.
            string databaseType = XDocument.Load(Path.Combine(Root, "src", "App.config")).Descendants("add").Single(a => (string)a.Attribute("key") == "DatabaseType").Attribute("value").Value;
            MELDADEX.APP.Core.Shared.AppSettings.Database.DatabaseType = (MELDADEX.APP.Core.Shared.Contracts.DatabaseType)Enum.Parse(typeof(MELDADEX.APP.Core.Shared.Contracts.DatabaseType), databaseType, true);
            object access = MELDADEX.APP.Core.Shared.ServiceProvider.Instance.GetObject(typeof(MELDADEX.APP.Forms.Common.ContextAccessManager));
            foreach (Type form in new[] { typeof(frmBaseList), typeof(frmBaseCard) })
                form.GetField("_accessMgr", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, access);
            typeof(borJournal).GetField("_register", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>The database file.</summary>
        public string FileName { get; private set; }

        /// <summary>The folder holding src/ and stubs/.</summary>
        public static string Root
        {
            get
            {
                string root = Path.GetDirectoryName(typeof(StoreDatabase).Assembly.Location);
                while (!string.IsNullOrEmpty(root) && !File.Exists(Path.Combine(root, "src", "DB", "Schema.sql")))
                    root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                Assert.True(root != null, "no src/DB/Schema.sql above " + typeof(StoreDatabase).Assembly.Location);
                return root;
            }
        }

        /// <summary>
        /// The rows a query returns (sqlcmd -Q), each as its cells in invariant text, NULL for null.
        /// Also runs statements that change the database (they return no rows). file names another
        /// database file than this one.
        /// </summary>
        public List<string[]> Query(string sql, string file = null)
        {
            string[] lines = SqlCmd("-Q \"" + sql.Replace("\"", "\\\"") + "\"", file).Replace("\r", "").Split('\n');
            return lines.Skip(1).Where(l => l.Length > 0 && !(l.StartsWith("(") && l.EndsWith(" rows)")))
                .Select(l => l.Split('\t')).ToList();
        }

        /// <summary>The first cell of the first row of a query, null when it returns no row.</summary>
        public string Scalar(string sql)
        {
            string[] row = Query(sql).FirstOrDefault();
            return row == null ? null : row[0];
        }

        /// <summary>
        /// Runs action while a timer hands every modal window that opens (message, card, dialog)
        /// once to handle, which types into it and closes it and returns true; a window handle
        /// leaves alone is answered with answer. Returns "type: caption: message" of each window
        /// answered so (the messages shown, when handle takes the cards and dialogs).
        /// The handling runs posted, so a window it opens in turn is handled too, by a nested call
        /// if the handler makes one (the innermost call handles new windows); a window still open
        /// 10 s after its handler returned is cancelled. An exception in handle is thrown at the end.
        /// </summary>
        public static List<string> Modals(Action action, Func<Form, bool> handle = null, DialogResult answer = DialogResult.Yes)
        {
            var shown = new List<string>();
            var scope = new object();
            ExceptionDispatchInfo failure = null;
            _scopes.Add(scope);
            try
            {
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        if (_scopes[_scopes.Count - 1] != scope)
                            return;
                        foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        {
                            DateTime handled;
                            if (_handled.TryGetValue(modal, out handled))
                            {
                                if (DateTime.Now - handled > TimeSpan.FromSeconds(10))
                                {
                                    shown.Add(modal.GetType().Name + ": left open, cancelled");
                                    _handled[modal] = DateTime.MaxValue;
                                    modal.DialogResult = DialogResult.Cancel;
                                }
                                continue;
                            }
                            _handled[modal] = DateTime.MaxValue;
                            Form window = modal;
                            // A window shown again later (a lookup the program keeps) is new again.
                            EventHandler hidden = null;
                            hidden = delegate
                            {
                                if (window.Visible)
                                    return;
                                window.VisibleChanged -= hidden;
                                _handled.Remove(window);
                            };
                            window.VisibleChanged += hidden;
                            window.BeginInvoke((MethodInvoker)delegate
                            {
                                try
                                {
                                    if (handle == null || !handle(window))
                                    {
                                        shown.Add(window.GetType().Name + ": " + window.Text + ": " + MessageText(window));
                                        window.DialogResult = answer;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed assertion in the handler fails the test once the action is over.
                                    failure = failure ?? ExceptionDispatchInfo.Capture(ex);
                                    window.DialogResult = DialogResult.Cancel;
                                }
                                if (_handled.ContainsKey(window))
                                    _handled[window] = DateTime.Now;
                            });
                        }
                    };
                    timer.Start();
                    action();
                }
            }
            finally
            {
                _scopes.Remove(scope);
            }
            if (failure != null)
                failure.Throw();
            return shown;
        }

        private static readonly List<object> _scopes = new List<object>();
        private static readonly Dictionary<Form, DateTime> _handled = new Dictionary<Form, DateTime>();

        /// <summary>The main window, shown.</summary>
        public static frmBaseMDI MainWindow()
        {
            var mdi = new frmBaseMDI();
            mdi.Show();
            return mdi;
        }

        /// <summary>
        /// The main window's menu entry at path: its heading and entry texts joined by "/", without
        /// their access-key marks ("Items/Kits/Build Kit...").
        /// </summary>
        public static ToolStripMenuItem Entry(frmBaseMDI mdi, string path)
        {
            string[] texts = path.Split('/');
            ToolStripMenuItem entry = mdi.Headings[texts[0]];
            foreach (string text in texts.Skip(1))
                entry = entry.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text.Replace("&&", "and").Replace("&", "") == text);
            return entry;
        }

        /// <summary>
        /// In a new main window, clicks the menu entry at path (see Entry) and handles the windows it
        /// opens as Modals does.
        /// </summary>
        public static List<string> FromMenu(string path, Func<Form, bool> handle)
        {
            using (frmBaseMDI mdi = MainWindow())
            {
                ToolStripItem entry = Entry(mdi, path);
                return Modals(() => entry.PerformClick(), handle);
            }
        }

        /// <summary>Clicks the main window's menu entry at path (see Entry) and returns the list it opened.</summary>
        public static Form OpenList(frmBaseMDI mdi, string path)
        {
            int before = mdi.MdiChildren.Length;
            Entry(mdi, path).PerformClick();
            Application.DoEvents();
            Assert.True(mdi.MdiChildren.Length > before, "the menu entry " + path + " opened no list");
            return mdi.MdiChildren.Last();
        }

        /// <summary>The grid of a list form.</summary>
        public static UltraGrid Grid(Form list)
        {
            return Find<UltraGrid>(list, "ultraGrid");
        }

        /// <summary>The values a list's grid shows in a column.</summary>
        public static List<string> Listed(Form list, string column)
        {
            return Grid(list).Rows.Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>Makes the row whose column holds value the grid's active row, as a click on it does.</summary>
        public static void Activate(Form list, string column, string value)
        {
            UltraGrid grid = Grid(list);
            UltraGridRow row = grid.Rows.FirstOrDefault(r => Convert.ToString(r.Cells[column].Value) == value);
            Assert.True(row != null, value + " is not listed in " + column);
            grid.Selected.Rows.Clear();
            grid.ActiveRow = row;
            row.Selected = true;
        }

        /// <summary>Picks the row whose column holds value in a lookup list and confirms it; true (handled).</summary>
        public static bool Pick(Form list, string column, string value)
        {
            Activate(list, column, value);
            Find<Button>(list, "cmdOK").PerformClick();
            return true;
        }

        /// <summary>
        /// Types the values into the controls with these names and clicks Save &amp; Close; true
        /// (handled) for a card, false for any other window (to use as a Modals handler).
        /// </summary>
        public static bool Save(Form card, Dictionary<string, string> values)
        {
            if (!(card is frmBaseCard))
                return false;
            foreach (KeyValuePair<string, string> value in values)
                Find<Control>(card, value.Key).Text = value.Value;
            Click(card, "SAVE1");
            return true;
        }

        /// <summary>A text of the program's resources (messages).</summary>
        public static string Resource(string name)
        {
            return Convert.ToString(typeof(MELDADEX.APP.Resources.AppResource).GetProperty(name).GetValue(null, null));
        }

        /// <summary>
        /// Clicks the toolbar or ribbon tool with this key on a form (opened or not) as the user
        /// does: through the menu item the toolbars manager made for it.
        /// </summary>
        public static void Click(Form form, string key)
        {
            ToolStripItem item = Items(form).FirstOrDefault(i => i.Name == key && i.Enabled);
            Assert.True(item != null, form.GetType().Name + " has no enabled tool " + key);
            item.PerformClick();
        }

        /// <summary>The toolbars manager of a form (its first field holding one).</summary>
        public static UltraToolbarsManager Toolbar(Form form)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(f => typeof(UltraToolbarsManager).IsAssignableFrom(f.FieldType) && f.GetValue(form) != null);
                if (field != null)
                    return (UltraToolbarsManager)field.GetValue(form);
            }
            return null;
        }

        /// <summary>The control with this name on a form (at any depth).</summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            Control[] found = form.Controls.Find(name, true);
            Assert.True(found.Length > 0, form.GetType().Name + " has no control " + name);
            return (T)found[0];
        }

        /// <summary>Calls a method the form keeps to itself (a list's AddRow, a card's SaveRecord…).</summary>
        public static object Call(object target, string method, params object[] arguments)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == arguments.Length);
                if (m != null)
                {
                    try
                    {
                        return m.Invoke(target, arguments);
                    }
                    catch (TargetInvocationException ex)
                    {
                        ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        private static IEnumerable<ToolStripItem> Items(Control control)
        {
            var strip = control as ToolStrip;
            if (strip != null)
                foreach (ToolStripItem item in strip.Items)
                    foreach (ToolStripItem i in Items(item))
                        yield return i;
            foreach (Control child in control.Controls)
                foreach (ToolStripItem i in Items(child))
                    yield return i;
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItem item)
        {
            yield return item;
            var dropDown = item as ToolStripDropDownItem;
            if (dropDown != null)
                foreach (ToolStripItem child in dropDown.DropDownItems)
                    foreach (ToolStripItem i in Items(child))
                        yield return i;
        }

        /// <summary>
        /// Adds the connection string "Store" to the loaded configuration (through reflection: the
        /// test project does not reference System.Configuration, and the collection is read-only).
        /// </summary>
        public static void SetStoreConnection(string connectionString)
        {
            Assembly configuration = Assembly.Load("System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            object strings = configuration.GetType("System.Configuration.ConfigurationManager").GetProperty("ConnectionStrings").GetValue(null, null);
            Type element = configuration.GetType("System.Configuration.ConfigurationElement");
            FieldInfo readOnly = element.GetField("readOnly", BindingFlags.NonPublic | BindingFlags.Instance)   // Mono
                ?? element.GetField("_bReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);           // .NET Framework
            readOnly.SetValue(strings, false);
            strings.GetType().GetMethod("Remove", new[] { typeof(string) }).Invoke(strings, new object[] { "Store" });
            object store = Activator.CreateInstance(configuration.GetType("System.Configuration.ConnectionStringSettings"), "Store", connectionString);
            strings.GetType().GetMethod("Add").Invoke(strings, new[] { store });
        }

        public void Dispose()
        {
            // Forms the program left undisposed are finalized now, while the display is still
            // there (at the runner's exit, their finalizers fail on it).
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.Delete(FileName);
        }

        private string SqlCmd(string arguments, string file = null)
        {
            string exe = Path.Combine(Root, "stubs", "sqlcmd", "bin", "Debug", "net48", "sqlcmd.exe");
            Assert.True(File.Exists(exe), exe + " is missing: dotnet build stubs/sqlcmd/sqlcmd.csproj");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" -S \"" + (file ?? FileName) + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process sqlcmd = Process.Start(start))
            {
                var errors = sqlcmd.StandardError.ReadToEndAsync();
                string output = sqlcmd.StandardOutput.ReadToEnd();
                sqlcmd.WaitForExit();
                Assert.True(sqlcmd.ExitCode == 0, "sqlcmd " + arguments + ": " + errors.Result);
                return output;
            }
        }

        /// <summary>The message of a message box (Mono draws it from a private field), else "".</summary>
        private static string MessageText(Form modal)
        {
            FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? "" : Convert.ToString(text.GetValue(modal));
        }
    }
}
