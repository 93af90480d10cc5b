// Stand-in for the Infragistics WinForms suite (Infragistics.Win.AppStyling(.Runtime)), written from this program's callers only.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
    /// <summary>Marks the namespace (the program only names it in a using directive).</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    /// <summary>Whether styling applies to a standard control.</summary>
    public class InboxControlStyleSettings
    {
        /// <summary>Hot tracking is not shown here: nothing reads the setting.</summary>
        public InboxControlStyleSettings(DefaultableBoolean hotTrackingEnabled)
        {
        }
    }

    /// <summary>Keeps per-control styling settings for standard WinForms controls.</summary>
    public class InboxControlStyler : Component, ISupportInitialize, IExtenderProvider
    {
        private readonly Dictionary<Control, InboxControlStyleSettings> settings = new Dictionary<Control, InboxControlStyleSettings>();

        public InboxControlStyler()
        {
        }

        public InboxControlStyler(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public void SetStyleSettings(Control control, InboxControlStyleSettings value)
        {
            if (control == null) return;
            settings[control] = value;
        }

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Loads application style libraries; this stand-in keeps the name only.</summary>
    public class AppStylistRuntime : Component, ISupportInitialize
    {
        public AppStylistRuntime()
        {
        }

        public AppStylistRuntime(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
