// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinTabbedMdi), written from this program's callers only.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    /// <summary>Shows MDI children as tabs in the real suite; here the MDI parent keeps its ordinary child windows.</summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form mdiParent;

        public UltraTabbedMdiManager()
        {
        }

        public UltraTabbedMdiManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                mdiParent = value;
                if (value != null && !value.IsMdiContainer) value.IsMdiContainer = true;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
