/*
 * Edits a POS task pad record: its name, a layout chosen from a table of layout IDs, and a list of
 * per-button settings kept in BO.current.buttonControlList. The layout ID picks a grid builder
 * (Layout2 for plain grids, Layout3 and Layout4 for grids with spanning cells). The builder fills
 * tblPanel with preview buttons whose Tag is their index and paints each one from the list entry
 * with the same buttonindex. Clicking a preview button makes it current through currentbutton and
 * currentButtonDetail, and the editor handlers write caption, command, colors and image to both
 * the preview and that detail. A detail joins the list when the name field loses focus or in
 * ReadProperties during SaveRecord, which then confirms, validates and saves; InitRecord must run
 * first to set checkAction, load or initialise BO.current and build the grid.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using MELDADEX.RMSPOP.Forms.Base;
using System.Collections.Generic;
using Infragistics.Win.Misc;
using Infragistics.Win;
using MELDADEX.RMSPOP.Common;
using MELDADEX.APP.Common;
using System.Drawing;
using GlobalRMS = MELDADEX.RMSPOP.DB.GlobalRMS;
using Resources = MELDADEX.APP.Resources;
using System.IO;
using System.Drawing.Imaging;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// Card form for one task pad; the overridden hooks below supply its record ID, rights key,
    /// initialisation, navigation and save behaviour.
    /// </summary>
    public class frmPOSTaskPadCard : frmBaseCard
    {
        #region Designer
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblLayout;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbButtonType;
        private Infragistics.Win.Misc.UltraLabel lblImageAlign;
        private Infragistics.Win.Misc.UltraLabel lblImage;
        private Infragistics.Win.Misc.UltraLabel lblFontColor;
        private Infragistics.Win.Misc.UltraLabel lblCaption;
        private Infragistics.Win.Misc.UltraLabel lblButtonColor;
        private Infragistics.Win.Misc.UltraLabel lblNameID;
        private Infragistics.Win.Misc.UltraLabel lblButtonType;
        /// <summary>
        /// Bound to the layout table by FillTaskPadLayOut; its value is a layout ID that
        /// CmbLayout_ValueChanged and SetTaskPadDetails map to a grid shape.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLayout;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbImageAlign;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtImage;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFontColor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCaption;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtButtonColor;
        /// <summary>
        /// Holds either a free-text command or a looked-up task pad name, depending on the selected
        /// button type.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNameID;
        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        /// <summary>
        /// Preview grid that the Layout methods clear and refill with one UltraButton per button
        /// slot.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblPanel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblSetting;
        private Infragistics.Win.Misc.UltraLabel lblPreview;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Properites
        /// <summary>
        /// Stored in ButtonControls.type as a short; elsewhere the form treats type 0 (Unassigned)
        /// as a button with no settings.
        /// </summary>
        public enum LayoutButtonType
        {
            Unassigned = 0,
            Command = 11,
            TaskPad = 12
        }

        /// <summary>
        /// Cast to and from ButtonControls.imagealignment when a detail is shown in the editors.
        /// </summary>
        public enum ImageAlignment
        {
            Left_Top = 0,
            Left_Middle = 1,
            Left_Bottom = 2,
            Right_Top = 3,
            Right_Middle = 4,
            Right_Bottom = 5,
            Center_Top = 6,
            Center_Middle = 7,
            Center_Bottom = 8,
            Picture_left_of_caption = 9,
            Picture_right_of_caption = 10,
            Picture_top_of_caption = 11,
            Picture_bottom_of_caption = 12
        }
        #endregion

        #region Members
        /// <summary>
        /// Business object whose current record holds the name, layout ID and button list that
        /// every editor handler reads or writes.
        /// </summary>
        private POSTaskPad BO;
        /// <summary>
        /// Set in InitRecord; selects the Add or Edit branch in NewButton_Click and SaveRecord.
        /// </summary>
        private MELDADEX.RMSPOP.Forms.Base.CardFormAction checkAction;
        /// <summary>
        /// Filled only after a successful save and exposed through ParentRecordID.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Default colors are Win32 color integers kept as strings, the same form
        /// ColorTranslator.ToWin32 produces in the color pickers and FromWin32 reads back.
        /// </summary>
        private const string DEFAULT_BUTTON_BACK_COLOR = "-2147483633";
        private const string DEFAULT_BUTTON_FONT_COLOR = "-2147483640";
        /// <summary>
        /// Number of slots in the grid last built; a Layout method compares it with the new grid's
        /// size to decide whether to warn. Zero never triggers the warning.
        /// </summary>
        private int LastButtonNumber;
        /// <summary>
        /// These are the settings of the selected preview button. They may be the stored list
        /// entry itself.
        /// </summary>
        private ButtonControls currentButtonDetail = null;
        /// <summary>
        /// Preview button being edited; its Tag is the index that links it to a buttonControlList
        /// entry.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton currentbutton = null;
        #endregion

        #region Constructor

        public frmPOSTaskPadCard()
        {
            InitializeComponent();
            BO = new POSTaskPad();
            // The layout list is bound and the default chosen before ValueChanged is subscribed,
            // so setting the default does not build a grid or show a prompt.
            FillTaskPadLayOut();
            cmbLayout.Value = 2;//default select 10buttons
            // Fills the type choices before the type handler is attached, so the initial
            // Unassigned selection runs no handler.
            FillButtonType();

            //subscribe events here.
            cmbLayout.ValueChanged += CmbLayout_ValueChanged;
            txtNameID.EditorButtonClick += TxtNameID_EditorButtonClick;
            txtNameID.ValueChanged += TxtNameID_ValueChanged;
            txtButtonColor.EditorButtonClick += TxtButtonColor_EditorButtonClick;
            txtFontColor.EditorButtonClick += TxtFontColor_EditorButtonClick;
            txtCaption.ValueChanged += TxtCaption_ValueChanged;
            txtImage.EditorButtonClick += TxtImage_EditorButtonClick;
            cmbButtonType.ValueChanged += CmbButtonType_ValueChanged;
            cmbImageAlign.ValueChanged += CmbImageAlign_ValueChanged;
            // Leaving the command field is one of the two points where a new button detail joins
            // the list; ReadProperties is the other.
            this.txtNameID.Leave += TxtNameID_Leave;
            //assign text to label here.
            AssignLabel();
        }

        #endregion

        // To save prev ComboEditor Selection
        private int prevLayoutIndex = 0;

        /// <summary>
        /// Adds the current detail to the list when no entry has its index yet, its type is not
        /// Unassigned and it has a command. A detail already in the list at that index is not added
        /// again.
        /// </summary>
        private void TxtNameID_Leave(object sender, EventArgs e)
        {

            if (!BO.current.buttonControlList.Exists(x => x.buttonindex == Convert.ToInt32(currentButtonDetail.buttonindex))
                        && currentButtonDetail.type != 0 && !string.IsNullOrEmpty(currentButtonDetail.Command))
            {
                BO.current.AddButtonProperties(currentButtonDetail);
            }
        }

        /// <summary>
        /// Item values are LayoutButtonType values, so the handlers can cast cmbButtonType.Value
        /// straight back to the enum.
        /// </summary>
        private void FillButtonType()
        {
            cmbButtonType.Items.Clear();
            cmbButtonType.Items.Add(new Infragistics.Win.ValueListItem(LayoutButtonType.Unassigned, Resources.AppResource.LBL_UNASSIGNED));
            cmbButtonType.Items.Add(new Infragistics.Win.ValueListItem(LayoutButtonType.Command, Resources.AppResource.LBL_COMMAND));
            cmbButtonType.Items.Add(new Infragistics.Win.ValueListItem(LayoutButtonType.TaskPad, Resources.AppResource.LBL_TASKPAD));
            cmbButtonType.Value = LayoutButtonType.Unassigned;
        }


        #region Public Properties
        /// <summary>
        /// Exposes the business object so callers can read the record being edited.
        /// </summary>
        public POSTaskPad CBO
        {
            get
            {
                return BO;
            }
        }

        /// <summary>
        /// Returns the ID captured after the last successful save, and 0 before any save.
        /// </summary>
        public override int ParentRecordID
        {
            get
            {
                return _RecordID;
            }
        }

        /// <summary>
        /// Reads the live ID of the loaded record, which SaveRecord may reset to 0 in Add mode.
        /// </summary>
        public override int RecordID
        {
            get
            {
                return BO.current.ID;
            }
        }

        protected override string GetManagerRightKey
        {
            get
            {
                // Rights key that the base form checks for this card.
                return ManagerRights.Setup.Hardware.POSTASKPAD;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Re-applies the shape-based image placement to the current preview button; the placement
        /// comes from changeButtonAlignment, not from the chosen enum value.
        /// </summary>
        private void CmbImageAlign_ValueChanged(object sender, EventArgs e)
        {
            if (currentButtonDetail != null)
            {
                changeButtonAlignment(currentbutton);
            }
        }

        /// <summary>
        /// Runs after each grid build, once the buttons have their docked sizes;
        /// changeButtonAlignment then sets each button's final image size and alignment.
        /// </summary>
        private void resizeImage()
        {
            foreach (Control c in tblPanel.Controls)
            {
                if (c is UltraButton)
                    ((UltraButton)c).ImageSize = new Size(c.Width / 4, c.Height);
                changeButtonAlignment((UltraButton)c);
            }
        }

        #region Image
        /// <summary>
        /// Picks the image placement from the button's shape with integer division. For a 331x38
        /// button, 331/38 is 8, which is more than 2, so the image is 82x38 on the left middle. For
        /// a 165x77 button, 165/77 is 2, so the image is 41x38 at the top center.
        /// </summary>
        private void changeButtonAlignment(UltraButton currentbutton)
        {
            if ((currentbutton.Width / currentbutton.Height) > 2)
            {
                currentbutton.ImageSize = new Size(currentbutton.Width / 4, currentbutton.Height);
                currentbutton.Appearance.ImageHAlign = HAlign.Left;
                currentbutton.Appearance.ImageVAlign = VAlign.Middle;
            }
            else
            {
                currentbutton.ImageSize = new Size(currentbutton.Width / 4, currentbutton.Height / 2);
                currentbutton.Appearance.ImageHAlign = HAlign.Center;
                currentbutton.Appearance.ImageVAlign = VAlign.Top;
            }
        }
        #endregion
        /// <summary>
        /// Mirrors the caption editor into the preview and into the current detail.
        /// </summary>
        private void TxtCaption_ValueChanged(object sender, EventArgs e)
        {
            if (currentButtonDetail != null)
            {
                String buttonCaption = txtCaption.Text;
                // Doubles each ampersand so the preview shows "A&B" literally instead of treating
                // & as a mnemonic marker.
                if (buttonCaption.Contains('&'))
                    buttonCaption = buttonCaption.Replace("&", "&&");
                currentbutton.Text = buttonCaption;
                // The stored caption keeps single ampersands; AssignPropertiesToButton doubles
                // them again when the grid is rebuilt.
                currentButtonDetail.captioncustom = txtCaption.Text;
            }
        }

        /// <summary>
        /// Keeps the detail's Command in step with the text field. Programmatic changes to the text
        /// also land here unless AssignPropertiesToControl has detached the handler.
        /// </summary>
        private void TxtNameID_ValueChanged(object sender, EventArgs e)
        {
            if (currentButtonDetail != null)
            {
                currentButtonDetail.Command = txtNameID.Text;
            }
        }

        /// <summary>
        /// The editor button keys match those created in InitializeComponent: "lookUp" picks a
        /// picture and "Delete" removes it.
        /// </summary>
        private void TxtImage_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookUp":
                    OpenFileDialog openfile1 = new OpenFileDialog();
                    openfile1.Title = Resources.AppResource.LBL_SELECT_PIC;
                    openfile1.Filter = "Pictures(*.BMP;*.JPG;*.GIF;*.ICO;*.PNG)|*.BMP;*.JPG;*.GIF;*.ICO;*.PNG";
                    if (openfile1.ShowDialog() == DialogResult.OK)
                    {
                        if (currentButtonDetail != null)
                        {
                            // Only the file name is shown; the picture itself lives in the detail
                            // as bytes.
                            txtImage.Text = openfile1.SafeFileName;
                            // The preview loads the full-size file, while the stored copy on the
                            // next line is a reduced JPEG.
                            currentbutton.Appearance.Image = Image.FromFile(openfile1.FileName);
                            changeButtonAlignment(currentbutton);
                            currentbutton.SupportThemes = false;
                            currentButtonDetail.image = LoadUploadedImage(openfile1.FileName);
                        }
                    }
                    break;
                // Clears the image from the preview, the detail and the field together so the
                // three stay consistent.
                case "Delete":
                    currentbutton.Appearance.Image = null;
                    currentButtonDetail.image = null;
                    txtImage.Text = string.Empty;
                    break;
            }
        }

        #region resizeImage
        /// <summary>
        /// Returns JPEG bytes of a thumbnail, or null when the file does not exist. Each side is
        /// capped at 256 independently, so the aspect ratio is not kept: 1024x512 becomes 256x256
        /// and 100x400 becomes 100x256.
        /// </summary>
        private byte[] LoadUploadedImage(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
                return null;

            try
            {
                using (System.Drawing.Image fullsizeImage = System.Drawing.Image.FromFile(fileName))
                {
                    System.Drawing.Size newSize = new System.Drawing.Size(256, 256);
                    // GetThumbnailImage takes an abort callback and callback data; null and a zero
                    // IntPtr supply neither.
                    using (System.Drawing.Image newImage = fullsizeImage.GetThumbnailImage(Math.Min(newSize.Width, fullsizeImage.Width),
                        Math.Min(newSize.Height, fullsizeImage.Height), null, new System.IntPtr()))
                    {
                        using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
                        {
                            // Re-encoding as JPEG gives byteArrayToImage a format that
                            // ImageConverter can read back.
                            newImage.Save(memStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                            return memStream.ToArray();
                        }
                    }
                }
            }
            finally
            {
                // A collection is forced after each load, whether it succeeded or threw, to
                // release the decoded bitmaps.
                System.GC.Collect();
            }
        }
        #endregion

        /// <summary>
        /// Applies a picked font color to the field swatch, the preview button and the detail, but
        /// only when a button is selected.
        /// </summary>
        private void TxtFontColor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookUp":
                    ColorDialog cs = new ColorDialog();
                    DialogResult dr = cs.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        if (currentButtonDetail != null)
                        {
                            txtFontColor.Appearance.BackColor = cs.Color;
                            currentbutton.Appearance.ForeColor = cs.Color;
                            // OS themes would otherwise override the custom appearance colors.
                            currentbutton.UseOsThemes = DefaultableBoolean.False;
                            // Stored as a Win32 integer string. Pure red (255,0,0) becomes "255"
                            // and pure blue becomes "16711680", because ToWin32 packs the color as
                            // blue-green-red without alpha.
                            currentButtonDetail.fontcolor = (ColorTranslator.ToWin32(cs.Color)).ToString();
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Same flow as the font color picker, writing the back color instead.
        /// </summary>
        private void TxtButtonColor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookUp":
                    ColorDialog cs = new ColorDialog();
                    DialogResult dr = cs.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        if (currentButtonDetail != null)
                        {
                            txtButtonColor.Appearance.BackColor = cs.Color;
                            currentbutton.Appearance.BackColor = cs.Color;
                            currentbutton.UseOsThemes = DefaultableBoolean.False;
                            // Moves focus to the caption, so the command field's Leave handler can
                            // run for a newly configured detail.
                            txtCaption.Focus();
                            currentButtonDetail.color = (ColorTranslator.ToWin32(cs.Color)).ToString();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets the editors for the new type and stamps the preview button's index and the type
        /// onto the current detail.
        /// </summary>
        private void CmbButtonType_ValueChanged(object sender, EventArgs e)
        {
            if (currentButtonDetail != null)
            {

                if ((LayoutButtonType)cmbButtonType.Value == LayoutButtonType.Unassigned)
                {
                    // EnableControl reads the new type value to decide the command field's mode
                    // and label, so it must run after the value has changed.
                    EnableControl(false);
                    // Clearing the text fields raises their ValueChanged handlers, which empty the
                    // detail's Command and caption and blank the preview text.
                    EmptyControl();
                }
                else
                {
                    EnableControl(true);
                    EmptyControl();
                    // Each newly assigned button starts with this alignment.
                    cmbImageAlign.Value = ImageAlignment.Center_Top;
                }
                if ((LayoutButtonType)cmbButtonType.Value == LayoutButtonType.Command)
                {
                    // A Command button with no caption receives a default caption; setting
                    // txtCaption also updates the detail through TxtCaption_ValueChanged.
                    if (String.IsNullOrEmpty(this.txtCaption.Text))
                    {
                        this.txtCaption.Text = Resources.AppResource.REPORT_GRP_CUSTOM;
                        this.currentbutton.Text = Resources.AppResource.REPORT_GRP_CUSTOM;
                    }
                }
                // The detail's index always comes from the preview button's Tag, so a fresh detail
                // gets linked to its slot here.
                currentButtonDetail.buttonindex = Convert.ToInt16(currentbutton.Tag);
                currentButtonDetail.type = Convert.ToInt16((LayoutButtonType)cmbButtonType.Value);
                // When an existing entry's slot is turned back to Unassigned, every stored setting
                // and the preview look are cleared. The detail may be the list entry itself, so
                // this changes the stored entry directly.
                if (BO.current.buttonControlList.Exists(x => x.buttonindex == Convert.ToInt32(currentbutton.Tag)) && currentButtonDetail.type == 0)
                {
                    currentButtonDetail.color = null;
                    currentButtonDetail.fontcolor = null;
                    currentButtonDetail.captioncustom = string.Empty;
                    currentButtonDetail.image = null;
                    currentButtonDetail.Command = string.Empty;
                    currentbutton.Text = "";
                    currentbutton.Appearance.BackColor = Color.Empty;
                    currentbutton.Appearance.ForeColor = Color.Empty;
                    currentbutton.Appearance.Image = "";
                    currentbutton.Appearance.ImageHAlign = HAlign.Default;
                }
            }
        }

        /// <summary>
        /// Only TaskPad-type buttons use the lookup; for other types the click does nothing.
        /// </summary>
        private void TxtNameID_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "lookUp":
                    {
                        {
                            if ((LayoutButtonType)cmbButtonType.Value == LayoutButtonType.TaskPad)
                            {
                                recLookup lkup = new recLookup();
                                // Opens the task pad lookup; the selected record's ID and name
                                // come back in lkup.
                                if (GlobalRMS.Lookup.POSTaskPad(lkup, System.DateTime.Now, ""))
                                {
                                    txtNameID.Text = Convert.ToString(lkup.Name);
                                    currentbutton.Text = lkup.Name;
                                    txtCaption.Text = lkup.Name;
                                    // A TaskPad button stores the target task pad's ID as text in
                                    // Command and keeps its name separately for display.
                                    currentButtonDetail.Command = Convert.ToString(lkup.ID);
                                    currentButtonDetail.TaskPadName = lkup.Name;
                                }
                            }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Rebuilds the preview for the chosen layout ID. A false result means the user declined to
        /// shrink the grid, so the previous selection is restored and no further state is changed.
        /// </summary>
        private void CmbLayout_ValueChanged(object sender, EventArgs e)
        {
            // The type selector stays disabled until a preview button is clicked, because no
            // button is current in the rebuilt grid.
            cmbButtonType.Enabled = false;

            // These codes use the same mapping as SetTaskPadDetails. Each branch restores the
            // previous selection if the user declines the smaller grid.
            if (Convert.ToInt16(cmbLayout.Value) == 2)
            {

                // Layout ID 2 is one column of ten rows; the Layout2 arguments are columns first,
                // then rows.
                bool validLayout = Layout2(1, 10, BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            else if (Convert.ToInt16(cmbLayout.Value) == 3)
            {
                bool validLayout = Layout2(2, 5, BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            else if (Convert.ToInt16(cmbLayout.Value) == 4)
            {
                bool validLayout = Layout2(2, 8, BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            else if (Convert.ToInt16(cmbLayout.Value) == 5)
            {
                bool validLayout = Layout2(2, 10, BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            else if (Convert.ToInt16(cmbLayout.Value) == 6)
            {
                bool validLayout = Layout2(3, 5, BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            else if (Convert.ToInt16(cmbLayout.Value) == 7)
            {
                bool validLayout = Layout2(4, 8, BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            else if (Convert.ToInt16(cmbLayout.Value) == 8)
            {
                bool validLayout = Layout2(4, 10, BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            else if (Convert.ToInt16(cmbLayout.Value) == 9)
            {
                // Layout ID 9 uses the fixed spanning grid of Layout3.
                bool validLayout = Layout3(BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            else if (Convert.ToInt16(cmbLayout.Value) == 10)
            {
                // Layout ID 10 uses the fixed spanning grid of Layout4.
                bool validLayout = Layout4(BO.current.buttonControlList);
                if (!validLayout)
                {
                    cmbLayout.SelectedIndex = prevLayoutIndex;
                    return;
                }
            }
            // Recorded only after a successful build, so a declined change rolls back to the last
            // grid actually shown.
            prevLayoutIndex = Convert.ToInt16(cmbLayout.SelectedIndex);
            // With no stored buttons, the editors are disabled and the type is reset to
            // Unassigned.
            if (BO.current.buttonControlList.Count <= 0)
            {
                EnableControl(false);
                cmbButtonType.Value = LayoutButtonType.Unassigned;
            }
        }
        /// <summary>
        /// Paints a new preview button from the list entry whose buttonindex equals the button's
        /// tag. A slot with no entry keeps the default look, and entries whose index is beyond the
        /// grid are kept but not shown.
        /// </summary>
        private void AssignPropertiesToButton(int i, UltraButton newButton)
        {
            foreach (ButtonControls b in BO.current.buttonControlList)
            {
                if (i == b.buttonindex)
                {
                    if (!string.IsNullOrEmpty(b.color))
                        newButton.Appearance.BackColor = (ColorTranslator.FromWin32(Convert.ToInt32(b.color)));
                    // Captions are escaped the same way as in TxtCaption_ValueChanged so
                    // ampersands show literally.
                    newButton.Text = b.captioncustom.Replace("&", "&&");
                    if (!string.IsNullOrEmpty(b.fontcolor))
                        newButton.Appearance.ForeColor = (ColorTranslator.FromWin32(Convert.ToInt32(b.fontcolor)));
                    // Convert.ToString of a byte array yields its type name, so this test passes
                    // whenever image is non-null.
                    if (!string.IsNullOrEmpty(Convert.ToString(b.image)))
                    {
                        newButton.Appearance.Image = byteArrayToImage(b.image);
                    }
                    changeButtonAlignment(newButton);
                    newButton.UseOsThemes = DefaultableBoolean.False;
                }
            }
        }

        /// <summary>
        /// Turns the stored JPEG bytes from LoadUploadedImage back into a Bitmap.
        /// </summary>
        public System.Drawing.Image byteArrayToImage(byte[] bytesArr)
        {
            return (Bitmap)new ImageConverter().ConvertFrom(bytesArr);
        }
        /// <summary>
        /// Builds a plain grid of noCol x noRow buttons tagged 0 upward row by row. For Layout2(2,
        /// 5), tags run 0 to 9, and the button at row 3, column 1 gets tag 7. It returns false only
        /// when the user declines to shrink below the previous grid's size.
        /// </summary>
        private bool Layout2(int noCol, int noRow, List<ButtonControls> buttonControlList = null)
        {
            // Warns only when the new grid has fewer slots than the last one; for example, going
            // from 2x10 (20) to 2x5 (10) asks, while going the other way does not.
            if (LastButtonNumber > (noCol * noRow))
                if (MessageBox.Show(Resources.AppResource.MSG_FEWBUTTONLAYOUT, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return false;
            LastButtonNumber = noCol * noRow;
            // The panel is hidden while controls are replaced to avoid repainting each added
            // button.
            tblPanel.Visible = false;
            tblPanel.Controls.Clear();

            tblPanel.RowCount = noRow;
            tblPanel.ColumnCount = noCol;

            int counterTag = 0;
            for (int row = 0; row < noRow; row++)
            {
                tblPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
                for (int col = 0; col < noCol; col++)
                {
                    UltraButton newbutton = new UltraButton();
                    // The tag is the slot index that links this button to a buttonControlList
                    // entry and becomes a detail's buttonindex.
                    newbutton.Tag = counterTag;
                    newbutton.Name = "button" + counterTag;
                    tblPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                    newbutton.Click += new System.EventHandler(NewButton_Click);
                    newbutton.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
                    newbutton.SupportThemes = false;
                    newbutton.Dock = DockStyle.Fill;
                    tblPanel.Controls.Add(newbutton, col, row);
                    // Stored settings are applied only when a list is given and not empty; a new
                    // record passes null.
                    if (buttonControlList != null && buttonControlList.Count > 0)
                        AssignPropertiesToButton(counterTag, newbutton);
                    counterTag++;
                }
            }
            resizeImage();

            tblPanel.Visible = true;
            return true;
        }

        /// <summary>
        /// Builds a fixed 4x8 grid with spanning cells, tagged 0 upward in creation order. Rows 0-1
        /// hold two double-width buttons each, rows 2-5 hold four single buttons, row 6 holds two
        /// double-width buttons (the one at column 2 also spans rows 6-7), and row 7 holds one
        /// double-width button at column 0. The warning threshold and LastButtonNumber are 16 + 6 =
        /// 22.
        /// </summary>
        private bool Layout3(List<ButtonControls> buttonControlList = null)
        {
            int col3Buttons = 16;
            int row3Buttons = 6;

            if (LastButtonNumber > (col3Buttons + row3Buttons))
                if (MessageBox.Show(Resources.AppResource.MSG_FEWBUTTONLAYOUT, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return false;
            LastButtonNumber = col3Buttons + row3Buttons;

            tblPanel.Visible = false;
            tblPanel.Controls.Clear();

            tblPanel.RowCount = 8;
            tblPanel.ColumnCount = 4;
            int counterTag = 0;

            for (int row = 0; row < 8; row++)
            {
                tblPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
                for (int col = 0; col < 4; col++)
                {
                    // Skipped cells are the ones covered by a neighbour's column or row span set
                    // below.
                    if (row < 2 && (col == 1 || col == 3))
                        continue;
                    if (row == 6 && (col == 1 || col == 3 || col == 4))
                        continue;
                    if (row == 7 && col > 0)
                        continue;

                    UltraButton newbutton = new UltraButton();
                    newbutton.Tag = counterTag;
                    newbutton.Name = "button" + counterTag;
                    tblPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                    newbutton.Click += new System.EventHandler(NewButton_Click);
                    newbutton.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
                    newbutton.SupportThemes = false;
                    newbutton.Dock = DockStyle.Fill;
                    tblPanel.Controls.Add(newbutton, col, row);
                    // Spans are set after the control is added because SetColumnSpan and
                    // SetRowSpan apply to a control already in the panel.
                    if (row < 2 && (col == 0 || col == 2))
                        tblPanel.SetColumnSpan(newbutton, 2);
                    else if (row == 6 && col == 0)
                        tblPanel.SetColumnSpan(newbutton, 2);
                    else if (row == 7 && col == 0)
                        tblPanel.SetColumnSpan(newbutton, 2);
                    else if (row == 6 && col == 2)
                    {
                        tblPanel.SetColumnSpan(newbutton, 2);
                        tblPanel.SetRowSpan(newbutton, 2);
                    }
                    if (buttonControlList != null && buttonControlList.Count > 0)
                        AssignPropertiesToButton(counterTag, newbutton);

                    counterTag++;
                }
            }
            this.resizeImage();
            tblPanel.Visible = true;
            return true;
        }

        /// <summary>
        /// Builds a fixed 5x8 grid: rows 0 and 7 have five single buttons, and rows 1-6 have a
        /// single button at column 0 plus double-width buttons at columns 1 and 3. That makes 5 +
        /// 18 + 5 = 28 buttons tagged 0-27, matching the 12 + 16 = 28 used as the threshold.
        /// </summary>
        private bool Layout4(List<ButtonControls> buttonControlList = null)
        {
            int col4Buttons = 12;
            int row4Buttons = 16;

            if (LastButtonNumber > (col4Buttons + row4Buttons))
                if (MessageBox.Show(Resources.AppResource.MSG_FEWBUTTONLAYOUT, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return false;
            LastButtonNumber = row4Buttons + col4Buttons;

            tblPanel.Visible = false;
            tblPanel.Controls.Clear();
            tblPanel.RowCount = 8;
            tblPanel.ColumnCount = 5;

            int counterTag = 0;

            for (int row = 0; row < 8; row++)
            {
                tblPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
                for (int col = 0; col < 5; col++)
                {
                    // In rows 1-6 the cells at columns 2 and 4 are covered by the double-width
                    // buttons to their left.
                    if (row > 0 && (col == 2 || col == 4) && (row < 7 && (col == 2 || col == 4)))
                        continue;

                    UltraButton newbutton = new UltraButton();
                    newbutton.Tag = counterTag;
                    newbutton.Name = "button" + counterTag;
                    tblPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                    newbutton.Click += new System.EventHandler(NewButton_Click);
                    newbutton.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
                    newbutton.SupportThemes = false;
                    newbutton.Dock = DockStyle.Fill;
                    tblPanel.Controls.Add(newbutton, col, row);

                    // Spans are set after the control is added because SetColumnSpan applies to a
                    // control already in the panel.
                    if (row > 0 && (col == 1 || col == 3) && (row < 7))
                        tblPanel.SetColumnSpan(newbutton, 2);
                    if (buttonControlList != null && buttonControlList.Count > 0)
                        AssignPropertiesToButton(counterTag, newbutton);

                    counterTag++;

                }

            }

            this.resizeImage();
            tblPanel.Visible = true;
            return true;
        }
        /// <summary>
        /// Set property accordingly when the button on the screen is clicked.
        /// </summary>
        private void NewButton_Click(object sender, EventArgs e)
        {
            // Makes the clicked preview button current. The outgoing detail is validated first; if
            // ButtonValidation throws, the error is shown and the selection does not change.
            this.cmbButtonType.Enabled = true;
            try
            {
                // Unassigned details are not validated, so leaving an empty slot never raises an
                // error.
                if (currentButtonDetail != null && currentButtonDetail.type != 0)
                    BO.current.ButtonValidation(currentButtonDetail, lblNameID.Text);
                // Add mode: a fresh detail with default colors is created, but an existing entry
                // for the slot takes over through addCurrentButtonToGroup and the method returns
                // there.
                if (checkAction == CardFormAction.Add)
                {
                    currentbutton = sender as UltraButton;
                    currentButtonDetail = new ButtonControls();
                    currentButtonDetail.color = DEFAULT_BUTTON_BACK_COLOR;
                    currentButtonDetail.fontcolor = DEFAULT_BUTTON_FONT_COLOR;
                    if (currentButtonDetail != null)
                        if (!addCurrentButtonToGroup(sender))
                            return;
                    this.cmbButtonType.Enabled = true;
                    // Setting index 0 selects Unassigned; when this changes the value,
                    // CmbButtonType_ValueChanged stamps the slot index and type onto the fresh
                    // detail.
                    cmbButtonType.SelectedIndex = 0;
                    EnableControl(false);
                    EmptyControl();
                }
                else
                {
                    // Edit mode: the default detail is replaced by the stored entry when one
                    // exists for this slot, so later edits change the list entry in place.
                    currentbutton = sender as UltraButton;
                    currentButtonDetail = new ButtonControls();
                    currentButtonDetail.color = DEFAULT_BUTTON_BACK_COLOR;
                    currentButtonDetail.fontcolor = DEFAULT_BUTTON_FONT_COLOR;
                    if (BO.current.buttonControlList.Exists(x => x.buttonindex == Convert.ToInt32(currentbutton.Tag)))
                    {
                        currentButtonDetail = BO.current.buttonControlList.SingleOrDefault(x => x.buttonindex == Convert.ToInt32(currentbutton.Tag));
                        AssignPropertiesToControl(currentButtonDetail);
                        if ((LayoutButtonType)cmbButtonType.Value == LayoutButtonType.Unassigned)
                            EnableControl(false);
                        else
                            EnableControl(true);
                    }
                    else
                    {
                        // An empty slot gets a blank, disabled editor set; its detail joins the
                        // list later through TxtNameID_Leave or ReadProperties.
                        EnableControl(false);
                        EmptyControl();
                        cmbButtonType.Enabled = true;
                        cmbButtonType.SelectedIndex = 0;
                    }
                }
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns false after loading the existing entry for the clicked button's tag into the
        /// editors and making it current; returns true when the slot has no entry.
        /// </summary>
        private bool addCurrentButtonToGroup(object sender)
        {
            UltraButton cButton = sender as UltraButton;
            foreach (ButtonControls cbutton in BO.current.buttonControlList)
            {
                if (cbutton.buttonindex == Convert.ToInt16(cButton.Tag))
                {
                    EnableControl(true);
                    currentButtonDetail = cbutton;
                    AssignPropertiesToControl(cbutton);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Loads a stored detail into the editors. The type and text handlers are detached while
        /// values are set so that loading neither runs the type reset nor writes back into the
        /// detail.
        /// </summary>
        private void AssignPropertiesToControl(ButtonControls buttonItem)
        {
            this.cmbButtonType.ValueChanged -= new System.EventHandler(CmbButtonType_ValueChanged);
            this.cmbButtonType.Value = buttonItem.type;
            this.cmbButtonType.ValueChanged += new System.EventHandler(CmbButtonType_ValueChanged);
            txtNameID.ValueChanged -= TxtNameID_ValueChanged;
            // Command and Unassigned details use a typed command with the lookup button off; the
            // field stays disabled for Unassigned.
            if (buttonItem.type == (int)LayoutButtonType.Command || buttonItem.type == (int)LayoutButtonType.Unassigned)
            {
                txtNameID.ReadOnly = false;
                txtNameID.ButtonsRight[0].Enabled = false;
                txtNameID.Enabled = (buttonItem.type == 0 ? false : true);
                txtNameID.Text = String.IsNullOrEmpty(buttonItem.Command) ? "" : buttonItem.Command;
            }
            else if (buttonItem.type == (int)LayoutButtonType.TaskPad)
            {
                txtNameID.ReadOnly = true;
                txtNameID.ButtonsRight[0].Enabled = true;
                txtNameID.Enabled = true;
                txtNameID.Text = String.IsNullOrEmpty(buttonItem.TaskPadName) ? "" : buttonItem.TaskPadName;
            }
            txtNameID.ValueChanged += TxtNameID_ValueChanged;
            txtCaption.ValueChanged -= TxtCaption_ValueChanged;
            txtCaption.Text = String.IsNullOrEmpty(buttonItem.captioncustom) ? "" : buttonItem.captioncustom;
            txtCaption.ValueChanged += TxtCaption_ValueChanged;
            // Colors are parsed back from their Win32 integer strings; Convert.ToInt32 of a null
            // string gives 0.
            txtButtonColor.Appearance.BackColor = (ColorTranslator.FromWin32(Convert.ToInt32(buttonItem.color)));
            txtFontColor.Appearance.BackColor = (ColorTranslator.FromWin32(Convert.ToInt32(buttonItem.fontcolor)));
            // The image file name is not stored, so the field is blanked even when the detail has
            // image bytes.
            txtImage.Text = "";
            cmbImageAlign.Value = (ImageAlignment)buttonItem.imagealignment;
        }
        #endregion

        #region Public Methods
        #region FillTaskPadLayOut
        /// <summary>
        /// Binds the layout choices from the business object's layout table, using its ID column as
        /// the value and its Name column as the text.
        /// </summary>
        private void FillTaskPadLayOut()
        {
            DataTable laytab = new DataTable();
            laytab = BO.LoadTaskPadLayout();
            this.cmbLayout.ValueMember = laytab.Columns["ID"].ToString();
            this.cmbLayout.DisplayMember = laytab.Columns["Name"].ToString();
            this.cmbLayout.DataSource = laytab;
        }
        #endregion
        #region EnableControl
        /// <summary>
        /// Sets editor availability from the currently selected button type: Command and Unassigned
        /// follow the flag with a typed command, while TaskPad is always enabled and lookup-only.
        /// The label switches between command and task pad name, and the remaining editors all
        /// follow the flag.
        /// </summary>
        private void EnableControl(bool blnEnb)
        {
            if ((LayoutButtonType)cmbButtonType.Value == LayoutButtonType.Command || (LayoutButtonType)cmbButtonType.Value == LayoutButtonType.Unassigned)
            {
                txtNameID.ReadOnly = false;
                txtNameID.ButtonsRight[0].Enabled = false;
                txtNameID.Enabled = blnEnb;
                lblNameID.Text = Resources.AppResource.LBL_COMMAND + ":";
            }
            else if ((LayoutButtonType)cmbButtonType.Value == LayoutButtonType.TaskPad)
            {
                txtNameID.ReadOnly = true;
                txtNameID.ButtonsRight[0].Enabled = true;
                txtNameID.Enabled = true;
                lblNameID.Text = Resources.AppResource.LBL_TASKPAD_NAME + ":";
            }
            else
            {
                txtNameID.ReadOnly = true;
                txtNameID.Enabled = false;
            }
            txtButtonColor.Enabled = blnEnb;
            txtCaption.Enabled = blnEnb;
            txtFontColor.Enabled = blnEnb;
            txtImage.Enabled = blnEnb;
            cmbImageAlign.Enabled = blnEnb;
        }
        #endregion

        #region EmptyControl
        /// <summary>
        /// Clears the editor fields; because the text changes raise their ValueChanged handlers, a
        /// current detail loses its Command and caption too.
        /// </summary>
        private void EmptyControl()
        {
            txtButtonColor.Appearance.BackColor = Color.Empty;
            txtNameID.Text = string.Empty;
            txtCaption.Text = string.Empty;
            txtFontColor.Appearance.BackColor = Color.Empty;
            txtImage.Text = string.Empty;
        }
        #endregion
        #region ReadProperties
        /// <summary>
        /// Copies the name and layout ID into the record and makes sure a non-Unassigned current
        /// detail is validated and, if not already in the list, added. List membership here is by
        /// reference, and validation errors propagate to SaveRecord as ValidationException.
        /// </summary>
        private void ReadProperties()
        {
            BO.current.TaskPadName = txtName.Text;
            BO.current.Layout = Convert.ToInt16(cmbLayout.Value);
            if (currentButtonDetail != null)
                if (!BO.current.buttonControlList.Contains(currentButtonDetail) && currentButtonDetail.type != 0)
                {
                    BO.current.ButtonValidation(currentButtonDetail, lblNameID.Text);
                    BO.current.AddButtonProperties(currentButtonDetail);
                }
                else if (BO.current.buttonControlList.Contains(currentButtonDetail) && currentButtonDetail.type != 0)
                    BO.current.ButtonValidation(currentButtonDetail, lblNameID.Text);
        }
        #endregion

        #region FormUnloaded
        /// <summary>
        /// Releases the preview buttons, the image bytes and the business object, then forces two
        /// collections around the finalizer queue so dropped images are reclaimed at once.
        /// </summary>
        protected override void FormUnloaded()
        {
            if (BO != null)
            {
                Telerik.Windows.Controls.Map.IListExtensions.RemoveAll(tblPanel.Controls);
                this.tblPanel = null;
                if (BO.current.buttonControlList.Any())
                {
                    foreach (ButtonControls b in BO.current.buttonControlList)
                    {
                        b.image = null;
                    }
                }
                BO.current.buttonControlList = null;
                BO.Clear();
                BO = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }
        #endregion

        #region SaveRecord
        /// <summary>
        /// Returns true only when the user confirms, validation passes and the record is saved; a
        /// declined prompt, failed validation or a caught exception returns false.
        /// </summary>
        protected override bool SaveRecord(int action)
        {
            bool success = false;
            try
            {
                // Properties are read before the confirmation, so a validation error on the
                // current button stops the save without a prompt.
                ReadProperties();
                if (MessageBox.Show(Resources.AppResource.MSG_CHANGES_TO_TAKE_EFFECT, Resources.AppResource.STORE_OPR_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return false;
                // In Add mode a record that was loaded as a template has its ID reset to 0, so
                // saving creates a new record instead of overwriting the source.
                if (checkAction == CardFormAction.Add)
                    if (BO.current.ID != 0)
                        BO.current.ID = 0;

                // Validate data
                if (!BO.current.Validation())
                    this.Activate();
                else
                {
                    // Validation success - save data
                    BO.Save(BO.current);
                    //assign the record ID to parent for further intervention
                    _RecordID = BO.current.ID;

                    // The saved ID is kept in _RecordID so ParentRecordID reports it after the
                    // form closes.
                    return true;
                }
            }
            catch (CancellException)
            {
            }
            catch (MELDADEX.RMSPOP.Common.ValidationException ex)
            {
                GlobalRMS.HandleError(ex.Message.ToString());
            }

            return success;
        }
        #endregion


        #region AssignLabel

        /// <summary>
        /// Sets localised label texts; lblNameID starts as the command label and EnableControl
        /// switches it by type.
        /// </summary>
        private void AssignLabel()
        {
            lblName.Text = Resources.AppResource.FRM_PSW_TXT_NAME + ":";
            lblLayout.Text = Resources.AppResource.FRM_LISTVIEW + ":";
            lblSetting.Text = Resources.AppResource.LBL_SETTING_SELECTEDBUTTON + ":";
            lblPreview.Text = Resources.AppResource.LBL_PREVIEW + ":";
            lblButtonType.Text = Resources.AppResource.LBL_BUTTONTYPE + ":";
            lblNameID.Text = Resources.AppResource.LBL_COMMAND + ":";
            lblButtonColor.Text = Resources.AppResource.LBL_BUTTON_COLOR + ":";
            lblCaption.Text = Resources.AppResource.FORMAT_COL_CAPTION + ":";
            lblFontColor.Text = Resources.AppResource.LBL_FONT_COLOR + ":";
            lblImage.Text = Resources.AppResource.LBL_IMAGE + ":";
            lblImageAlign.Text = Resources.AppResource.LBL_IMAGEALIGN + ":";
        }
        #endregion
        #region Navigate
        /// <summary>
        /// Hands record navigation to the shared navigator with this form as the target.
        /// </summary>
        protected override void Navigate(int action)
        {
            Navigator.Navigate(action, this);
        }

        #endregion

        #region InitForm
        /// <summary>
        /// Shows the form in the taskbar only when it is editable and hides the refresh tool.
        /// </summary>
        protected override bool InitForm(bool readOnly)
        {
            base.InitForm(readOnly);
            this.ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;

            return true;
        }
        #endregion

        #region InitRecord
        /// <summary>
        /// Prepares the form for Add (new or copied from ID) or Edit and returns false when the
        /// record cannot be opened. The order is: refresh the buttons table, record the action,
        /// reset the editors, load or initialise the record, then build the grid through
        /// SetTaskPadDetails.
        /// </summary>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // Edit requests for IDs 0 through 2 are refused here, and the navigation group is
            // shown instead.
            if (ID <= 2 && action == CardFormAction.Edit)
            {
                this.ultraTB.Ribbon.Tabs["HOME"].Groups["Nav"].Visible = true;
                return false;
            }

            BO.UpdateTaskPadButtonsTable();
            checkAction = action;
            EnableControl(false);
            FillButtonType();

            if (action == CardFormAction.Add)
                this.ActiveControl = this.txtName;
            bool success;
            if (action == CardFormAction.Add)
            {
                if (ID == 0)
                {

                    success = BO.InitRec();
                    // Zero means the first grid build does not warn about shrinking.
                    LastButtonNumber = 0;
                    this.Text = Resources.AppResource.LBL_TASKPAD + " : " + Resources.AppResource.TXT_NEW;
                    txtName.Text = Resources.AppResource.LBL_NEW_TASKPAD;
                    cmbButtonType.SelectedIndex = 0;
                    FillTaskPadLayOut();
                    // A new record starts with the one-column, ten-row grid and no stored
                    // settings.
                    Layout2(1, 10, null);
                }
                else
                {
                    // Add with an ID loads an existing record as a template; SetTaskPadDetails
                    // blanks its name and SaveRecord resets its ID.
                    success = BO.Load(ID);
                    this.Text = Resources.AppResource.LBL_TASKPAD + " : " + Resources.AppResource.TXT_NEW;
                }
            }
            else
            {
                success = BO.Load(ID);
                this.Text = Resources.AppResource.LBL_TASKPAD + " : " + BO.current.TaskPadName;
                // The selection from any previously shown record is cleared so NewButton_Click
                // does not validate a stale detail.
                currentbutton = null;
                currentButtonDetail = null;
                LastButtonNumber = 0;
            }
            // check the status
            if (!success)
                return false;
            else
            {
                base.InitRecord(action, ID);
                this.ActiveControl = this.txtName;
                // Builds the preview only after the base initialisation has succeeded.
                SetTaskPadDetails(BO.current);
                return success;
            }
        }

        /// <summary>
        /// Pushes the record's name and layout into the form and builds the matching grid with the
        /// stored button settings. In Add mode it blanks the name of a copied record, or sets the
        /// default name and layout ID 2 for a new one.
        /// </summary>
        private void SetTaskPadDetails(borPOSTaskPad POSTaskPad)
        {
            cmbButtonType.Enabled = false;
            if (Action == CardFormAction.Add)
            {
                if (BO.current.ID != 0)
                {
                    POSTaskPad.TaskPadName = "";
                }
                else
                {
                    POSTaskPad.TaskPadName = Resources.AppResource.LBL_NEW_TASKPAD;
                    POSTaskPad.Layout = 2;
                }
            }
            txtName.Text = POSTaskPad.TaskPadName;
            // When this changes the selection, CmbLayout_ValueChanged also builds the grid;
            // LastButtonNumber then equals the new grid's size, so the explicit build below does
            // not warn.
            cmbLayout.Value = POSTaskPad.Layout;

            if (POSTaskPad.Layout == 2)
                Layout2(1, 10, BO.current.buttonControlList);
            else if (Convert.ToInt16(cmbLayout.Value) == 3)
                Layout2(2, 5, BO.current.buttonControlList);
            else if (Convert.ToInt16(cmbLayout.Value) == 4)
                Layout2(2, 8, BO.current.buttonControlList);
            else if (Convert.ToInt16(cmbLayout.Value) == 5)
                Layout2(2, 10, BO.current.buttonControlList);
            else if (Convert.ToInt16(cmbLayout.Value) == 6)
                Layout2(3, 5, BO.current.buttonControlList);
            else if (Convert.ToInt16(cmbLayout.Value) == 7)
                Layout2(4, 8, BO.current.buttonControlList);
            else if (Convert.ToInt16(cmbLayout.Value) == 8)
                Layout2(4, 10, BO.current.buttonControlList);
            else if (Convert.ToInt16(cmbLayout.Value) == 9)
                Layout3(BO.current.buttonControlList);
            else if (Convert.ToInt16(cmbLayout.Value) == 10)
                Layout4(BO.current.buttonControlList);
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes designer components; the preview buttons created at run time are released in
        /// FormUnloaded instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The editor buttons created here carry the "lookUp" and "Delete" keys
        /// that the EditorButtonClick handlers switch on, and the name, color and image fields
        /// start read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookUp");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPOSTaskPadCard));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("lookUp");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("FontColor");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("lookUp");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("ButtonColor");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("lookUp");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblLayout = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.tblPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblPreview = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblSetting = new Infragistics.Win.Misc.UltraLabel();
            this.cmbImageAlign = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtImage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtFontColor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCaption = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtButtonColor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNameID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbButtonType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblImageAlign = new Infragistics.Win.Misc.UltraLabel();
            this.lblImage = new Infragistics.Win.Misc.UltraLabel();
            this.lblFontColor = new Infragistics.Win.Misc.UltraLabel();
            this.lblCaption = new Infragistics.Win.Misc.UltraLabel();
            this.lblButtonColor = new Infragistics.Win.Misc.UltraLabel();
            this.lblNameID = new Infragistics.Win.Misc.UltraLabel();
            this.lblButtonType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbLayout = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageAlign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtButtonColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbButtonType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "Retail_Hero_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(21, 157);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(57, 23);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "Name";
            // 
            // lblLayout
            // 
            this.lblLayout.Location = new System.Drawing.Point(21, 187);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(57, 23);
            this.lblLayout.TabIndex = 10;
            this.lblLayout.Text = "Layout";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(87, 157);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(607, 21);
            this.txtName.TabIndex = 11;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanel2.BorderStyle = (Infragistics.Win.UIElementBorderStyle)5;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.tblPanel);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblPreview);
            this.ultraPanel2.Location = new System.Drawing.Point(346, 3);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(337, 420);
            this.ultraPanel2.TabIndex = 3;
            // 
            // tblPanel
            // 
            this.tblPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblPanel.ColumnCount = 1;
            this.tblPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPanel.Location = new System.Drawing.Point(1, 23);
            this.tblPanel.Name = "tblPanel";
            this.tblPanel.RowCount = 1;
            this.tblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPanel.Size = new System.Drawing.Size(331, 385);
            this.tblPanel.TabIndex = 0;
            // 
            // lblPreview
            // 
            this.lblPreview.Location = new System.Drawing.Point(1, 2);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(332, 20);
            this.lblPreview.TabIndex = 2;
            this.lblPreview.Text = "Preview";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPanel1.BorderStyle = (Infragistics.Win.UIElementBorderStyle)5;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblSetting);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmbImageAlign);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtImage);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtFontColor);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtCaption);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtButtonColor);
            this.ultraPanel1.ClientArea.Controls.Add(this.txtNameID);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmbButtonType);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblImageAlign);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblImage);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblFontColor);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblCaption);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblButtonColor);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblNameID);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblButtonType);
            this.ultraPanel1.Location = new System.Drawing.Point(3, 3);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(337, 420);
            this.ultraPanel1.TabIndex = 0;
            // 
            // lblSetting
            // 
            this.lblSetting.Location = new System.Drawing.Point(4, 2);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(326, 20);
            this.lblSetting.TabIndex = 16;
            this.lblSetting.Text = "Setting for the selected button";
            // 
            // cmbImageAlign
            // 
            this.cmbImageAlign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbImageAlign.DropDownStyle = (Infragistics.Win.DropDownStyle)1;
            this.cmbImageAlign.Location = new System.Drawing.Point(95, 257);
            this.cmbImageAlign.Name = "cmbImageAlign";
            this.cmbImageAlign.Size = new System.Drawing.Size(237, 21);
            this.cmbImageAlign.TabIndex = 13;
            this.cmbImageAlign.Visible = false;
            // 
            // txtImage
            // 
            this.txtImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = "Delete.BMP";
            editorButton1.Appearance = appearance3;
            editorButton1.Key = "Delete";
            appearance4.Image = Properties.Resources.ListFind1;
            editorButton2.Appearance = appearance4;
            editorButton2.Key = "lookUp";
            this.txtImage.ButtonsRight.Add(editorButton1);
            this.txtImage.ButtonsRight.Add(editorButton2);
            this.txtImage.ImageList = this.imageList1;
            this.txtImage.Location = new System.Drawing.Point(95, 218);
            this.txtImage.Name = "txtImage";
            this.txtImage.ReadOnly = true;
            this.txtImage.Size = new System.Drawing.Size(237, 21);
            this.txtImage.TabIndex = 12;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // txtFontColor
            // 
            this.txtFontColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = Properties.Resources.ListFind1;
            editorButton3.Appearance = appearance5;
            editorButton3.Key = "lookUp";
            this.txtFontColor.ButtonsRight.Add(editorButton3);
            this.txtFontColor.Location = new System.Drawing.Point(95, 179);
            this.txtFontColor.MaxLength = 50;
            this.txtFontColor.Name = "txtFontColor";
            this.txtFontColor.ReadOnly = true;
            this.txtFontColor.Size = new System.Drawing.Size(237, 21);
            this.txtFontColor.TabIndex = 11;
            // 
            // txtCaption
            // 
            this.txtCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCaption.Location = new System.Drawing.Point(95, 140);
            this.txtCaption.MaxLength = 50;
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(237, 21);
            this.txtCaption.TabIndex = 10;
            // 
            // txtButtonColor
            // 
            this.txtButtonColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = Properties.Resources.ListFind1;
            editorButton4.Appearance = appearance6;
            editorButton4.Key = "lookUp";
            this.txtButtonColor.ButtonsRight.Add(editorButton4);
            this.txtButtonColor.Location = new System.Drawing.Point(95, 101);
            this.txtButtonColor.MaxLength = 50;
            this.txtButtonColor.Name = "txtButtonColor";
            this.txtButtonColor.ReadOnly = true;
            this.txtButtonColor.Size = new System.Drawing.Size(237, 21);
            this.txtButtonColor.TabIndex = 9;
            // 
            // txtNameID
            // 
            this.txtNameID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = Properties.Resources.ListFind1;
            editorButton5.Appearance = appearance7;
            editorButton5.Key = "lookUp";
            this.txtNameID.ButtonsRight.Add(editorButton5);
            this.txtNameID.Location = new System.Drawing.Point(95, 62);
            this.txtNameID.MaxLength = 255;
            this.txtNameID.Name = "txtNameID";
            this.txtNameID.ReadOnly = true;
            this.txtNameID.Size = new System.Drawing.Size(237, 21);
            this.txtNameID.TabIndex = 8;
            // 
            // cmbButtonType
            // 
            this.cmbButtonType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbButtonType.DropDownStyle = (Infragistics.Win.DropDownStyle)1;
            this.cmbButtonType.Location = new System.Drawing.Point(95, 23);
            this.cmbButtonType.Name = "cmbButtonType";
            this.cmbButtonType.Size = new System.Drawing.Size(237, 21);
            this.cmbButtonType.TabIndex = 7;
            // 
            // lblImageAlign
            // 
            this.lblImageAlign.Location = new System.Drawing.Point(5, 257);
            this.lblImageAlign.Name = "lblImageAlign";
            this.lblImageAlign.Size = new System.Drawing.Size(81, 22);
            this.lblImageAlign.TabIndex = 6;
            this.lblImageAlign.Text = "Image Align :";
            this.lblImageAlign.Visible = false;
            // 
            // lblImage
            // 
            this.lblImage.Location = new System.Drawing.Point(5, 218);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(81, 22);
            this.lblImage.TabIndex = 5;
            this.lblImage.Text = "Image :";
            // 
            // lblFontColor
            // 
            this.lblFontColor.Location = new System.Drawing.Point(5, 179);
            this.lblFontColor.Name = "lblFontColor";
            this.lblFontColor.Size = new System.Drawing.Size(81, 22);
            this.lblFontColor.TabIndex = 4;
            this.lblFontColor.Text = "Font Color :";
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(5, 140);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(81, 22);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "Caption :";
            // 
            // lblButtonColor
            // 
            this.lblButtonColor.Location = new System.Drawing.Point(5, 101);
            this.lblButtonColor.Name = "lblButtonColor";
            this.lblButtonColor.Size = new System.Drawing.Size(81, 22);
            this.lblButtonColor.TabIndex = 2;
            this.lblButtonColor.Text = "Button Color :";
            // 
            // lblNameID
            // 
            this.lblNameID.Location = new System.Drawing.Point(5, 62);
            this.lblNameID.Name = "lblNameID";
            this.lblNameID.Size = new System.Drawing.Size(93, 22);
            this.lblNameID.TabIndex = 1;
            this.lblNameID.Text = "TaskPad Name :";
            // 
            // lblButtonType
            // 
            this.lblButtonType.Location = new System.Drawing.Point(5, 23);
            this.lblButtonType.Name = "lblButtonType";
            this.lblButtonType.Size = new System.Drawing.Size(81, 22);
            this.lblButtonType.TabIndex = 0;
            this.lblButtonType.Text = "Button Type :";
            // 
            // cmbLayout
            // 
            this.cmbLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLayout.DropDownStyle = (Infragistics.Win.DropDownStyle)1;
            this.cmbLayout.Location = new System.Drawing.Point(87, 185);
            this.cmbLayout.Name = "cmbLayout";
            this.cmbLayout.Size = new System.Drawing.Size(607, 21);
            this.cmbLayout.TabIndex = 14;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 214);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 426F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(686, 426);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // frmPOSTaskPadCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 649);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cmbLayout);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblLayout);
            this.Controls.Add(this.lblName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPOSTaskPadCard";
            this.Text = "POS Task Pad";
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblLayout, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.cmbLayout, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbImageAlign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtButtonColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbButtonType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
