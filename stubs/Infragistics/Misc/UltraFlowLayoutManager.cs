// Stand-in for the Infragistics WinForms suite (Infragistics.Win.Misc.UltraFlowLayoutManager), written from this program's callers only.
using System.ComponentModel;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// The flow layout settings of a container; the program names no container for it, so it
    /// moves nothing.
    /// </summary>
    public class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        public UltraFlowLayoutManager()
        {
        }

        public UltraFlowLayoutManager(IContainer components) : this()
        {
            if (components != null) components.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
