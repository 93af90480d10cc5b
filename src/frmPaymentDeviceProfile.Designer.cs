namespace MELDADEX.RMSPOP.Forms
{
    partial class frmPaymentDeviceProfile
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
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaymentDeviceProfile));
            this.txtEFTProfile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblProcessorType = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpDeviceMode = new Infragistics.Win.Misc.UltraGroupBox();
            this.GatewayPanel = new Infragistics.Win.Misc.UltraPanel();
            this.cmbGatewayControl = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblGatewayControl = new Infragistics.Win.Misc.UltraLabel();
            this.cmbProcessorType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEFTProfile = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEFTProfile)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDeviceMode)).BeginInit();
            this.grpDeviceMode.SuspendLayout();
            this.GatewayPanel.ClientArea.SuspendLayout();
            this.GatewayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGatewayControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProcessorType)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTB
            // 
            this.ultraTB.MenuSettings.ForceSerialization = true;
            appearance31.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.ContentArea.Settings.Appearance = appearance31;
            appearance32.Image = "SelneRia_Large 32.ico";
            this.ultraTB.Ribbon.ApplicationMenu2010.HeaderAppearance = appearance32;
            this.ultraTB.Ribbon.Visible = true;
            this.ultraTB.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTB.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // txtEFTProfile
            // 
            this.txtEFTProfile.Location = new System.Drawing.Point(165, 17);
            this.txtEFTProfile.Name = "txtEFTProfile";
            this.txtEFTProfile.Size = new System.Drawing.Size(310, 21);
            this.txtEFTProfile.TabIndex = 1;
            // 
            // lblProcessorType
            // 
            this.lblProcessorType.Location = new System.Drawing.Point(18, 47);
            this.lblProcessorType.Name = "lblProcessorType";
            this.lblProcessorType.Size = new System.Drawing.Size(110, 19);
            this.lblProcessorType.TabIndex = 2;
            this.lblProcessorType.Text = "Processor Type:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpDeviceMode);
            this.panel1.Controls.Add(this.cmbProcessorType);
            this.panel1.Controls.Add(this.lblEFTProfile);
            this.panel1.Controls.Add(this.txtEFTProfile);
            this.panel1.Controls.Add(this.lblProcessorType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(8, 151);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 367);
            this.panel1.TabIndex = 9;
            // 
            // grpDeviceMode
            // 
            this.grpDeviceMode.Controls.Add(this.GatewayPanel);
            this.grpDeviceMode.Location = new System.Drawing.Point(11, 79);
            this.grpDeviceMode.Name = "grpDeviceMode";
            this.grpDeviceMode.Size = new System.Drawing.Size(480, 79);
            this.grpDeviceMode.TabIndex = 104;
            this.grpDeviceMode.Text = "Device Mode";
            // 
            // GatewayPanel
            // 
            // 
            // GatewayPanel.ClientArea
            // 
            this.GatewayPanel.ClientArea.Controls.Add(this.cmbGatewayControl);
            this.GatewayPanel.ClientArea.Controls.Add(this.lblGatewayControl);
            this.GatewayPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.GatewayPanel.Location = new System.Drawing.Point(3, 16);
            this.GatewayPanel.Name = "GatewayPanel";
            this.GatewayPanel.Size = new System.Drawing.Size(474, 48);
            this.GatewayPanel.TabIndex = 3;
            // 
            // cmbGatewayControl
            // 
            this.cmbGatewayControl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbGatewayControl.Location = new System.Drawing.Point(151, 12);
            this.cmbGatewayControl.Name = "cmbGatewayControl";
            this.cmbGatewayControl.Size = new System.Drawing.Size(310, 21);
            this.cmbGatewayControl.TabIndex = 3;
            // 
            // lblGatewayControl
            // 
            this.lblGatewayControl.Location = new System.Drawing.Point(6, 15);
            this.lblGatewayControl.Name = "lblGatewayControl";
            this.lblGatewayControl.Size = new System.Drawing.Size(135, 19);
            this.lblGatewayControl.TabIndex = 18;
            this.lblGatewayControl.Text = "Device Type:";
            // 
            // cmbProcessorType
            // 
            this.cmbProcessorType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbProcessorType.Location = new System.Drawing.Point(165, 47);
            this.cmbProcessorType.Name = "cmbProcessorType";
            this.cmbProcessorType.Size = new System.Drawing.Size(310, 21);
            this.cmbProcessorType.TabIndex = 2;
            this.cmbProcessorType.ValueChanged += new System.EventHandler(this.cmbProcessorType_ValueChanged);
            // 
            // lblEFTProfile
            // 
            this.lblEFTProfile.Location = new System.Drawing.Point(19, 17);
            this.lblEFTProfile.Name = "lblEFTProfile";
            this.lblEFTProfile.Size = new System.Drawing.Size(134, 32);
            this.lblEFTProfile.TabIndex = 0;
            this.lblEFTProfile.Text = "Payment Device Profile:";
            // 
            // frmPaymentDeviceProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 526);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPaymentDeviceProfile";
            this.Text = "Payment Device Profile";
            this.Load += new System.EventHandler(this.frmPaymentDeviceProfile_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEFTProfile)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDeviceMode)).EndInit();
            this.grpDeviceMode.ResumeLayout(false);
            this.GatewayPanel.ClientArea.ResumeLayout(false);
            this.GatewayPanel.ClientArea.PerformLayout();
            this.GatewayPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbGatewayControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProcessorType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
