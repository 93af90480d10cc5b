// Stand-in for the Infragistics WinForms suite (Infragistics.Win.EmbeddableEditorBase, CheckEditor), written from this program's callers only.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// The editor behind a control or a grid cell. While it edits, its text box (if any) is
    /// attached with <see cref="Attach"/>; the selection members then read and move that text
    /// box's selection. Without one it reports no edit mode and no selectable text.
    /// </summary>
    public class EmbeddableEditorBase
    {
        private TextBoxBase textBox;
        private bool inEditMode;

        /// <summary>Ties the editor to the text box it edits with (null detaches it).</summary>
        public void Attach(TextBoxBase editBox)
        {
            textBox = editBox;
        }

        public bool IsInEditMode
        {
            get { return inEditMode || (textBox != null && textBox.Focused); }
            set { inEditMode = value; }
        }

        public virtual bool SupportsSelectableText
        {
            get { return textBox != null; }
        }

        public string CurrentEditText
        {
            get { return textBox == null ? string.Empty : textBox.Text; }
        }

        public int TextLength
        {
            get { return textBox == null ? 0 : textBox.TextLength; }
        }

        public int SelectionStart
        {
            get { return textBox == null ? 0 : textBox.SelectionStart; }
            set { if (textBox != null) textBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return textBox == null ? 0 : textBox.SelectionLength; }
            set { if (textBox != null) textBox.SelectionLength = value; }
        }
    }

    /// <summary>A check box editor for grid cells.</summary>
    public class CheckEditor : EmbeddableEditorBase
    {
        public CheckEditor()
        {
            CheckAlign = ContentAlignment.MiddleCenter;
        }

        public ContentAlignment CheckAlign { get; set; }

        public override bool SupportsSelectableText
        {
            get { return false; }
        }
    }
}
