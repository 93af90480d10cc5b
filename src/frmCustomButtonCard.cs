/*
 * Edits one custom POS button record held in BO.current. InitRecord loads the record, or starts a
 * blank one, through the business object, and InitRecordControl copies its fields into the editor
 * controls. SaveRecord goes the other way: ReadProperties writes the controls back into
 * BO.current, GetDetails copies those values into _borCustomPosButton for validation, and BO.Save
 * stores BO.current. The button image travels as a byte array in the record and as the
 * BackgroundImage of pictureBox1. The LOAD and CLEAR ribbon tools built in the constructor change
 * only that picture box, so a new image reaches the record at the next save.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MELDADEX.APP.Admin.Core;
using MELDADEX.APP.Common;
using MELDADEX.RMSPOP.Common;
using MELDADEX.RMSPOP.Forms.Base;

namespace MELDADEX.RMSPOP.Forms
{
    public partial class frmCustomButtonCard : frmBaseCard
    {
        #region Delegates / Events

        #endregion

        #region Fields

        #region Public Variables

        /// <summary>
        /// Business object whose current row is read by SetCustomPOSButtonDetails, written by
        /// ReadProperties and saved by SaveRecord.
        /// </summary>
        private CustomPOSButton BO;
        /// <summary>
        /// Set only after a successful save, to the saved row's ID, so it reads 0 until the first
        /// save.
        /// </summary>
        private int _RecordID;

        #endregion

        #region Private Variables
        #region Input Arguments
        /// <summary>
        /// Last image decoded by byteArrayToImage; when a decode throws, that method returns
        /// whatever this field already holds.
        /// </summary>
        System.Drawing.Image readImage;
        #endregion
        #region Input / Output Arguments
        Boolean Checknum = false;

        /// <summary>
        /// Receives BO.current in InitRecordControl; GetDetails refills it from BO.current before
        /// it is validated.
        /// </summary>
        private borCustomPOSButton _borCustomPosButton = new borCustomPOSButton();
        #endregion
        #region Output Arguments
        #endregion
        #endregion
        #endregion

        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets business object
        /// </summary>
        public CustomPOSButton CBO
        {
            get { return BO; }
        }

        /// <summary>
        /// Gets ID for parent record
        /// </summary>
        public override int ParentRecordID
        {
            // Returns the same value as RecordID.
            get { return _RecordID; }
        }

        /// <summary>
        /// Gets ID for current record
        /// </summary>
        public override int RecordID
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Gets the manager right key for this card
        /// </summary>
        protected override string GetManagerRightKey
        {
            // Also used in the constructor to decide whether the LOAD and CLEAR image tools are
            // enabled.
            get { return ManagerRights.Setup.Hardware.CUSTOM_POS_BUTTON; }
        }

        #endregion

        #region Protected Properties

        #endregion

        #region Private Properties

        #endregion

        #endregion

        #region Constructor

        public frmCustomButtonCard()
        {
            InitializeComponent();
            // Assembly name plus the form's Name, e.g. an assembly named Pos gives
            // "Pos.frmCustomButtonCard".
            FormName = this.GetType().Assembly.GetName().Name + "." + this.Name;
            BO = new CustomPOSButton();

            // The style list holds two items keyed by EnumStyle values; Disabled is preselected
            // until SetCustomPOSButtonDetails sets the record's own Style.
            cmbStyle.Items.Clear();
            cmbStyle.Items.Add(new Infragistics.Win.ValueListItem(EnumStyle.Disabled, "Disabled"));
            cmbStyle.Items.Add(new Infragistics.Win.ValueListItem(EnumStyle.InternalCommand, "Internal Command"));
            cmbStyle.SelectedIndex = 0;
            // Adds an image group at index 2 of the HOME tab, which the base card's toolbar must
            // already provide.
            RibbonGroup rg = new RibbonGroup("FUNC");
            _toolBar.Ribbon.Tabs["HOME"].Groups.Insert(2, rg);
            rg.Caption = MELDADEX.APP.Resources.AppResource.LBL_IMAGE;
            ButtonTool tLOAD = new ButtonTool("LOAD");
            tLOAD.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.RMSPOP.Forms.Properties.Resources.load_3_48a;
            tLOAD.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.RMSPOP.Forms.Properties.Resources.load_3_24a;
            tLOAD.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.LBL_LOAD + " " + MELDADEX.APP.Resources.AppResource.LBL_IMAGE;
            // Enabled when there is no access manager, or when neither the general view-only flag
            // nor the view-only check for this card's right key is set.
            tLOAD.SharedProps.Enabled = AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey));

            ButtonTool tCLEAR = new ButtonTool("CLEAR");
            tCLEAR.SharedProps.AppearancesLarge.Appearance.Image = MELDADEX.RMSPOP.Forms.Properties.Resources.uncheck_01_48;
            tCLEAR.SharedProps.AppearancesSmall.Appearance.Image = MELDADEX.RMSPOP.Forms.Properties.Resources.uncheck_01_24;
            tCLEAR.SharedProps.Caption = MELDADEX.APP.Resources.AppResource.FRM_ALL_CMD_CLEAR + " " + MELDADEX.APP.Resources.AppResource.LBL_IMAGE;
            // Same rule as LOAD, further ANDed with the tool's current Enabled value.
            tCLEAR.SharedProps.Enabled = tCLEAR.SharedProps.Enabled && (AccessManager == null || (AccessManager != null && !AccessManager.HasViewOnlyAccess && !AccessManager.CheckHasViewOnlyAccess(GetManagerRightKey)));

            // The tools go into the toolbar's collection first so that the group can then
            // reference them by key.
            _toolBar.Tools.AddRange(new ToolBase[] { tLOAD, tCLEAR });
            rg.Tools.AddToolRange(new String[] { "LOAD", "CLEAR" });
            rg.PreferredToolSize = RibbonToolSize.Large;
            AssignLabel();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Declare the lable defult text
        /// </summary>
        private void AssignLabel()
        {
            // Replaces the designer's fixed label texts with resource strings, each followed by a
            // colon.
            lblImage.Text = MELDADEX.APP.Resources.AppResource.LBL_IMAGE + ":";
            lblNumber.Text = MELDADEX.APP.Resources.AppResource.LBL_NUMBER + ":";
            lblStyle.Text = MELDADEX.APP.Resources.AppResource.LBL_STYLE + ":";
            lblCaption.Text = MELDADEX.APP.Resources.AppResource.LBL_CAPTION + ":";
            lblCommand.Text = MELDADEX.APP.Resources.AppResource.LBL_COMMAND + ":";
            lblDescription.Text = MELDADEX.APP.Resources.AppResource.LBL_DESCRIPTION + ":";
        }

        /// <summary>
        /// Navigates between OK and Cancel button clicks.
        /// </summary>
        /// <param name="action"></param>
        protected override void Navigate(int action)
        {
            // Passes the action and this card to the shared Navigator.
            Navigator.Navigate(action, this);
        }

        /// <summary>
        /// Assigns the current action a card form is to use
        /// </summary>
        /// <param name="readOnly">Whether the form is read-only or not</param>
        /// <returns>Flag whether form was initated or not instance</returns>
        protected override bool InitForm(bool readOnly)
        {
            // After the base setup, a read-only card stays out of the taskbar; REFRESH is hidden
            // in every mode.
            base.InitForm(readOnly);
            ShowInTaskbar = !readOnly;
            _toolBar.Tools["REFRESH"].SharedProps.Visible = false;
            return true;
        }

        /// <summary>
        /// Whether this form should prompt the user to save any work when closing the form.
        /// </summary>
        /// <returns>True if prompting the user to save</returns>
        protected override bool PromptForSaveOnExit()
        {
            // Always true, so closing the card offers to save.
            return true;
        }

        /// <summary>
        /// Initializes edit record
        /// </summary>
        /// <param name="action">The card for action</param>
        /// <returns>Flag whether record was initiated or not</returns>
        protected override bool InitRecord(CardFormAction action, int ID)
        {
            // On every call, whatever the action, the NAV group is hidden and SAVE is shown before
            // anything is loaded.
            _toolBar.Ribbon.Tabs["HOME"].Groups["NAV"].Visible = false;
            _toolBar.Ribbon.Tabs["HOME"].Groups["SAVE"].Visible = true;
            bool wasLoaded;
            // Add with ID 0 starts a blank record; Add with a nonzero ID loads that record as a
            // template, and InitRecordControl then sets ID to 0 on _borCustomPosButton.
            if (action == CardFormAction.Add)
            {
                Text = MELDADEX.APP.Resources.AppResource.LBL_TITLE_CUSTOM_POS_BUTTON + " : " + MELDADEX.APP.Resources.AppResource.TXT_NEW;
                if (ID == 0)
                {
                    wasLoaded = BO.InitRec();
                }
                else
                {
                    wasLoaded = BO.Load(ID);
                }
            }
            else
            {
                wasLoaded = BO.Load(ID);
                // The title is built after the load, from the loaded Caption and Number, e.g.
                // caption "Open" and number 12 give "...: Open - 12".
                Text = MELDADEX.APP.Resources.AppResource.LBL_TITLE_CUSTOM_POS_BUTTON + " : " + BO.current.Caption + " - " + BO.current.Number;
            }

            // A failed load returns before base.InitRecord runs and before any control is filled.
            if (!wasLoaded)
                return false;

            base.InitRecord(action, ID);

            //Initialise the card controls
            InitRecordControl();
            return true;
        }

        /// <summary>
        /// Load the controls with data
        /// </summary>
        protected override void InitRecordControl()
        {
            // In Add mode a template's ID is reset to 0 on _borCustomPosButton before the controls
            // are filled.
            _borCustomPosButton = BO.current;
            if (Action == CardFormAction.Add)
            {
                if (_borCustomPosButton.ID != 0)
                {
                    _borCustomPosButton.ID = 0;
                }
            }
            SetCustomPOSButtonDetails(BO.current);
        }

        /// <summary>
        /// Converts bytes array into image
        /// </summary>
        /// <param name="byteArrayIn"></param>
        /// <returns></returns>
        public System.Drawing.Image byteArrayToImage(byte[] byteArrayIn)
        {
            // Any exception while building the image is swallowed; the result is then whatever
            // readImage held before.
            try
            {
                System.IO.MemoryStream MyStream = new System.IO.MemoryStream(byteArrayIn, 0, byteArrayIn.Length);
                MyStream.Write(byteArrayIn, 0, byteArrayIn.Length);
                readImage = System.Drawing.Image.FromStream(MyStream, true);
            }
            catch (Exception)
            {
            }
            return readImage;
        }

        /// <summary>
        /// Retrives POS Button Details from Business Object
        /// </summary>
        /// <param name="borCustomPOSButton"></param>
        private void SetCustomPOSButtonDetails(borCustomPOSButton borCustomPOSButton)
        {
            // A null picture clears the box so that an image shown earlier does not stay.
            if (borCustomPOSButton.Picture != null)
                pictureBox1.BackgroundImage = byteArrayToImage(borCustomPOSButton.Picture);
            else
                pictureBox1.BackgroundImage = null;

            txtNumber.Value = Convert.ToInt32(borCustomPOSButton.Number);
            // Only a null caption gets the default new-button text; an empty caption is shown as
            // empty.
            if (borCustomPOSButton.Caption == null)
                txtCaption.Text = MELDADEX.APP.Resources.AppResource.LBL_NEW_CUSTOM_BUTTON;
            else
                txtCaption.Text = Convert.ToString(borCustomPOSButton.Caption);
            txtCommand.Text = Convert.ToString(borCustomPOSButton.Command);
            // Matched against the EnumStyle keys of the two items added in the constructor.
            cmbStyle.Value = borCustomPOSButton.Style;
            txtDescription.Text = borCustomPOSButton.Description;
        }

        /// <summary>
        /// Shows the validation message, then moves focus by CustomStatus: 0 goes to the number
        /// field, 1 to the command field, and any other value only shows the message.
        /// </summary>
        private void borCustomPOSButton_ValidationResult(RREventArgs e)
        {
            GlobalRMS.HandleValidation(e.CustomMessage);
            switch (e.CustomStatus)
            {
                case 0:
                    txtNumber.Focus();
                    break;
                case 1:
                    txtCommand.Focus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Saves current record
        /// </summary>
        /// <returns>Flag whether record has been saved or not</returns>
        protected override bool SaveRecord(int action)
        {
            // Stays false; a successful save returns true from inside the try, so every other path
            // returns false.
            bool saved = false;
            try
            {
                //Read all properties from control
                ReadProperties();

                // Built from BO.current, which ReadProperties has just filled from the controls.
                borCustomPOSButton _currentPOSButton = GetDetails();
                // Attached before Validate so that a failed check shows its message and focuses
                // the matching field.
                _currentPOSButton.ValidationResult = new CommonEvents.ValidatonResultHandler(borCustomPOSButton_ValidationResult);

                if (_currentPOSButton.Validate())
                {
                    // Saves BO.current and keeps its ID for RecordID and ParentRecordID.
                    BO.Save(BO.current);
                    _RecordID = BO.current.ID;
                    return true;
                }
            }
            catch (CancellException)
            {
                //No action needed
            }
            catch (ValidationException ve)
            {
                // A validation error focuses the number field before the message is shown.
                ActiveControl = txtNumber;
                GlobalRMS.HandleError(ve.Message);
            }
            catch (FormatException e)
            {
                // A FormatException, e.g. from Convert.ToInt32 in ReadProperties when non-numeric
                // text is typed into the editable style box, focuses that box.
                ActiveControl = cmbStyle;
                GlobalRMS.HandleError(e.Message);
            }
            return saved;
        }

        private borCustomPOSButton GetDetails()
        {
            // Null or empty caption and description become "" here, while ReadProperties stores
            // them as null; Command is non-null because ReadProperties sets it from the trimmed
            // text box.
            _borCustomPosButton.ID = BO.current.ID;
            _borCustomPosButton.Number = BO.current.Number;
            _borCustomPosButton.Caption = String.IsNullOrEmpty(BO.current.Caption) ? "" : BO.current.Caption;
            _borCustomPosButton.Command = BO.current.Command.Trim();
            _borCustomPosButton.Style = BO.current.Style;
            _borCustomPosButton.MaskColor = BO.current.MaskColor;
            _borCustomPosButton.UseMask = BO.current.UseMask;
            _borCustomPosButton.Picture = BO.current.Picture;
            _borCustomPosButton.Description = String.IsNullOrEmpty(BO.current.Description) ? "" : BO.current.Description;
            return _borCustomPosButton;
        }

        /// <summary>
        /// Convert image to Byte
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public byte[] imgToByteArray(System.Drawing.Image img)
        {
            // Encodes in the image's own RawFormat, so a PNG stays PNG and a BMP stays BMP.
            using (System.IO.MemoryStream mStream = new System.IO.MemoryStream())
            {
                img.Save(mStream, img.RawFormat);
                return mStream.ToArray();
            }
        }

        /// <summary>
        /// Read all properties from control
        /// </summary>
        private void ReadProperties()
        {
            // Blank description and caption are stored as null; MaskColor and UseMask are reset to
            // 0 and false on every save.
            BO.current.Number = Convert.ToInt32(txtNumber.Value);
            BO.current.Description = String.IsNullOrEmpty(txtDescription.Text.Trim()) ? null : txtDescription.Text.Trim();
            BO.current.Command = txtCommand.Text.Trim();
            BO.current.Caption = String.IsNullOrEmpty(txtCaption.Text.Trim()) ? null : txtCaption.Text.Trim();
            BO.current.MaskColor = 0;
            BO.current.UseMask = false;
            BO.current.Style = Convert.ToInt32(cmbStyle.Value);
            byte[] picture = null;

            // The picture box image is turned into a byte array by ImageConverter; with no image
            // the record's picture becomes null.
            if (pictureBox1.BackgroundImage != null)
            {
                System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                picture = (byte[])converter.ConvertTo(pictureBox1.BackgroundImage, typeof(byte[]));
                BO.current.Picture = picture;
            }
            else
                BO.current.Picture = null;
        }

        private void SetPictureFromPath(string picturePath)
        {
            // bgImage is assigned only when the file exists; otherwise SavePicture runs with that
            // path and bgImage stays null.
            System.Drawing.Image bgImage = null;
            System.IO.FileInfo fi = new System.IO.FileInfo(picturePath);
            if (fi.Exists)
                bgImage = System.Drawing.Image.FromFile(picturePath);
            else
                SavePicture(picturePath);

            pictureBox1.BackgroundImage = bgImage;
        }

        private void SavePicture(string picPath)
        {
            // Writes PNG data, and only when the picture box holds an image.
            if (pictureBox1.BackgroundImage != null)
                pictureBox1.BackgroundImage.Save(picPath, System.Drawing.Imaging.ImageFormat.Png);
        }

        private String GetPicturePath()
        {
            // E.g. a base directory C:\App\ gives C:\App\Pictures; the Replace then removes any
            // "<entry assembly name>.exe\" segment from that path.
            String basePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Pictures");
            String excludePath = System.Reflection.Assembly.GetEntryAssembly().GetName().Name + ".exe\\";
            basePath = basePath.Replace(excludePath, "");
            return basePath;
        }

        private void txtCommand_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // "lookup" puts only the chosen file's name, without its folder, into the command;
            // "delete" clears the text and sets Tag to 0.
            switch (e.Button.Key)
            {
                case "lookup":
                    OpenFileDialog txtFileDlg = new OpenFileDialog();
                    // Locate the default path of the application
                    txtFileDlg.InitialDirectory = System.IO.Path.Combine(new String[] { AppDomain.CurrentDomain.BaseDirectory });
                    if (txtFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        txtCommand.Text = txtFileDlg.SafeFileName;
                    }
                    break;
                case "delete":
                    txtCommand.Text = "";
                    txtCommand.Tag = 0;
                    break;
            }
        }

        /// <summary>
        /// Rerouting of the save/delete event handler to more specific methods.
        /// </summary>
        /// <param name="e">The EventArgs passed from the event handler</param>
        protected override void ToolbarClicked(ToolClickEventArgs e)
        {
            // LOAD lets the user pick a BMP, JPG, GIF, PNG or ICO file, starting in the Pictures
            // folder, and CLEAR empties the picture box; any other key goes to the base card.
            switch (e.Tool.Key)
            {
                case "LOAD":
                    OpenFileDialog pictureDialog = new OpenFileDialog();
                    pictureDialog.Title = MELDADEX.APP.Resources.AppResource.LBL_SELECT_PIC;
                    pictureDialog.Filter = "Pictures(*.BMP;*.JPG;*.GIF;*.PNG;*.ICO;)|*.BMP;*.JPG;*.GIF;*.PNG;*.ICO;";
                    pictureDialog.InitialDirectory = GetPicturePath();
                    if (pictureDialog.ShowDialog() == DialogResult.OK)
                    {
                        SetPictureFromPath(pictureDialog.FileName);
                    }
                    break;
                case "CLEAR":
                    pictureBox1.BackgroundImage = null;
                    break;
                default:
                    base.ToolbarClicked(e);
                    break;
            }
        }
        #endregion

        #region Events

        #endregion
    }
}
