/*
 * Modal dialog that asks whether to rotate a loaded map. The caller reads DialogResult: OK comes
 * from the counterclockwise button, Yes from the clockwise button, and Cancel from the keep button
 * or Escape.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NetSpot.Survey
{
    public class RotateQuestionForm : Form
    {
        private IContainer components;

        private TableLayoutPanel InnerLayout;
        private FlowLayoutPanel CommandPanel;
        private NetSpot.Controls.Separator CommandPanelSeparator;
        private NetSpot.Controls.Button CounterclockwiseBtn;
        private NetSpot.Controls.Button CancelBtn;
        private NetSpot.Controls.Button ClockwiseBtn;
        private Label MessageLabel;
        private NetSpot.Visual.Controls.ImageBox m_Icon_ImageBox;

        public RotateQuestionForm()
        {
            InitializeComponent();

            // Replaces the built-in English texts with localized strings once the controls exist.
            this.Text = Localization.Lang.SRV_ROT_CAPT_NORMAL;
            MessageLabel.Text = Localization.Lang.SRV_ROT_QUESTION;
            CancelBtn.Text = Localization.Lang.SRV_ROT_BTN_KEEP_ORIENTATION;
        }

        protected override void OnKeyDown(KeyEventArgs args)
        {
            base.OnKeyDown(args);

            // KeyPreview is on, so the form sees Escape even when a button has focus, and it
            // treats Escape as Cancel.
            if (args.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            NetSpot.Controls.Picture picture13 = new NetSpot.Controls.Picture();
            NetSpot.Controls.Picture picture14 = new NetSpot.Controls.Picture();
            NetSpot.Visual.Controls.ImageVariant imageVariant1 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant2 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant3 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant4 = new NetSpot.Visual.Controls.ImageVariant();
            this.InnerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.CancelBtn = new NetSpot.Controls.Button();
            this.ClockwiseBtn = new NetSpot.Controls.Button();
            this.CounterclockwiseBtn = new NetSpot.Controls.Button();
            this.CommandPanelSeparator = new NetSpot.Controls.Separator();
            this.m_Icon_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            this.CommandPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.InnerLayout.SuspendLayout();
            this.CommandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // InnerLayout
            // 
            this.InnerLayout.ColumnCount = 2;
            this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InnerLayout.Controls.Add(this.MessageLabel, 1, 0);
            this.InnerLayout.Controls.Add(this.CommandPanel, 0, 2);
            this.InnerLayout.Controls.Add(this.CommandPanelSeparator, 0, 1);
            this.InnerLayout.Controls.Add(this.m_Icon_ImageBox, 0, 0);
            this.InnerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InnerLayout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.InnerLayout.Location = new System.Drawing.Point(0, 0);
            this.InnerLayout.Margin = new System.Windows.Forms.Padding(0);
            this.InnerLayout.Name = "InnerLayout";
            this.InnerLayout.RowCount = 3;
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.InnerLayout.Size = new System.Drawing.Size(622, 136);
            this.InnerLayout.TabIndex = 0;
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoEllipsis = true;
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.CausesValidation = false;
            this.MessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageLabel.ForeColor = System.Drawing.Color.Black;
            this.MessageLabel.Location = new System.Drawing.Point(89, 15);
            this.MessageLabel.Margin = new System.Windows.Forms.Padding(5, 15, 35, 15);
            this.MessageLabel.MaximumSize = new System.Drawing.Size(500, 400);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(498, 65);
            this.MessageLabel.TabIndex = 1;
            this.MessageLabel.Text = "It seem that the map you loaded is not correctly aligned. For optimized use of th" +
    "e workspace we recommend using horizontal maps.";
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CancelBtn
            // 
            this.CancelBtn.AutoSize = true;
            this.CancelBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelBtn.BackColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.CancelBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.CancelBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
            this.CancelBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.CancelBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.CancelBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
            this.CancelBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.CancelBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.CancelBtn.ForeColor = System.Drawing.Color.Black;
            this.CancelBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.CancelBtn.ForeColorOnFocus = System.Drawing.Color.Black;
            this.CancelBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
            this.CancelBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
            this.CancelBtn.Location = new System.Drawing.Point(485, 5);
            this.CancelBtn.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.CancelBtn.Menu = null;
            this.CancelBtn.MinimumSize = new System.Drawing.Size(120, 30);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.CancelBtn.Picture = null;
            this.CancelBtn.PictureTextSpace = 2;
            this.CancelBtn.Size = new System.Drawing.Size(132, 30);
            this.CancelBtn.TabIndex = 0;
            this.CancelBtn.Text = "&Keep it, don\'t rotate";
            // 
            // ClockwiseBtn
            // 
            this.ClockwiseBtn.AutoSize = true;
            this.ClockwiseBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClockwiseBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ClockwiseBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ClockwiseBtn.BackColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.ClockwiseBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ClockwiseBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
            this.ClockwiseBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.ClockwiseBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ClockwiseBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.ClockwiseBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
            this.ClockwiseBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.ClockwiseBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
            this.ClockwiseBtn.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ClockwiseBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.ClockwiseBtn.ForeColor = System.Drawing.Color.Black;
            this.ClockwiseBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.ClockwiseBtn.ForeColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ClockwiseBtn.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ClockwiseBtn.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ClockwiseBtn.Location = new System.Drawing.Point(450, 5);
            this.ClockwiseBtn.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.ClockwiseBtn.Menu = null;
            this.ClockwiseBtn.MinimumSize = new System.Drawing.Size(30, 30);
            this.ClockwiseBtn.Name = "ClockwiseBtn";
            this.ClockwiseBtn.Padding = new System.Windows.Forms.Padding(6, 3, 2, 2);
            picture13.Image_192 = global::NetSpot.Properties.Resources.Btn_Rotate_Clockwise_32x36;
            picture13.Image_96 = global::NetSpot.Properties.Resources.Btn_Rotate_Clockwise_16x18;
            this.ClockwiseBtn.Picture = picture13;
            this.ClockwiseBtn.PictureTextSpace = 2;
            this.ClockwiseBtn.Size = new System.Drawing.Size(30, 30);
            this.ClockwiseBtn.TabIndex = 1;
            // 
            // CounterclockwiseBtn
            // 
            this.CounterclockwiseBtn.AutoSize = true;
            this.CounterclockwiseBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CounterclockwiseBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CounterclockwiseBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CounterclockwiseBtn.BackColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(220)))), ((int)(((byte)(235)))));
            this.CounterclockwiseBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.CounterclockwiseBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
            this.CounterclockwiseBtn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.CounterclockwiseBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CounterclockwiseBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(200)))), ((int)(((byte)(215)))));
            this.CounterclockwiseBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
            this.CounterclockwiseBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.CounterclockwiseBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
            this.CounterclockwiseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CounterclockwiseBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.CounterclockwiseBtn.ForeColor = System.Drawing.Color.Black;
            this.CounterclockwiseBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.CounterclockwiseBtn.ForeColorOnFocus = System.Drawing.Color.Black;
            this.CounterclockwiseBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
            this.CounterclockwiseBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
            this.CounterclockwiseBtn.Location = new System.Drawing.Point(415, 5);
            this.CounterclockwiseBtn.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.CounterclockwiseBtn.Menu = null;
            this.CounterclockwiseBtn.MinimumSize = new System.Drawing.Size(30, 30);
            this.CounterclockwiseBtn.Name = "CounterclockwiseBtn";
            this.CounterclockwiseBtn.Padding = new System.Windows.Forms.Padding(6, 3, 2, 2);
            picture14.Image_192 = global::NetSpot.Properties.Resources.Btn_Rotate_Counterclockwise_32x36;
            picture14.Image_96 = global::NetSpot.Properties.Resources.Btn_Rotate_Counterclockwise_16x18;
            this.CounterclockwiseBtn.Picture = picture14;
            this.CounterclockwiseBtn.PictureTextSpace = 0;
            this.CounterclockwiseBtn.Size = new System.Drawing.Size(30, 30);
            this.CounterclockwiseBtn.TabIndex = 2;
            // 
            // CommandPanelSeparator
            // 
            this.InnerLayout.SetColumnSpan(this.CommandPanelSeparator, 2);
            this.CommandPanelSeparator.DashPattern = new float[] {
        3F,
        1F};
            this.CommandPanelSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommandPanelSeparator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.CommandPanelSeparator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CommandPanelSeparator.Location = new System.Drawing.Point(0, 95);
            this.CommandPanelSeparator.Margin = new System.Windows.Forms.Padding(0);
            this.CommandPanelSeparator.MinimumSize = new System.Drawing.Size(1, 1);
            this.CommandPanelSeparator.Name = "CommandPanelSeparator";
            this.CommandPanelSeparator.Size = new System.Drawing.Size(622, 1);
            this.CommandPanelSeparator.TabIndex = 4;
            // 
            // m_Icon_ImageBox
            // 
            imageVariant1.Image = global::NetSpot.Properties.Resources.Mb_Confirm_64x64;
            imageVariant2.Image = global::NetSpot.Properties.Resources.Mb_Confirm_80x80;
            imageVariant2.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage125;
            imageVariant3.Image = global::NetSpot.Properties.Resources.Mb_Confirm_96x96;
            imageVariant3.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage150;
            imageVariant4.Image = global::NetSpot.Properties.Resources.Mb_Confirm_128x128;
            imageVariant4.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
            this.m_Icon_ImageBox.Image.Variants.Add(imageVariant1);
            this.m_Icon_ImageBox.Image.Variants.Add(imageVariant2);
            this.m_Icon_ImageBox.Image.Variants.Add(imageVariant3);
            this.m_Icon_ImageBox.Image.Variants.Add(imageVariant4);
            this.m_Icon_ImageBox.Location = new System.Drawing.Point(15, 15);
            this.m_Icon_ImageBox.Margin = new System.Windows.Forms.Padding(15, 15, 5, 15);
            this.m_Icon_ImageBox.Name = "m_Icon_ImageBox";
            this.m_Icon_ImageBox.Size = new System.Drawing.Size(64, 64);
            this.m_Icon_ImageBox.TabIndex = 5;
            // 
            // CommandPanel
            // 
            this.CommandPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.InnerLayout.SetColumnSpan(this.CommandPanel, 2);
            this.CommandPanel.Controls.Add(this.CancelBtn);
            this.CommandPanel.Controls.Add(this.ClockwiseBtn);
            this.CommandPanel.Controls.Add(this.CounterclockwiseBtn);
            this.CommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommandPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.CommandPanel.Location = new System.Drawing.Point(0, 96);
            this.CommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.CommandPanel.Name = "CommandPanel";
            this.CommandPanel.Size = new System.Drawing.Size(622, 40);
            this.CommandPanel.TabIndex = 0;
            this.CommandPanel.WrapContents = false;
            // 
            // RotateQuestionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.White;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(622, 136);
            this.Controls.Add(this.InnerLayout);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RotateQuestionForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change orientation or keep it?";
            this.InnerLayout.ResumeLayout(false);
            this.InnerLayout.PerformLayout();
            this.CommandPanel.ResumeLayout(false);
            this.CommandPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
