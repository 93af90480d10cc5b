// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinStatusBar), written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode
    {
        Fixed = 0,
        Automatic = 1,
        Spring = 2,
        Adjustable = 3,
    }

    /// <summary>
    /// No panel in this stub has a style, so every panel shows plain text. In the suite, a panel's
    /// style makes it show the date, the time, key states, a progress bar, a button or a hosted
    /// control.
    /// </summary>
    public enum PanelStyle
    {
        Text = 0,
        AutoStatusText = 1,
        Button = 2,
        Date = 3,
        Time = 4,
        KeyState = 5,
        Progress = 6,
        ControlContainer = 7,
    }

    /// <summary>One panel of a status bar, shown as a status label.</summary>
    public class UltraStatusPanel
    {
        private readonly ToolStripStatusLabel label = new ToolStripStatusLabel();
        private PanelSizingMode sizingMode;
        private int width = 100;

        public UltraStatusPanel()
        {
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.BorderSides = ToolStripStatusLabelBorderSides.All;
            label.BorderStyle = Border3DStyle.SunkenOuter;
            label.AutoSize = false;
            label.Width = width;
        }

        public string Key
        {
            get { return label.Name; }
            set { label.Name = value; }
        }

        public string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                if (sizingMode != PanelSizingMode.Spring) label.Width = value;
            }
        }

        public PanelSizingMode SizingMode
        {
            get { return sizingMode; }
            set
            {
                sizingMode = value;
                label.Spring = value == PanelSizingMode.Spring;
                label.AutoSize = value == PanelSizingMode.Automatic;
                // Adjustable is handled like Fixed here: the label stays at the stored width. In
                // the suite, the user can resize an adjustable panel by dragging its edge.
                if (value != PanelSizingMode.Spring && value != PanelSizingMode.Automatic) label.Width = width;
            }
        }

        public bool Visible
        {
            get { return label.Available; }
            set { label.Available = value; }
        }

        /// <summary>The status label showing this panel.</summary>
        public ToolStripStatusLabel Label
        {
            get { return label; }
        }
    }

    /// <summary>The panels of a status bar. Keys ignore case.</summary>
    public class StatusPanelsCollection : IEnumerable<UltraStatusPanel>, IEnumerable
    {
        private readonly List<UltraStatusPanel> panels = new List<UltraStatusPanel>();
        private readonly UltraStatusBar owner;

        internal StatusPanelsCollection(UltraStatusBar owner)
        {
            this.owner = owner;
        }

        public UltraStatusPanel this[int index]
        {
            get { return panels[index]; }
        }

        public UltraStatusPanel this[string key]
        {
            get
            {
                foreach (UltraStatusPanel p in panels)
                {
                    if (string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)) return p;
                }
                throw new ArgumentException("No status panel with key '" + key + "'.", "key");
            }
        }

        public int Add(UltraStatusPanel panel)
        {
            panels.Add(panel);
            owner.Items.Add(panel.Label);
            return panels.Count - 1;
        }

        public void AddRange(UltraStatusPanel[] range)
        {
            foreach (UltraStatusPanel p in range) Add(p);
        }

        public IEnumerator<UltraStatusPanel> GetEnumerator()
        {
            return panels.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return panels.GetEnumerator();
        }
    }

    /// <summary>A status bar whose panels are keyed.</summary>
    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        private readonly StatusPanelsCollection panels;

        public UltraStatusBar()
        {
            panels = new StatusPanelsCollection(this);
            SizingGrip = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StatusPanelsCollection Panels
        {
            get { return panels; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
