namespace MELDADEX.RMSPOP.Forms
{
    partial class frmCustomButtonCard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("delete");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("lookup");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("lookup");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomButtonCard));
            this.lblImage = new Infragistics.Win.Misc.UltraLabel();
            this.lblNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblStyle = new Infragistics.Win.Misc.UltraLabel();
            this.cmbStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCaption = new Infragistics.Win.Misc.UltraLabel();
            this.txtCaption = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCommand = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCommand = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance1.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance1;
            appearance2.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance2;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.ForceSerialization = true;
            // 
            // lblImage
            // 
            this.lblImage.ImageTransparentColor = System.Drawing.Color.Tan;
            this.lblImage.Location = new System.Drawing.Point(19, 160);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(159, 18);
            this.lblImage.TabIndex = 9;
            this.lblImage.Text = "Image:";
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(272, 164);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(81, 19);
            this.lblNumber.TabIndex = 0;
            this.lblNumber.Text = "Number:";
            // 
            // lblStyle
            // 
            this.lblStyle.Location = new System.Drawing.Point(359, 164);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(131, 17);
            this.lblStyle.TabIndex = 2;
            this.lblStyle.Text = "Style:";
            // 
            // cmbStyle
            // 
            this.cmbStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbStyle.Location = new System.Drawing.Point(359, 183);
            this.cmbStyle.Name = "cmbStyle";
            this.cmbStyle.Size = new System.Drawing.Size(230, 21);
            this.cmbStyle.TabIndex = 3;
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(272, 210);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(189, 19);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "Caption:";
            // 
            // txtCaption
            // 
            this.txtCaption.Location = new System.Drawing.Point(272, 227);
            this.txtCaption.MaxLength = 50;
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Size = new System.Drawing.Size(317, 21);
            this.txtCaption.TabIndex = 5;
            // 
            // lblCommand
            // 
            this.lblCommand.Location = new System.Drawing.Point(272, 254);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(189, 19);
            this.lblCommand.TabIndex = 6;
            this.lblCommand.Text = "Command:";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(272, 300);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(189, 22);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            appearance3.TextVAlignAsString = "Top";
            this.txtDescription.Appearance = appearance3;
            this.txtDescription.AutoSize = false;
            this.txtDescription.Location = new System.Drawing.Point(272, 320);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(317, 71);
            this.txtDescription.TabIndex = 9;
            // 
            // txtCommand
            // 
            appearance4.Image = "Delete.BMP";
            editorButton1.Appearance = appearance4;
            editorButton1.Key = "delete";
            appearance5.Image = "lookup.ico";
            editorButton2.Appearance = appearance5;
            editorButton2.Key = "lookup";
            this.txtCommand.ButtonsRight.Add(editorButton1);
            this.txtCommand.ButtonsRight.Add(editorButton2);
            this.txtCommand.ImageList = this.imageList1;
            this.txtCommand.Location = new System.Drawing.Point(272, 271);
            this.txtCommand.MaxLength = 255;
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(317, 21);
            this.txtCommand.TabIndex = 7;
            this.txtCommand.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCommand_EditorButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "lookup.ico");
            this.imageList1.Images.SetKeyName(1, "Delete.BMP");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(19, 183);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(247, 209);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // txtNumber
            // 
            this.txtNumber.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.txtNumber.Location = new System.Drawing.Point(272, 183);
            this.txtNumber.MaxValue = 9999;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.PromptChar = ' ';
            this.txtNumber.Size = new System.Drawing.Size(81, 21);
            this.txtNumber.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
            this.txtNumber.TabIndex = 1;
            // 
            // frmCustomButtonCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 414);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblCommand);
            this.Controls.Add(this.txtCaption);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.cmbStyle);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCustomButtonCard";
            this.Text = "frmCustomButtonCard";
            this.Controls.SetChildIndex(this.lblImage, 0);
            this.Controls.SetChildIndex(this.lblNumber, 0);
            this.Controls.SetChildIndex(this.lblStyle, 0);
            this.Controls.SetChildIndex(this.cmbStyle, 0);
            this.Controls.SetChildIndex(this.lblCaption, 0);
            this.Controls.SetChildIndex(this.txtCaption, 0);
            this.Controls.SetChildIndex(this.lblCommand, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.txtCommand, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.txtNumber, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblImage;
        private Infragistics.Win.Misc.UltraLabel lblNumber;
        private Infragistics.Win.Misc.UltraLabel lblStyle;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbStyle;
        private Infragistics.Win.Misc.UltraLabel lblCaption;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCaption;
        private Infragistics.Win.Misc.UltraLabel lblCommand;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCommand;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumber;
    }
}
