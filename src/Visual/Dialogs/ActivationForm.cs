/*
 * Shows a borderless dialog where the user types a 29-character activation code. Events are raised
 * to the host for activating, recovering a lost code or upgrading. While the box is empty and
 * unfocused, a gray placeholder mask stands in its text. The Enter and Leave handlers swap that
 * mask in and out, and the Key property hides it from callers. Each text change re-checks the code
 * pattern to enable or disable the Activate button. When the form is shown, it picks a header
 * background to match the screen DPI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using NetSpot.Localization;
using NetSpot.Visual.Controls;

namespace NetSpot.Visual.Dialogs {
    public class ActivationForm : Form {
        /// <summary>
        /// Holds the 1x and 200% header backgrounds. OnShown hands it the measured scale, and it
        /// returns the image to draw.
        /// </summary>
        private readonly ImageSet m_BackgroundImageSet;
        /// <summary>
        /// The text box's designer color, restored when the user starts typing over the
        /// placeholder.
        /// </summary>
        private readonly Color m_TextBoxOriginalForeColor;
        private readonly Color m_TextBoxPlaceholderForeColor;

        /// <summary>
        /// Raised from button clicks with EventArgs.Empty. Recover and Upgrade leave the dialog
        /// open; only Activate closes it first.
        /// </summary>
        public event EventHandler RecoverRequested;
        public event EventHandler UpgradeRequested;
        public event EventHandler ActivateRequested;

        public string Key {
            get {
                // While the placeholder mask is showing, callers get an empty string instead of
                // the mask, so it is never treated as a typed code.
                return (m_Key_TextBox.Text.Equals("XXXXX-XXXXX-XXXXX-XXXXX-XXXXX") ? string.Empty : m_Key_TextBox.Text);
            }
            set {
                // Writes straight to the box, which fires TextChanged and so re-evaluates whether
                // Activate is enabled.
                m_Key_TextBox.Text = value;
            }
        }

        public ActivationForm() {
            #region Background image set

            // Built before InitializeComponent and kept for the form's lifetime, because OnShown
            // needs it after layout.
            this.m_BackgroundImageSet = new ImageSet();

            {
                ImageVariant imageVariant = new ImageVariant(Properties.Resources.Pr_HeaderBackground_420x162,
                                                             ImageScalePreset.ScaleBase,
                                                             1.0f);

                this.m_BackgroundImageSet.Variants.Add(imageVariant);

                imageVariant = new ImageVariant(Properties.Resources.Pr_HeaderBackground_840x324,
                                                ImageScalePreset.ScalePercentage200,
                                                1.0f);

                this.m_BackgroundImageSet.Variants.Add(imageVariant);
            }

            #endregion

            this.m_TextBoxPlaceholderForeColor = Color.FromArgb(180,
                                                                180,
                                                                180);

            // The localized texts below must come after this call, since they overwrite the
            // designer's default captions.
            InitializeComponent();

            this.m_KeyHeader_Label.Text = Lang.ACT_KEY;

            this.m_RecoverCmdHeader_Label.Text =
                Lang.ACT_RECOVER_KEY;

            this.m_RecoverCmd_ImageButton.Text =
                Lang.ACT_BTN_RECOVER_KEY;

            this.m_CancelCmd_ImageButton.Text =
                Lang.ACT_BTN_CANCEL;

            this.m_UpgradeCmd_ImageButton.Text =
                Lang.ACT_BTN_UPGRADE;

            this.m_ActivateCmd_ImageButton.Text =
                Lang.ACT_BTN_ACTIVATE;

            // Read after InitializeComponent, so it captures the designer color (60,60,60), and
            // before the placeholder color below replaces it.
            this.m_TextBoxOriginalForeColor = this.m_Key_TextBox.ForeColor;

            this.m_Key_TextBox.Text = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";
            this.m_Key_TextBox.ForeColor = this.m_TextBoxPlaceholderForeColor;
        }

        protected override void OnShown(
          EventArgs args) {
            base.OnShown(args);

            // Get the current DPI values and use this information to select most appropriate background
            // image for the top layout panel.

            using (Graphics graphics = this.CreateGraphics()) {
                // The scale uses the smaller axis DPI relative to 96. For example, at 144 DPI the
                // scale is 1.5, and at 192 DPI it is 2.0.
                float dpiScaleValue = Math.Min(graphics.DpiX, graphics.DpiY) / 96.0f;

                this.m_TopLayout_TableLayoutPanel.BackgroundImage =
                    this.m_BackgroundImageSet.GetCompatibleImage(dpiScaleValue);

                // Invalidate this control in order to make it update selected background image.
                this.m_TopLayout_TableLayoutPanel.Invalidate();
            }
        }

        protected override void OnKeyDown(
          KeyEventArgs args) {
            base.OnKeyDown(args);

            // Close current form when ESC was hit.
            if (args.KeyCode == Keys.Escape) {
                // This also catches Escape while a child control has focus, because
                // InitializeComponent sets KeyPreview to true.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        protected virtual void OnRecoverRequested(EventArgs args) {
            #region Arguments check

            // Raising with null throws here instead of passing null to the handlers. The click
            // handlers always pass EventArgs.Empty.
            if (args == null) {
                throw new ArgumentNullException("args", "The parameter value is null.");
            }

            #endregion

            if (RecoverRequested != null)
                RecoverRequested(this, args);
        }

        protected virtual void OnUpgradeRequested(EventArgs args) {
            #region Arguments check

            if (args == null) {
                throw new ArgumentNullException("args", "The parameter value is null.");
            }

            #endregion

            if (UpgradeRequested != null)
                UpgradeRequested(this, args);
        }

        protected virtual void OnActivateRequested(EventArgs args) {
            #region Arguments check

            if (args == null) {
                throw new ArgumentNullException("args", "The parameter value is null.");
            }

            #endregion

            if (ActivateRequested != null)
                ActivateRequested(this, args);
        }

        private void CaptionLayout_FlowLayoutPanel_MouseDown(object sender,
          MouseEventArgs args) {
            // The form has no border or title bar, so the top caption strip serves as the drag
            // area, for the left button only.
            if (args.Button == MouseButtons.Left) {
                FormHelper.DragMove(this);
            }
        }

        private void CloseCmd_ImageButton_Click(object sender,
          EventArgs args) {
            ImageButton button = (sender as ImageButton);

            if (button != null) {
                // The result comes from the button itself. The designer sets both the close and
                // cancel buttons to Cancel.
                this.DialogResult = button.DialogResult;

                this.Close();
            }
        }

        private void Key_TextBox_Enter(object sender,
          EventArgs args) {
            TextBox textBox = (sender as TextBox);

            // Only the exact mask is cleared, so any real text the user typed survives focus
            // changes.
            if (textBox != null && textBox.Text.Equals("XXXXX-XXXXX-XXXXX-XXXXX-XXXXX")) {
                textBox.Text = string.Empty;
                textBox.ForeColor = this.m_TextBoxOriginalForeColor;
            }
        }

        private void Key_TextBox_Leave(object sender,
          EventArgs args) {
            TextBox textBox = (sender as TextBox);

            // Restores the mask only when the box is left fully empty; partial input stays as
            // typed.
            if (textBox != null && textBox.Text.Equals(string.Empty)) {
                textBox.Text = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";
                textBox.ForeColor = this.m_TextBoxPlaceholderForeColor;
            }
        }

        private void Key_TextBox_TextChanged(object sender,
          EventArgs args) {
            // Activate is enabled only for five groups of five letters or digits joined by
            // hyphens, 29 characters in all, which equals MaxLength. The mask itself would match
            // this pattern, but Key turns it into an empty string first, so the button stays
            // disabled.
            this.m_ActivateCmd_ImageButton.Enabled =
                Regex.IsMatch(this.Key,
                              @"\A([A-Z0-9]{5}-){4}[A-Z0-9]{5}\z",
                              RegexOptions.IgnoreCase);
        }

        private void RecoverCmd_ImageButton_Click(object sender,
          EventArgs args) {

            // Unlike Activate, this does not set DialogResult or close the dialog, so the host
            // decides what follows.
            this.OnRecoverRequested(EventArgs.Empty);
        }

        private void CancelCmd_ImageButton_Click(object sender,
          EventArgs args) {
            ImageButton button = (sender as ImageButton);

            if (button != null) {
                this.DialogResult = button.DialogResult;

                this.Close();
            }
        }

        private void UpgradeCmd_ImageButton_Click(object sender,
          EventArgs args) {

            this.OnUpgradeRequested(EventArgs.Empty);
        }

        private void ActivateCmd_ImageButton_Click(object sender,
          EventArgs args) {
            ImageButton button = (sender as ImageButton);

            // DialogResult (OK) and Close come before ActivateRequested, so handlers already see
            // the dialog's result set.
            if (button != null) {
                this.DialogResult = DialogResult.OK;

                this.Close();

                this.OnActivateRequested(EventArgs.Empty);
            }
        }

        protected override void Dispose(
          bool disposing) {
            // The components container is never filled in InitializeComponent, so this check keeps
            // the call guarded.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column outer table whose two 50% side columns center the key box. Its
        /// rows hold the header, the prompt, the key, the recover line, a separator and the button
        /// bar. The Activate button starts disabled, and the key box forces upper case. Layout is
        /// suspended while children are added and resumed at the end.
        /// </summary>
        private void InitializeComponent() {
            NetSpot.Visual.Controls.ImageVariant closeImageVariant = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant closeImageVariant200 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant logoImageVariant = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant logoImageVariant200 = new NetSpot.Visual.Controls.ImageVariant();

            this.m_CloseCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            this.m_Logo_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            this.m_Key_TextBox = new NetSpot.Controls.TextBox();
            this.m_KeyHeader_Label = new NetSpot.Controls.Label();
            this.m_ActivateCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            this.m_UpgradeCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            this.m_InnerLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            m_TopLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            m_BottomLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            m_CaptionLayout_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_Bottom_Separator = new NetSpot.Controls.Separator();
            m_CancelCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            m_CenterLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_RecoverCmdHeader_Label = new NetSpot.Controls.Label();
            this.m_RecoverCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            m_InnerLayout_TableLayoutPanel.SuspendLayout();
            m_TopLayout_TableLayoutPanel.SuspendLayout();
            m_CaptionLayout_FlowLayoutPanel.SuspendLayout();
            m_BottomLayout_TableLayoutPanel.SuspendLayout();
            m_CenterLayout_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_InnerLayout_TableLayoutPanel
            // 
            m_InnerLayout_TableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            m_InnerLayout_TableLayoutPanel.ColumnCount = 3;
            m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_TopLayout_TableLayoutPanel, 0, 0);
            m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Key_TextBox, 1, 3);
            m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_KeyHeader_Label, 0, 2);
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_BottomLayout_TableLayoutPanel, 0, 8);
            m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_Bottom_Separator, 0, 7);
            m_InnerLayout_TableLayoutPanel.Controls.Add(m_CenterLayout_TableLayoutPanel, 0, 5);
            m_InnerLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_InnerLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_InnerLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
            m_InnerLayout_TableLayoutPanel.RowCount = 9;
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_InnerLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 360);
            m_InnerLayout_TableLayoutPanel.TabIndex = 0;
            // 
            // m_TopLayout_TableLayoutPanel
            // 
            m_TopLayout_TableLayoutPanel.BackgroundImage = global::NetSpot.Properties.Resources.Pr_HeaderBackground_420x162;
            m_TopLayout_TableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            m_TopLayout_TableLayoutPanel.ColumnCount = 3;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_TopLayout_TableLayoutPanel, 3);
            m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_TopLayout_TableLayoutPanel.Controls.Add(m_CaptionLayout_FlowLayoutPanel, 0, 0);
            m_TopLayout_TableLayoutPanel.Controls.Add(this.m_Logo_ImageBox, 1, 2);
            m_TopLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_TopLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_TopLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_TopLayout_TableLayoutPanel.Name = "m_TopLayout_TableLayoutPanel";
            m_TopLayout_TableLayoutPanel.RowCount = 3;
            m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_TopLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 162);
            m_TopLayout_TableLayoutPanel.TabIndex = 0;
            // 
            // m_BottomLayout_TableLayoutPanel
            // 
            m_BottomLayout_TableLayoutPanel.AutoSize = true;
            m_BottomLayout_TableLayoutPanel.ColumnCount = 4;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_BottomLayout_TableLayoutPanel, 3);
            m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_BottomLayout_TableLayoutPanel.Controls.Add(this.m_ActivateCmd_ImageButton, 3, 0);
            m_BottomLayout_TableLayoutPanel.Controls.Add(this.m_UpgradeCmd_ImageButton, 2, 0);
            m_BottomLayout_TableLayoutPanel.Controls.Add(m_CancelCmd_ImageButton, 0, 0);
            m_BottomLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_BottomLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 309);
            m_BottomLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_BottomLayout_TableLayoutPanel.Name = "m_BottomLayout_TableLayoutPanel";
            m_BottomLayout_TableLayoutPanel.RowCount = 1;
            m_BottomLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_BottomLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            m_BottomLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 51);
            m_BottomLayout_TableLayoutPanel.TabIndex = 3;
            // 
            // m_CaptionLayout_FlowLayoutPanel
            // 
            m_CaptionLayout_FlowLayoutPanel.AutoSize = true;
            m_CaptionLayout_FlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            m_TopLayout_TableLayoutPanel.SetColumnSpan(m_CaptionLayout_FlowLayoutPanel, 3);
            m_CaptionLayout_FlowLayoutPanel.Controls.Add(this.m_CloseCmd_ImageButton);
            m_CaptionLayout_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_CaptionLayout_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            m_CaptionLayout_FlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_CaptionLayout_FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_CaptionLayout_FlowLayoutPanel.Name = "m_CaptionLayout_FlowLayoutPanel";
            m_CaptionLayout_FlowLayoutPanel.Size = new System.Drawing.Size(420, 30);
            m_CaptionLayout_FlowLayoutPanel.TabIndex = 0;
            m_CaptionLayout_FlowLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CaptionLayout_FlowLayoutPanel_MouseDown);
            // 
            // m_CancelCmd_ImageButton
            // 
            m_CancelCmd_ImageButton.AutoSize = true;
            m_CancelCmd_ImageButton.BackColor = System.Drawing.Color.White;
            m_CancelCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.White;
            m_CancelCmd_ImageButton.BackColor_Focused = System.Drawing.Color.White;
            m_CancelCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            m_CancelCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            m_CancelCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            m_CancelCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            m_CancelCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            m_CancelCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
            m_CancelCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_CancelCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            m_CancelCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            m_CancelCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            m_CancelCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            m_CancelCmd_ImageButton.Location = new System.Drawing.Point(10, 10);
            m_CancelCmd_ImageButton.Margin = new System.Windows.Forms.Padding(10, 10, 5, 10);
            m_CancelCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 0);
            m_CancelCmd_ImageButton.Name = "m_CancelCmd_ImageButton";
            m_CancelCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
            m_CancelCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            m_CancelCmd_ImageButton.Size = new System.Drawing.Size(90, 29);
            m_CancelCmd_ImageButton.TabIndex = 0;
            m_CancelCmd_ImageButton.Text = "Cancel";
            m_CancelCmd_ImageButton.Click += new System.EventHandler(this.CancelCmd_ImageButton_Click);
            // 
            // m_CenterLayout_TableLayoutPanel
            // 
            m_CenterLayout_TableLayoutPanel.AutoSize = true;
            m_CenterLayout_TableLayoutPanel.ColumnCount = 4;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_CenterLayout_TableLayoutPanel, 3);
            m_CenterLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_CenterLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_CenterLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_CenterLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_CenterLayout_TableLayoutPanel.Controls.Add(this.m_RecoverCmdHeader_Label, 1, 0);
            m_CenterLayout_TableLayoutPanel.Controls.Add(this.m_RecoverCmd_ImageButton, 2, 0);
            m_CenterLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_CenterLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 266);
            m_CenterLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_CenterLayout_TableLayoutPanel.Name = "m_CenterLayout_TableLayoutPanel";
            m_CenterLayout_TableLayoutPanel.RowCount = 1;
            m_CenterLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_CenterLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            m_CenterLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 27);
            m_CenterLayout_TableLayoutPanel.TabIndex = 2;
            // 
            // m_CloseCmd_ImageButton
            // 
            this.m_CloseCmd_ImageButton.AutoSize = true;
            this.m_CloseCmd_ImageButton.BackColor = System.Drawing.Color.Transparent;
            this.m_CloseCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.Transparent;
            this.m_CloseCmd_ImageButton.BackColor_Focused = System.Drawing.Color.Transparent;
            this.m_CloseCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_CloseCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_CloseCmd_ImageButton.Bordered = false;
            this.m_CloseCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CloseCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_CloseCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_CloseCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            this.m_CloseCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            closeImageVariant.Image = global::NetSpot.Properties.Resources.Btn_CloseForm_24x24;
            closeImageVariant200.Image = global::NetSpot.Properties.Resources.Btn_CloseForm_48x48;
            closeImageVariant200.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
            this.m_CloseCmd_ImageButton.Image.Variants.Add(closeImageVariant);
            this.m_CloseCmd_ImageButton.Image.Variants.Add(closeImageVariant200);
            this.m_CloseCmd_ImageButton.Location = new System.Drawing.Point(390, 0);
            this.m_CloseCmd_ImageButton.Margin = new System.Windows.Forms.Padding(0);
            this.m_CloseCmd_ImageButton.Name = "m_CloseCmd_ImageButton";
            this.m_CloseCmd_ImageButton.Padding = new System.Windows.Forms.Padding(3);
            this.m_CloseCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_CloseCmd_ImageButton.Size = new System.Drawing.Size(30, 30);
            this.m_CloseCmd_ImageButton.TabIndex = 0;
            this.m_CloseCmd_ImageButton.Text = "";
            this.m_CloseCmd_ImageButton.Click += new System.EventHandler(this.CloseCmd_ImageButton_Click);
            // 
            // m_Logo_ImageBox
            // 
            this.m_Logo_ImageBox.BackColor = System.Drawing.Color.Transparent;
            logoImageVariant.Image = global::NetSpot.Properties.Resources.App_Logo_128x128;
            logoImageVariant200.Image = global::NetSpot.Properties.Resources.App_Logo_256x256;
            logoImageVariant200.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
            this.m_Logo_ImageBox.Image.Variants.Add(logoImageVariant);
            this.m_Logo_ImageBox.Image.Variants.Add(logoImageVariant200);
            this.m_Logo_ImageBox.Location = new System.Drawing.Point(146, 34);
            this.m_Logo_ImageBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_Logo_ImageBox.Name = "m_Logo_ImageBox";
            this.m_Logo_ImageBox.Size = new System.Drawing.Size(128, 128);
            this.m_Logo_ImageBox.TabIndex = 1;
            this.m_Logo_ImageBox.TabStop = false;
            // 
            // m_Key_TextBox
            // 
            this.m_Key_TextBox.BackColor = System.Drawing.Color.White;
            this.m_Key_TextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_Key_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Key_TextBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_Key_TextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.m_Key_TextBox.Location = new System.Drawing.Point(40, 211);
            this.m_Key_TextBox.Margin = new System.Windows.Forms.Padding(5);
            this.m_Key_TextBox.MaxLength = 29;
            this.m_Key_TextBox.Name = "m_Key_TextBox";
            this.m_Key_TextBox.Size = new System.Drawing.Size(340, 29);
            this.m_Key_TextBox.TabIndex = 1;
            this.m_Key_TextBox.Text = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";
            this.m_Key_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_Key_TextBox.WordWrap = false;
            this.m_Key_TextBox.TextChanged += new System.EventHandler(this.Key_TextBox_TextChanged);
            this.m_Key_TextBox.Enter += new System.EventHandler(this.Key_TextBox_Enter);
            this.m_Key_TextBox.Leave += new System.EventHandler(this.Key_TextBox_Leave);
            // 
            // m_KeyHeader_Label
            // 
            this.m_KeyHeader_Label.AutoSize = true;
            this.m_KeyHeader_Label.BackgroundPicture = null;
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_KeyHeader_Label, 3);
            this.m_KeyHeader_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_KeyHeader_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.m_KeyHeader_Label.Location = new System.Drawing.Point(5, 182);
            this.m_KeyHeader_Label.Margin = new System.Windows.Forms.Padding(5);
            this.m_KeyHeader_Label.Name = "m_KeyHeader_Label";
            this.m_KeyHeader_Label.Size = new System.Drawing.Size(410, 19);
            this.m_KeyHeader_Label.TabIndex = 0;
            this.m_KeyHeader_Label.Text = "Please enter the Activation Code";
            this.m_KeyHeader_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_ActivateCmd_ImageButton
            // 
            this.m_ActivateCmd_ImageButton.AutoSize = true;
            this.m_ActivateCmd_ImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BackColor_Focused = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(170)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BorderColor_Disabled = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
            this.m_ActivateCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ActivateCmd_ImageButton.Enabled = false;
            this.m_ActivateCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_ActivateCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            this.m_ActivateCmd_ImageButton.ForeColor = System.Drawing.Color.White;
            this.m_ActivateCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.White;
            this.m_ActivateCmd_ImageButton.Location = new System.Drawing.Point(320, 10);
            this.m_ActivateCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.m_ActivateCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 0);
            this.m_ActivateCmd_ImageButton.Name = "m_ActivateCmd_ImageButton";
            this.m_ActivateCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
            this.m_ActivateCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_ActivateCmd_ImageButton.Size = new System.Drawing.Size(90, 29);
            this.m_ActivateCmd_ImageButton.TabIndex = 2;
            this.m_ActivateCmd_ImageButton.Text = "Activate";
            this.m_ActivateCmd_ImageButton.Click += new System.EventHandler(this.ActivateCmd_ImageButton_Click);
            // 
            // m_UpgradeCmd_ImageButton
            // 
            this.m_UpgradeCmd_ImageButton.AutoSize = true;
            this.m_UpgradeCmd_ImageButton.BackColor = System.Drawing.Color.White;
            this.m_UpgradeCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.White;
            this.m_UpgradeCmd_ImageButton.BackColor_Focused = System.Drawing.Color.White;
            this.m_UpgradeCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_UpgradeCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.m_UpgradeCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.m_UpgradeCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.m_UpgradeCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.m_UpgradeCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
            this.m_UpgradeCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_UpgradeCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_UpgradeCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_UpgradeCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            this.m_UpgradeCmd_ImageButton.Location = new System.Drawing.Point(190, 10);
            this.m_UpgradeCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.m_UpgradeCmd_ImageButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.m_UpgradeCmd_ImageButton.Name = "m_UpgradeCmd_ImageButton";
            this.m_UpgradeCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
            this.m_UpgradeCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_UpgradeCmd_ImageButton.Size = new System.Drawing.Size(120, 29);
            this.m_UpgradeCmd_ImageButton.TabIndex = 1;
            this.m_UpgradeCmd_ImageButton.Text = "Upgrade Now";
            this.m_UpgradeCmd_ImageButton.Click += new System.EventHandler(this.UpgradeCmd_ImageButton_Click);
            // 
            // m_Bottom_Separator
            // 
            this.m_Bottom_Separator.DashPattern = new float[] {
        3F,
        1F};
            m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_Bottom_Separator, 3);
            this.m_Bottom_Separator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Bottom_Separator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_Bottom_Separator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(213)))), ((int)(((byte)(231)))));
            this.m_Bottom_Separator.Location = new System.Drawing.Point(0, 308);
            this.m_Bottom_Separator.Margin = new System.Windows.Forms.Padding(0);
            this.m_Bottom_Separator.Name = "m_Bottom_Separator";
            this.m_Bottom_Separator.Size = new System.Drawing.Size(420, 1);
            this.m_Bottom_Separator.TabIndex = 4;
            // 
            // m_RecoverCmdHeader_Label
            // 
            this.m_RecoverCmdHeader_Label.AutoSize = true;
            this.m_RecoverCmdHeader_Label.BackgroundPicture = null;
            this.m_RecoverCmdHeader_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RecoverCmdHeader_Label.Location = new System.Drawing.Point(63, 5);
            this.m_RecoverCmdHeader_Label.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.m_RecoverCmdHeader_Label.Name = "m_RecoverCmdHeader_Label";
            this.m_RecoverCmdHeader_Label.Size = new System.Drawing.Size(211, 17);
            this.m_RecoverCmdHeader_Label.TabIndex = 0;
            this.m_RecoverCmdHeader_Label.Text = "If you lost you activation code you can";
            this.m_RecoverCmdHeader_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_RecoverCmd_ImageButton
            // 
            this.m_RecoverCmd_ImageButton.AutoSize = true;
            this.m_RecoverCmd_ImageButton.BackColor = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BackColor_Focused = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BorderColor = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BorderColor_Disabled = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.Transparent;
            this.m_RecoverCmd_ImageButton.Bordered = false;
            this.m_RecoverCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RecoverCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
            this.m_RecoverCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_RecoverCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.m_RecoverCmd_ImageButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(140)))), ((int)(((byte)(255)))));
            this.m_RecoverCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.m_RecoverCmd_ImageButton.Location = new System.Drawing.Point(274, 5);
            this.m_RecoverCmd_ImageButton.Margin = new System.Windows.Forms.Padding(0, 5, 2, 5);
            this.m_RecoverCmd_ImageButton.Name = "m_RecoverCmd_ImageButton";
            this.m_RecoverCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_RecoverCmd_ImageButton.Size = new System.Drawing.Size(83, 17);
            this.m_RecoverCmd_ImageButton.TabIndex = 1;
            this.m_RecoverCmd_ImageButton.Text = "recover it here";
            this.m_RecoverCmd_ImageButton.Click += new System.EventHandler(this.RecoverCmd_ImageButton_Click);
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.ControlBox = false;
            this.Controls.Add(m_InnerLayout_TableLayoutPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 360);
            this.Name = "ActivationForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
            m_InnerLayout_TableLayoutPanel.PerformLayout();
            m_TopLayout_TableLayoutPanel.ResumeLayout(false);
            m_TopLayout_TableLayoutPanel.PerformLayout();
            m_CaptionLayout_FlowLayoutPanel.ResumeLayout(false);
            m_CaptionLayout_FlowLayoutPanel.PerformLayout();
            m_BottomLayout_TableLayoutPanel.ResumeLayout(false);
            m_BottomLayout_TableLayoutPanel.PerformLayout();
            m_CenterLayout_TableLayoutPanel.ResumeLayout(false);
            m_CenterLayout_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel m_InnerLayout_TableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel m_TopLayout_TableLayoutPanel;
        private NetSpot.Visual.Controls.ImageBox m_Logo_ImageBox;
        private System.Windows.Forms.FlowLayoutPanel m_CaptionLayout_FlowLayoutPanel;
        private NetSpot.Visual.Controls.ImageButton m_CloseCmd_ImageButton;
        private NetSpot.Controls.TextBox m_Key_TextBox;
        private NetSpot.Controls.Label m_KeyHeader_Label;
        private System.Windows.Forms.TableLayoutPanel m_BottomLayout_TableLayoutPanel;
        private NetSpot.Visual.Controls.ImageButton m_CancelCmd_ImageButton;
        private NetSpot.Visual.Controls.ImageButton m_UpgradeCmd_ImageButton;
        private NetSpot.Visual.Controls.ImageButton m_ActivateCmd_ImageButton;
        private NetSpot.Controls.Separator m_Bottom_Separator;
        private System.Windows.Forms.TableLayoutPanel m_CenterLayout_TableLayoutPanel;
        private NetSpot.Controls.Label m_RecoverCmdHeader_Label;
        private NetSpot.Visual.Controls.ImageButton m_RecoverCmd_ImageButton;
    }
}
