namespace SolneVik.Infrastructure.Layout
{
    partial class ChangeProfile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraGroupBoxProfile = new Infragistics.Win.Misc.UltraGroupBox();
            this.ProfilePanel = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txt_email = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.emailLabel = new Infragistics.Win.Misc.UltraLabel();
            this.txt_pagerno = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pagerLabel = new Infragistics.Win.Misc.UltraLabel();
            this.txt_mobileno = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.titleLabel = new Infragistics.Win.Misc.UltraLabel();
            this.cb_title = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.telLabel = new Infragistics.Win.Misc.UltraLabel();
            this.txt_telephoneno = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.faxLabel = new Infragistics.Win.Misc.UltraLabel();
            this.txt_faxno = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mobileLabel = new Infragistics.Win.Misc.UltraLabel();
            this.chkRN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditorCurrentOffice = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.saveButton = new Infragistics.Win.Misc.UltraButton();
            this.cancelButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxProfile)).BeginInit();
            this.ultraGroupBoxProfile.SuspendLayout();
            this.ProfilePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_pagerno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mobileno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_telephoneno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_faxno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCurrentOffice)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxProfile
            // 
            this.ultraGroupBoxProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBoxProfile.Controls.Add(this.ProfilePanel);
            this.ultraGroupBoxProfile.Location = new System.Drawing.Point(3, 3);
            this.ultraGroupBoxProfile.Name = "ultraGroupBoxProfile";
            this.ultraGroupBoxProfile.Size = new System.Drawing.Size(660, 149);
            this.ultraGroupBoxProfile.TabIndex = 0;
            this.ultraGroupBoxProfile.Text = "Profile";
            // 
            // ProfilePanel
            // 
            this.ProfilePanel.BackColor = System.Drawing.Color.Transparent;
            this.ProfilePanel.ColumnCount = 4;
            this.ProfilePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.ProfilePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.ProfilePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.ProfilePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.ProfilePanel.Controls.Add(this.ultraLabel1, 0, 3);
            this.ProfilePanel.Controls.Add(this.txt_email, 3, 2);
            this.ProfilePanel.Controls.Add(this.emailLabel, 2, 2);
            this.ProfilePanel.Controls.Add(this.txt_pagerno, 1, 2);
            this.ProfilePanel.Controls.Add(this.pagerLabel, 0, 2);
            this.ProfilePanel.Controls.Add(this.txt_mobileno, 3, 1);
            this.ProfilePanel.Controls.Add(this.titleLabel, 0, 0);
            this.ProfilePanel.Controls.Add(this.cb_title, 1, 0);
            this.ProfilePanel.Controls.Add(this.telLabel, 2, 0);
            this.ProfilePanel.Controls.Add(this.txt_telephoneno, 3, 0);
            this.ProfilePanel.Controls.Add(this.faxLabel, 0, 1);
            this.ProfilePanel.Controls.Add(this.txt_faxno, 1, 1);
            this.ProfilePanel.Controls.Add(this.mobileLabel, 2, 1);
            this.ProfilePanel.Controls.Add(this.chkRN, 3, 3);
            this.ProfilePanel.Controls.Add(this.ultraComboEditorCurrentOffice, 1, 3);
            this.ProfilePanel.Location = new System.Drawing.Point(6, 21);
            this.ProfilePanel.Name = "ProfilePanel";
            this.ProfilePanel.RowCount = 4;
            this.ProfilePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ProfilePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ProfilePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ProfilePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ProfilePanel.Size = new System.Drawing.Size(648, 120);
            this.ProfilePanel.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 93);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(91, 23);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "Office";
            // 
            // txt_email
            // 
            this.txt_email.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txt_email.Location = new System.Drawing.Point(423, 63);
            this.txt_email.MaxLength = 128;
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(190, 23);
            this.txt_email.TabIndex = 11;
            // 
            // emailLabel
            // 
            appearance2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.TextHAlignAsString = "Right";
            this.emailLabel.Appearance = appearance2;
            this.emailLabel.Location = new System.Drawing.Point(326, 63);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(91, 24);
            this.emailLabel.TabIndex = 10;
            this.emailLabel.Text = "Email";
            // 
            // txt_pagerno
            // 
            this.txt_pagerno.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txt_pagerno.Location = new System.Drawing.Point(100, 63);
            this.txt_pagerno.MaxLength = 50;
            this.txt_pagerno.Name = "txt_pagerno";
            this.txt_pagerno.Size = new System.Drawing.Size(188, 23);
            this.txt_pagerno.TabIndex = 9;
            // 
            // pagerLabel
            // 
            appearance3.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.TextHAlignAsString = "Right";
            this.pagerLabel.Appearance = appearance3;
            this.pagerLabel.Location = new System.Drawing.Point(3, 63);
            this.pagerLabel.Name = "pagerLabel";
            this.pagerLabel.Size = new System.Drawing.Size(91, 23);
            this.pagerLabel.TabIndex = 8;
            this.pagerLabel.Text = "Pager No.";
            // 
            // txt_mobileno
            // 
            this.txt_mobileno.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txt_mobileno.Location = new System.Drawing.Point(423, 33);
            this.txt_mobileno.MaxLength = 50;
            this.txt_mobileno.Name = "txt_mobileno";
            this.txt_mobileno.Size = new System.Drawing.Size(190, 23);
            this.txt_mobileno.TabIndex = 7;
            // 
            // titleLabel
            // 
            appearance4.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.TextHAlignAsString = "Right";
            this.titleLabel.Appearance = appearance4;
            this.titleLabel.Location = new System.Drawing.Point(3, 3);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(91, 23);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Title";
            // 
            // cb_title
            // 
            this.cb_title.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.cb_title.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_title.Location = new System.Drawing.Point(100, 3);
            this.cb_title.Name = "cb_title";
            this.cb_title.Size = new System.Drawing.Size(188, 23);
            this.cb_title.SyncWithCurrencyManager = false;
            this.cb_title.TabIndex = 1;
            // 
            // telLabel
            // 
            appearance5.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.TextHAlignAsString = "Right";
            this.telLabel.Appearance = appearance5;
            this.telLabel.Location = new System.Drawing.Point(326, 3);
            this.telLabel.Name = "telLabel";
            this.telLabel.Size = new System.Drawing.Size(91, 24);
            this.telLabel.TabIndex = 2;
            this.telLabel.Text = "Telephone No.";
            // 
            // txt_telephoneno
            // 
            this.txt_telephoneno.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txt_telephoneno.Location = new System.Drawing.Point(423, 3);
            this.txt_telephoneno.MaxLength = 128;
            this.txt_telephoneno.Name = "txt_telephoneno";
            this.txt_telephoneno.Size = new System.Drawing.Size(190, 23);
            this.txt_telephoneno.TabIndex = 3;
            // 
            // faxLabel
            // 
            appearance6.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.TextHAlignAsString = "Right";
            this.faxLabel.Appearance = appearance6;
            this.faxLabel.Location = new System.Drawing.Point(3, 33);
            this.faxLabel.Name = "faxLabel";
            this.faxLabel.Size = new System.Drawing.Size(91, 23);
            this.faxLabel.TabIndex = 4;
            this.faxLabel.Text = "Fax No.";
            // 
            // txt_faxno
            // 
            this.txt_faxno.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txt_faxno.Location = new System.Drawing.Point(100, 33);
            this.txt_faxno.MaxLength = 50;
            this.txt_faxno.Name = "txt_faxno";
            this.txt_faxno.Size = new System.Drawing.Size(188, 23);
            this.txt_faxno.TabIndex = 5;
            // 
            // mobileLabel
            // 
            appearance7.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.TextHAlignAsString = "Right";
            this.mobileLabel.Appearance = appearance7;
            this.mobileLabel.Location = new System.Drawing.Point(326, 33);
            this.mobileLabel.Name = "mobileLabel";
            this.mobileLabel.Size = new System.Drawing.Size(91, 24);
            this.mobileLabel.TabIndex = 6;
            this.mobileLabel.Text = "Mobile No.";
            // 
            // chkRN
            // 
            this.chkRN.Location = new System.Drawing.Point(423, 93);
            this.chkRN.Name = "chkRN";
            this.chkRN.Size = new System.Drawing.Size(180, 20);
            this.chkRN.TabIndex = 14;
            this.chkRN.Text = "Receive notifications (Email)";
            // 
            // ultraComboEditorCurrentOffice
            // 
            this.ultraComboEditorCurrentOffice.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditorCurrentOffice.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraComboEditorCurrentOffice.Location = new System.Drawing.Point(100, 93);
            this.ultraComboEditorCurrentOffice.Name = "ultraComboEditorCurrentOffice";
            this.ultraComboEditorCurrentOffice.Size = new System.Drawing.Size(188, 23);
            this.ultraComboEditorCurrentOffice.SyncWithCurrencyManager = false;
            this.ultraComboEditorCurrentOffice.TabIndex = 13;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(507, 158);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "&Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(588, 158);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ChangeProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CheckDirtyRequired = true;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.ultraGroupBoxProfile);
            this.Name = "ChangeProfile";
            this.Size = new System.Drawing.Size(666, 190);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxProfile)).EndInit();
            this.ultraGroupBoxProfile.ResumeLayout(false);
            this.ProfilePanel.ResumeLayout(false);
            this.ProfilePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_pagerno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mobileno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_telephoneno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_faxno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCurrentOffice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxProfile;
        private System.Windows.Forms.TableLayoutPanel ProfilePanel;
        private Infragistics.Win.Misc.UltraLabel titleLabel;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_title;
        private Infragistics.Win.Misc.UltraLabel telLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_telephoneno;
        private Infragistics.Win.Misc.UltraLabel faxLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_faxno;
        private Infragistics.Win.Misc.UltraLabel mobileLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_mobileno;
        private Infragistics.Win.Misc.UltraLabel pagerLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_pagerno;
        private Infragistics.Win.Misc.UltraLabel emailLabel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txt_email;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRN;
        private Infragistics.Win.Misc.UltraButton saveButton;
        private Infragistics.Win.Misc.UltraButton cancelButton;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorCurrentOffice;
    }
}
