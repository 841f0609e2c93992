using System;
using NetSpot.Controls;
using NetSpot.Visual.Controls;
using NetSpot.Properties;

namespace NetSpot.Visual.Dialogs
{
    partial class AboutForm
    {
        /// <summary>
        /// Disposes of the managed resources used by this instance.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to dispose of both unmanaged and managed resources; <c>false</c> to dispose of unmanaged resources only.
        /// </param>
        protected override void Dispose(Boolean disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_InnerLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            m_TopLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            m_CaptionLayout_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            m_CloseCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            m_Logo_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            m_AppName_Label = new NetSpot.Controls.Label();
            m_AppVersion_Label = new NetSpot.Controls.Label();
            m_Copyrights_Label = new NetSpot.Controls.Label();
            m_LicenseType_Label = new NetSpot.Controls.Label();
            m_UpgradeCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            m_TrialLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            m_WhiteFieldLeft_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            m_WhiteFieldRight_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            m_Trial_Label = new NetSpot.Controls.Label();
            m_InnerLayout_TableLayoutPanel.SuspendLayout();
            m_TopLayout_TableLayoutPanel.SuspendLayout();
            m_CaptionLayout_FlowLayoutPanel.SuspendLayout();
            m_TrialLayout_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_InnerLayout_TableLayoutPanel
            // 
            m_InnerLayout_TableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(234)))), ((Int32)(((Byte)(237)))), ((Int32)(((Byte)(245)))));
            m_InnerLayout_TableLayoutPanel.ColumnCount = 3;
            m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_TopLayout_TableLayoutPanel, 0, 0);
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_AppName_Label, 0, 1);
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_AppVersion_Label, 0, 2);
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_Copyrights_Label, 0, 8);
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_LicenseType_Label, 0, 4);
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_UpgradeCmd_ImageButton, 1, 6);
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_TrialLayout_TableLayoutPanel, 0, 5);
            m_InnerLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_InnerLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_InnerLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
            m_InnerLayout_TableLayoutPanel.RowCount = 9;
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 430);
            m_InnerLayout_TableLayoutPanel.TabIndex = 0;
            // 
            // m_TopLayout_TableLayoutPanel
            // 
            m_TopLayout_TableLayoutPanel.BackgroundImage = Resources.Pr_HeaderBackground_420x162;
            m_TopLayout_TableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_TopLayout_TableLayoutPanel.ColumnCount = 3;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_TopLayout_TableLayoutPanel, 3);
            m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_TopLayout_TableLayoutPanel.Controls.Add(m_CaptionLayout_FlowLayoutPanel, 0, 0);
            m_TopLayout_TableLayoutPanel.Controls.Add(m_Logo_ImageBox, 1, 2);
            m_TopLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_TopLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_TopLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_TopLayout_TableLayoutPanel.Name = "m_TopLayout_TableLayoutPanel";
            m_TopLayout_TableLayoutPanel.RowCount = 3;
            m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_TopLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 162);
            m_TopLayout_TableLayoutPanel.TabIndex = 0;
            // 
            // m_CaptionLayout_FlowLayoutPanel
            // 
            m_CaptionLayout_FlowLayoutPanel.AutoSize = true;
            m_CaptionLayout_FlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            m_TopLayout_TableLayoutPanel.SetColumnSpan(m_CaptionLayout_FlowLayoutPanel, 3);
            m_CaptionLayout_FlowLayoutPanel.Controls.Add(m_CloseCmd_ImageButton);
            m_CaptionLayout_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_CaptionLayout_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            m_CaptionLayout_FlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_CaptionLayout_FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_CaptionLayout_FlowLayoutPanel.Name = "m_CaptionLayout_FlowLayoutPanel";
            m_CaptionLayout_FlowLayoutPanel.Size = new System.Drawing.Size(420, 30);
            m_CaptionLayout_FlowLayoutPanel.TabIndex = 1;
            m_CaptionLayout_FlowLayoutPanel.MouseDown += CaptionLayout_FlowLayoutPanel_MouseDown;
            // 
            // m_CloseCmd_ImageButton
            // 
            m_CloseCmd_ImageButton.AutoSize = true;
            m_CloseCmd_ImageButton.BackColor = System.Drawing.Color.Transparent;
            m_CloseCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.Transparent;
            m_CloseCmd_ImageButton.BackColor_Focused = System.Drawing.Color.Transparent;
            m_CloseCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((Int32)(((Byte)(40)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))));
            m_CloseCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((Int32)(((Byte)(80)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))));
            m_CloseCmd_ImageButton.Bordered = false;
            m_CloseCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_CloseCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            m_CloseCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            m_CloseCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.FromArgb(((Int32)(((Byte)(120)))), ((Int32)(((Byte)(120)))), ((Int32)(((Byte)(120)))));
            m_CloseCmd_ImageButton.Image.Variants.Add(new ImageVariant { Image = Resources.Btn_CloseForm_24x24 });
            m_CloseCmd_ImageButton.Image.Variants.Add(new ImageVariant { Image = Resources.Btn_CloseForm_48x48, ScalePreset = ImageScalePreset.ScalePercentage200 });
            m_CloseCmd_ImageButton.Location = new System.Drawing.Point(390, 0);
            m_CloseCmd_ImageButton.Margin = new System.Windows.Forms.Padding(0);
            m_CloseCmd_ImageButton.Name = "m_CloseCmd_ImageButton";
            m_CloseCmd_ImageButton.Padding = new System.Windows.Forms.Padding(3);
            m_CloseCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            m_CloseCmd_ImageButton.Size = new System.Drawing.Size(30, 30);
            m_CloseCmd_ImageButton.TabIndex = 1;
            m_CloseCmd_ImageButton.Text = "";
            m_CloseCmd_ImageButton.Click += CloseCmd_ImageButton_Click;
            // 
            // m_Logo_ImageBox
            // 
            m_Logo_ImageBox.BackColor = System.Drawing.Color.Transparent;
            m_Logo_ImageBox.Image.Variants.Add(new ImageVariant { Image = Resources.App_Logo_128x128 });
            m_Logo_ImageBox.Image.Variants.Add(new ImageVariant { Image = Resources.App_Logo_256x256, ScalePreset = ImageScalePreset.ScalePercentage200 });
            m_Logo_ImageBox.Location = new System.Drawing.Point(146, 34);
            m_Logo_ImageBox.Margin = new System.Windows.Forms.Padding(0);
            m_Logo_ImageBox.Name = "m_Logo_ImageBox";
            m_Logo_ImageBox.Size = new System.Drawing.Size(128, 128);
            m_Logo_ImageBox.TabIndex = 2;
            // 
            // m_AppName_Label
            // 
            m_AppName_Label.AutoSize = true;
            m_AppName_Label.BackgroundPicture = null;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_AppName_Label, 3);
            m_AppName_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            m_AppName_Label.Font = new System.Drawing.Font("Segoe UI", 36F, System.Drawing.FontStyle.Bold);
            m_AppName_Label.Location = new System.Drawing.Point(10, 167);
            m_AppName_Label.Margin = new System.Windows.Forms.Padding(10, 5, 10, 0);
            m_AppName_Label.Name = "m_AppName_Label";
            m_AppName_Label.Size = new System.Drawing.Size(400, 65);
            m_AppName_Label.TabIndex = 1;
            m_AppName_Label.Text = "AppName";
            m_AppName_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_AppVersion_Label
            // 
            m_AppVersion_Label.AutoSize = true;
            m_AppVersion_Label.BackgroundPicture = null;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_AppVersion_Label, 3);
            m_AppVersion_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            m_AppVersion_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            m_AppVersion_Label.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(140)))), ((Int32)(((Byte)(150)))), ((Int32)(((Byte)(180)))));
            m_AppVersion_Label.Location = new System.Drawing.Point(10, 232);
            m_AppVersion_Label.Margin = new System.Windows.Forms.Padding(10, 0, 10, 5);
            m_AppVersion_Label.Name = "m_AppVersion_Label";
            m_AppVersion_Label.Size = new System.Drawing.Size(400, 15);
            m_AppVersion_Label.TabIndex = 2;
            m_AppVersion_Label.Text = "AppVersion";
            m_AppVersion_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_Copyrights_Label
            // 
            m_Copyrights_Label.AutoSize = true;
            m_Copyrights_Label.BackgroundPicture = null;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_Copyrights_Label, 3);
            m_Copyrights_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            m_Copyrights_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            m_Copyrights_Label.ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(140)))), ((Int32)(((Byte)(150)))), ((Int32)(((Byte)(180)))));
            m_Copyrights_Label.Location = new System.Drawing.Point(10, 405);
            m_Copyrights_Label.Margin = new System.Windows.Forms.Padding(10);
            m_Copyrights_Label.Name = "m_Copyrights_Label";
            m_Copyrights_Label.Size = new System.Drawing.Size(400, 15);
            m_Copyrights_Label.TabIndex = 3;
            m_Copyrights_Label.Text = "Copyrights © 2018";
            m_Copyrights_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_LicenseType_Label
            // 
            m_LicenseType_Label.AutoSize = true;
            m_LicenseType_Label.BackgroundPicture = null;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_LicenseType_Label, 3);
            m_LicenseType_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            m_LicenseType_Label.Font = new System.Drawing.Font("Segoe UI", 16F);
            m_LicenseType_Label.Location = new System.Drawing.Point(10, 266);
            m_LicenseType_Label.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            m_LicenseType_Label.Name = "m_LicenseType_Label";
            m_LicenseType_Label.Size = new System.Drawing.Size(400, 30);
            m_LicenseType_Label.TabIndex = 5;
            m_LicenseType_Label.Text = "Licence";
            m_LicenseType_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_UpgradeCmd_ImageButton
            // 
            m_UpgradeCmd_ImageButton.AutoSize = true;
            m_UpgradeCmd_ImageButton.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(60)))), ((Int32)(((Byte)(160)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.FromArgb(((Int32)(((Byte)(110)))), ((Int32)(((Byte)(185)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BackColor_Focused = System.Drawing.Color.FromArgb(((Int32)(((Byte)(60)))), ((Int32)(((Byte)(160)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((Int32)(((Byte)(80)))), ((Int32)(((Byte)(170)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((Int32)(((Byte)(110)))), ((Int32)(((Byte)(185)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(40)))), ((Int32)(((Byte)(150)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BorderColor_Disabled = System.Drawing.Color.FromArgb(((Int32)(((Byte)(90)))), ((Int32)(((Byte)(175)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(((Int32)(((Byte)(40)))), ((Int32)(((Byte)(150)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(((Int32)(((Byte)(60)))), ((Int32)(((Byte)(160)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(((Int32)(((Byte)(90)))), ((Int32)(((Byte)(175)))), ((Int32)(((Byte)(255)))));
            m_UpgradeCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            m_UpgradeCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            m_UpgradeCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            m_UpgradeCmd_ImageButton.ForeColor = System.Drawing.Color.White;
            m_UpgradeCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.White;
            m_UpgradeCmd_ImageButton.Location = new System.Drawing.Point(150, 352);
            m_UpgradeCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 15, 5, 5);
            m_UpgradeCmd_ImageButton.MinimumSize = new System.Drawing.Size(120, 0);
            m_UpgradeCmd_ImageButton.Name = "m_UpgradeCmd_ImageButton";
            m_UpgradeCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
            m_UpgradeCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            m_UpgradeCmd_ImageButton.Size = new System.Drawing.Size(120, 29);
            m_UpgradeCmd_ImageButton.TabIndex = 6;
            m_UpgradeCmd_ImageButton.Text = "Upgrade Now";
            m_UpgradeCmd_ImageButton.Visible = false;
            m_UpgradeCmd_ImageButton.Click += UpgradeCmd_ImageButton_Click;
            // 
            // m_TrialLayout_TableLayoutPanel
            // 
            m_TrialLayout_TableLayoutPanel.ColumnCount = 3;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_TrialLayout_TableLayoutPanel, 3);
            m_TrialLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TrialLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_TrialLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TrialLayout_TableLayoutPanel.Controls.Add(m_WhiteFieldLeft_ImageBox, 0, 0);
            m_TrialLayout_TableLayoutPanel.Controls.Add(m_WhiteFieldRight_ImageBox, 2, 0);
            m_TrialLayout_TableLayoutPanel.Controls.Add(m_Trial_Label, 1, 0);
            m_TrialLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_TrialLayout_TableLayoutPanel.Location = new System.Drawing.Point(30, 306);
            m_TrialLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(30, 5, 30, 5);
            m_TrialLayout_TableLayoutPanel.Name = "m_TrialLayout_TableLayoutPanel";
            m_TrialLayout_TableLayoutPanel.RowCount = 1;
            m_TrialLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_TrialLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            m_TrialLayout_TableLayoutPanel.Size = new System.Drawing.Size(360, 26);
            m_TrialLayout_TableLayoutPanel.TabIndex = 7;
            // 
            // m_WhiteFieldLeft_ImageBox
            // 
            m_WhiteFieldLeft_ImageBox.Image.Variants.Add(new ImageVariant { Image = Resources.Pr_WhiteFieldLeft_5x26 });
            m_WhiteFieldLeft_ImageBox.Image.Variants.Add(new ImageVariant { Image = Resources.Pr_WhiteFieldLeft_10x52, ScalePreset = ImageScalePreset.ScalePercentage200 });
            m_WhiteFieldLeft_ImageBox.Location = new System.Drawing.Point(0, 0);
            m_WhiteFieldLeft_ImageBox.Margin = new System.Windows.Forms.Padding(0);
            m_WhiteFieldLeft_ImageBox.Name = "m_WhiteFieldLeft_ImageBox";
            m_WhiteFieldLeft_ImageBox.Size = new System.Drawing.Size(5, 26);
            m_WhiteFieldLeft_ImageBox.TabIndex = 0;
            // 
            // m_WhiteFieldRight_ImageBox
            // 
            m_WhiteFieldRight_ImageBox.Image.Variants.Add(new ImageVariant { Image = Resources.Pr_WhiteFieldRight_5x26 });
            m_WhiteFieldRight_ImageBox.Image.Variants.Add(new ImageVariant { Image = Resources.Pr_WhiteFieldRight_10x52, ScalePreset = ImageScalePreset.ScalePercentage200 });
            m_WhiteFieldRight_ImageBox.Location = new System.Drawing.Point(355, 0);
            m_WhiteFieldRight_ImageBox.Margin = new System.Windows.Forms.Padding(0);
            m_WhiteFieldRight_ImageBox.Name = "m_WhiteFieldRight_ImageBox";
            m_WhiteFieldRight_ImageBox.Size = new System.Drawing.Size(5, 26);
            m_WhiteFieldRight_ImageBox.TabIndex = 1;
            // 
            // m_Trial_Label
            // 
            m_Trial_Label.AutoSize = true;
            m_Trial_Label.BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(249)))), ((Int32)(((Byte)(251)))), ((Int32)(((Byte)(253)))));
            m_Trial_Label.BackgroundPicture = null;
            m_Trial_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            m_Trial_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            m_Trial_Label.Location = new System.Drawing.Point(5, 0);
            m_Trial_Label.Margin = new System.Windows.Forms.Padding(0);
            m_Trial_Label.Name = "m_Trial_Label";
            m_Trial_Label.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            m_Trial_Label.Size = new System.Drawing.Size(350, 26);
            m_Trial_Label.TabIndex = 2;
            m_Trial_Label.Text = "Trial";
            m_Trial_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(420, 430);
            ControlBox = false;
            Controls.Add(m_InnerLayout_TableLayoutPanel);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(204)));
            ForeColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(60)))), ((Int32)(((Byte)(60)))), ((Int32)(((Byte)(60)))));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(420, 400);
            Name = "AboutForm";
            ShowIcon = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
            m_InnerLayout_TableLayoutPanel.PerformLayout();
            m_TopLayout_TableLayoutPanel.ResumeLayout(false);
            m_TopLayout_TableLayoutPanel.PerformLayout();
            m_CaptionLayout_FlowLayoutPanel.ResumeLayout(false);
            m_CaptionLayout_FlowLayoutPanel.PerformLayout();
            m_TrialLayout_TableLayoutPanel.ResumeLayout(false);
            m_TrialLayout_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private ImageSet m_BackgroundImageSet;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel m_InnerLayout_TableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel m_TopLayout_TableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel m_CaptionLayout_FlowLayoutPanel;
        private ImageBox m_Logo_ImageBox;
        private Label m_AppName_Label;
        private Label m_AppVersion_Label;
        private Label m_Copyrights_Label;
        private Label m_LicenseType_Label;
        private ImageButton m_CloseCmd_ImageButton;
        private ImageButton m_UpgradeCmd_ImageButton;
        private System.Windows.Forms.TableLayoutPanel m_TrialLayout_TableLayoutPanel;
        private ImageBox m_WhiteFieldLeft_ImageBox;
        private ImageBox m_WhiteFieldRight_ImageBox;
        private Label m_Trial_Label;
    }
}
