// Stand-in for the Infragistics WinForms suite (Infragistics.Win.UltraWinCalcManager), written from this program's callers only.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinCalcManager
{
    /// <summary>The formula calculation component; no formulas are used, so it only holds its container.</summary>
    public class UltraCalcManager : Component, ISupportInitialize
    {
        public UltraCalcManager()
        {
        }

        public UltraCalcManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public ContainerControl ContainingControl { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
