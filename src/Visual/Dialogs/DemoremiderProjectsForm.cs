/*
 * Builds and runs a borderless dialog that names the given license type, lists three sample survey
 * projects and offers Cancel, Activate and Upgrade buttons. The constructor checks its enum
 * arguments, prepares a background image set with two scale variants, builds the controls and then
 * fills every label and button with localized text. OnShown picks the header background from that
 * set using the screen DPI. The button and project handlers call Close first and only then raise
 * ActivateRequested, UpgradeRequested or SampleProjectRequested, so subscribers run after the form
 * has begun closing. The hover handlers for each project share m_Font to swap an underlined font
 * in and back out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetSpot.Core.Activation;
using NetSpot.Localization;
using NetSpot.Visual.Controls;
using NetSpot.Survey;

namespace NetSpot.Visual.Dialogs
{
    internal class DemoremiderProjectsForm : Form
    {
        /// <summary>
        /// Raised by the Activate button after Close; the Upgrade and sample-project events below
        /// are raised the same way from their handlers.
        /// </summary>
        public event EventHandler ActivateRequested = null;
        public event EventHandler UpgradeRequested = null;
        public event SampleProjectEventHandler SampleProjectRequested = null;
        /// <summary>
        /// Throws ArgumentOutOfRangeException for values outside the enumerations, such as an
        /// integer cast to LicenseType that matches no member.
        /// </summary>
        public DemoremiderProjectsForm(LicenseType license, AppFeature feature)
            : base()
        {
            if (!Enum.IsDefined(typeof(LicenseType), license))
            {
                throw new ArgumentOutOfRangeException("license", license, "The parameter value isn't defined by the enumeration.");
            }

            if (!Enum.IsDefined(typeof(AppFeature), feature))
            {
                throw new ArgumentOutOfRangeException("feature", feature, "The parameter value isn't defined by the enumeration.");
            }

            // Create an image set
            this.m_BackgroundImageSet = new ImageSet();

            // Create a variant
            ImageVariant variant = new ImageVariant(
                Properties.Resources.Pr_HeaderBackground_420x162,
                ImageScalePreset.ScaleBase, 1f);

            // Add the variant to the image set
            this.m_BackgroundImageSet.Variants.Add(variant);

            // Create a variant
            variant = new ImageVariant(
                Properties.Resources.Pr_HeaderBackground_840x324,
                ImageScalePreset.ScalePercentage200, 1f);

            // Add the variant to the image set
            this.m_BackgroundImageSet.Variants.Add(variant);

            // Must run before the text assignments below, because it creates the labels and
            // buttons; it also sets placeholder texts that the lines below overwrite.
            this.InitializeComponent();
            string licenseCaption;
            // Any defined license value not listed here falls back to the Free caption.
            switch (license)
            {
            case (LicenseType.Free): licenseCaption = Lang.GLOB_FREE; break;
            case (LicenseType.Home): licenseCaption = Lang.GLOB_HOME; break;
            case (LicenseType.Pro): licenseCaption = Lang.GLOB_PRO; break;
            case (LicenseType.ProTechnician): licenseCaption = Lang.GLOB_TECHNICIAN_PRO; break;
            case (LicenseType.Enterprise): licenseCaption = Lang.GLOB_ENTERPRISE; break;
            case (LicenseType.EnterpriseTechnician): licenseCaption = Lang.GLOB_TECHNICIAN_ENTERPRISE; break;
            case (LicenseType.Unlimited): licenseCaption = Lang.GLOB_UNLIMITED; break;
            default: licenseCaption = Lang.GLOB_FREE; break;
            }

            string specialCaption;
            // The sub-caption gets extra text only for a Free license blocked on survey project
            // creation; in every other case DMR_SUBHEADER is formatted with an empty string.
            if (license == LicenseType.Free && feature == AppFeature.SurveyProjectCreationPossibility)
            {
                specialCaption = string.Format(Lang.DMR_FREE_SURVEY_LOCKED,
                    Lang.GLOB_FREE);
            }
            else
            {
                specialCaption = string.Empty;
            }

            this.m_Caption_Label.Text = string.Format(Lang.DMR_HEADER, Lang.GLOB_PRODUCT_NAME, licenseCaption);
            this.m_SubCaption_Label.Text = string.Format(Lang.DMR_SUBHEADER, specialCaption);

            this.m_Top_0_Label.Text = string.Format(Lang.DMR_SAMPLE_SURVEY_PROJECT, Lang.SRV_FIRST_SAMPLE_PROJECT_NAME);
            this.m_Bottom_0_Label.Text = Lang.DMR_FIRST_SAMPLE_SURVEY_PROJECT_DESCRIPTION;

            this.m_Top_1_Label.Text = string.Format(Lang.DMR_SAMPLE_SURVEY_PROJECT, Lang.SRV_SECOND_SAMPLE_PROJECT_NAME);
            this.m_Bottom_1_Label.Text = Lang.DMR_SECOND_SAMPLE_SURVEY_PROJECT_DESCRIPTION;

            // The third entry uses a generic name and description rather than a named sample
            // project.
            this.m_Top_2_Label.Text = string.Format(Lang.DMR_SAMPLE_SURVEY_PROJECT, Lang.DMR_NEXT_SAMPLE_SURVEY_PROJECT);
            this.m_Bottom_2_Label.Text = Lang.DMR_NEXT_SAMPLE_SURVEY_PROJECT_DESCRIPTION;

            this.m_CancelCmd_ImageButton.Text = Lang.DMR_BTN_CANCEL;
            this.m_UpgradeCmd_ImageButton.Text = Lang.DMR_BTN_UPGRADE;
            this.m_ActivateCmd_ImageButton.Text = Lang.DMR_BTN_ACTIVATE;
        }
        /// <summary>
        /// Swaps the designer's fixed 420x162 header background for a DPI-matched one once the
        /// window exists and a Graphics can be created for it.
        /// </summary>
        protected override void OnShown(EventArgs args)
        {
            base.OnShown(args);

            using (Graphics graphics = this.CreateGraphics())
            {
                // Uses the smaller of the two axes against the 96 DPI base, e.g. 144 and 144 DPI
                // give 1.5, and 192 DPI gives 2.0.
                float scaling = Math.Min(graphics.DpiX, graphics.DpiY) / 96f;
                this.m_TopLayout_TableLayoutPanel.BackgroundImage = this.m_BackgroundImageSet.GetCompatibleImage(scaling);
                // Forces a repaint so the new background shows at once.
                this.m_TopLayout_TableLayoutPanel.Invalidate();
            }
        }
        /// <summary>
        /// Because KeyPreview is set, Escape reaches the form even while a child control has focus,
        /// and closes it with Cancel.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs args)
        {
            base.OnKeyDown(args);

            if (args.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Throws on null args and raises the event only when it has subscribers; the two methods
        /// below follow the same rule.
        /// </summary>
        protected virtual void OnActivateRequested(EventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args", "The parameter value is null.");
            }

            if (this.ActivateRequested != null)
            {
                this.ActivateRequested(this, args);
            }
        }
        protected virtual void OnUpgradeRequested(EventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args", "The parameter value is null.");
            }

            if (this.UpgradeRequested != null)
            {
                this.UpgradeRequested(this, args);
            }
        }
        protected virtual void OnSampleProjectRequested(SampleProjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args", "The parameter value is null.");
            }

            if (this.SampleProjectRequested != null)
            {
                this.SampleProjectRequested(this, args);
            }
        }

        /// <summary>
        /// The form has no border or title bar, so a left-button press on the caption strip is the
        /// only way to move the window.
        /// </summary>
        private void CaptionLayout_FlowLayoutPanel_MouseDown(object sender, MouseEventArgs args)
        {
            if (args.Button == MouseButtons.Left)
            {
                FormHelper.DragMove(this);
            }
        }
        /// <summary>
        /// Takes its result from the button, which the designer sets to Cancel.
        /// </summary>
        private void CloseCmd_ImageButton_Click(object sender, EventArgs args)
        {
            ImageButton button = sender as ImageButton;
            if (button != null)
            {
                this.DialogResult = button.DialogResult;
                this.Close();
            }
        }

        private void CancelCmd_ImageButton_Click(object sender, EventArgs args)
        {
            ImageButton button = sender as ImageButton;
            if (button != null)
            {
                this.DialogResult = button.DialogResult;
                this.Close();
            }
        }
        /// <summary>
        /// Closes with the button's OK result and then raises ActivateRequested, so handlers see a
        /// form already told to close.
        /// </summary>
        private void ActivateCmd_ImageButton_Click(object sender, EventArgs args)
        {
            ImageButton button = sender as ImageButton;
            if (button != null)
            {
                this.DialogResult = button.DialogResult;
                this.Close();
                this.OnActivateRequested(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Same order as Activate: OK result, Close, then UpgradeRequested.
        /// </summary>
        private void UpgradeCmd_ImageButton_Click(object sender, EventArgs args)
        {
            ImageButton button = sender as ImageButton;
            if (button != null)
            {
                this.DialogResult = button.DialogResult;
                this.Close();
                this.OnUpgradeRequested(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The icon, title and description of a project share these handlers; saving the current
        /// font works only if MouseLeave runs before the next MouseEnter, otherwise the underlined
        /// font would be saved and never removed.
        /// </summary>
        private void HotRegion_0_MouseEnter(object sender, EventArgs args)
        {
            this.m_Font = this.m_Top_0_Label.Font;
            this.m_Top_0_Label.Font = new System.Drawing.Font(this.m_Font, FontStyle.Underline);
        }
        private void HotRegion_0_MouseLeave(object sender, EventArgs args)
        {
            this.m_Top_0_Label.Font = this.m_Font;
        }
        /// <summary>
        /// Sets no DialogResult before closing and reports HomeOfficeAndFamilySpace as the chosen
        /// sample.
        /// </summary>
        private void HotRegion_0_Click(object sender, EventArgs args)
        {
            // Create event data
            SampleProjectEventArgs eventArgs = new SampleProjectEventArgs(SampleProject.HomeOfficeAndFamilySpace);

            this.Close();
            this.OnSampleProjectRequested(eventArgs);
        }

        private void HotRegion_1_MouseEnter(object sender, EventArgs args)
        {
            this.m_Font = this.m_Top_1_Label.Font;
            this.m_Top_1_Label.Font = new System.Drawing.Font(this.m_Font, FontStyle.Underline);
        }
        private void HotRegion_1_MouseLeave(object sender, EventArgs args)
        {
            this.m_Top_1_Label.Font = this.m_Font;
        }
        /// <summary>
        /// Same as the first project, but reports SingleFamilyHouse.
        /// </summary>
        private void HotRegion_1_Click(object sender, EventArgs args)
        {
            // Create event data
            SampleProjectEventArgs eventArgs = new SampleProjectEventArgs(SampleProject.SingleFamilyHouse);

            this.Close();
            this.OnSampleProjectRequested(eventArgs);
        }

        private System.Windows.Forms.TableLayoutPanel m_InnerLayout_TableLayoutPanel;
        private NetSpot.Controls.Separator m_ProjectLayouts_1_Separator;
        private NetSpot.Controls.Separator m_ProjectLayouts_0_Separator;
        private System.Windows.Forms.TableLayoutPanel m_ProjectLayout_2_TableLayoutPanel;
        private NetSpot.Visual.Controls.ImageBox m_Icon_2_ImageBox;
        private NetSpot.Controls.Label m_Top_2_Label;
        private NetSpot.Controls.Label m_Bottom_2_Label;
        private System.Windows.Forms.TableLayoutPanel m_ProjectLayout_1_TableLayoutPanel;
        private NetSpot.Visual.Controls.ImageBox m_Icon_1_ImageBox;
        private NetSpot.Controls.Label m_Top_1_Label;
        private NetSpot.Controls.Label m_Bottom_1_Label;
        private System.Windows.Forms.TableLayoutPanel m_TopLayout_TableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel m_CaptionLayout_FlowLayoutPanel;
        private NetSpot.Visual.Controls.ImageButton m_CloseCmd_ImageButton;
        private NetSpot.Controls.Label m_Caption_Label;
        private NetSpot.Controls.Label m_SubCaption_Label;
        private System.Windows.Forms.TableLayoutPanel m_ProjectLayout_0_TableLayoutPanel;
        private NetSpot.Visual.Controls.ImageBox m_Icon_0_ImageBox;
        private NetSpot.Controls.Label m_Top_0_Label;
        private NetSpot.Controls.Label m_Bottom_0_Label;
        private NetSpot.Controls.Separator m_BottomLayout_Separator;
        private System.Windows.Forms.TableLayoutPanel m_BottomLayout_TableLayoutPanel;
        private NetSpot.Visual.Controls.ImageButton m_CancelCmd_ImageButton;
        private NetSpot.Visual.Controls.ImageButton m_ActivateCmd_ImageButton;
        private NetSpot.Visual.Controls.ImageButton m_UpgradeCmd_ImageButton;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built in the constructor with 1x and 2x variants and read in OnShown.
        /// </summary>
        private Controls.ImageSet m_BackgroundImageSet = null;
        // If not null, holds the label font saved before underlining
        private System.Drawing.Font m_Font = null;

        /// <summary>
        /// The components container is disposed only when it is not null; base.Dispose then
        /// releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out a 5-column, 13-row grid: the header spans row 0, the three project blocks sit
        /// in column 2 at rows 1, 5 and 9, dashed separators at rows 3 and 7 span columns 1 to 3,
        /// and the bottom separator and button bar fill rows 11 and 12. The 15 and 40 percent rows
        /// take up spare height. Only projects 0 and 1 have Click, MouseEnter and MouseLeave wired,
        /// on their icon and both labels; project 2 is drawn in grey and has no handlers.
        /// </summary>
        private void InitializeComponent()
        {
            NetSpot.Visual.Controls.ImageVariant imageVariant1 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant2 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant3 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant4 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant5 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant6 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant7 = new NetSpot.Visual.Controls.ImageVariant();
            NetSpot.Visual.Controls.ImageVariant imageVariant8 = new NetSpot.Visual.Controls.ImageVariant();
            this.m_InnerLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_ProjectLayouts_1_Separator = new NetSpot.Controls.Separator();
            this.m_ProjectLayouts_0_Separator = new NetSpot.Controls.Separator();
            this.m_ProjectLayout_2_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_Icon_2_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            this.m_Top_2_Label = new NetSpot.Controls.Label();
            this.m_Bottom_2_Label = new NetSpot.Controls.Label();
            this.m_ProjectLayout_1_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_Icon_1_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            this.m_Top_1_Label = new NetSpot.Controls.Label();
            this.m_Bottom_1_Label = new NetSpot.Controls.Label();
            this.m_TopLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_CaptionLayout_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_CloseCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            this.m_Caption_Label = new NetSpot.Controls.Label();
            this.m_SubCaption_Label = new NetSpot.Controls.Label();
            this.m_ProjectLayout_0_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_Icon_0_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            this.m_Top_0_Label = new NetSpot.Controls.Label();
            this.m_Bottom_0_Label = new NetSpot.Controls.Label();
            this.m_BottomLayout_Separator = new NetSpot.Controls.Separator();
            this.m_BottomLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_UpgradeCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            this.m_ActivateCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            this.m_CancelCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
            this.m_InnerLayout_TableLayoutPanel.SuspendLayout();
            this.m_ProjectLayout_2_TableLayoutPanel.SuspendLayout();
            this.m_ProjectLayout_1_TableLayoutPanel.SuspendLayout();
            this.m_TopLayout_TableLayoutPanel.SuspendLayout();
            this.m_CaptionLayout_FlowLayoutPanel.SuspendLayout();
            this.m_ProjectLayout_0_TableLayoutPanel.SuspendLayout();
            this.m_BottomLayout_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_InnerLayout_TableLayoutPanel
            // 
            this.m_InnerLayout_TableLayoutPanel.ColumnCount = 5;
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_ProjectLayouts_1_Separator, 1, 7);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_ProjectLayouts_0_Separator, 1, 3);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_ProjectLayout_2_TableLayoutPanel, 2, 9);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_ProjectLayout_1_TableLayoutPanel, 2, 5);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_TopLayout_TableLayoutPanel, 0, 0);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_ProjectLayout_0_TableLayoutPanel, 2, 1);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_BottomLayout_Separator, 0, 11);
            this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_BottomLayout_TableLayoutPanel, 0, 12);
            this.m_InnerLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_InnerLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_InnerLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
            this.m_InnerLayout_TableLayoutPanel.RowCount = 13;
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_InnerLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 440);
            this.m_InnerLayout_TableLayoutPanel.TabIndex = 0;
            // 
            // m_ProjectLayouts_1_Separator
            // 
            this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_ProjectLayouts_1_Separator, 3);
            this.m_ProjectLayouts_1_Separator.DashPattern = new float[] {
        3,
        1};
            this.m_ProjectLayouts_1_Separator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProjectLayouts_1_Separator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_ProjectLayouts_1_Separator.ForeColor = System.Drawing.Color.FromArgb(205, 215, 230);
            this.m_ProjectLayouts_1_Separator.Location = new System.Drawing.Point(60, 298);
            this.m_ProjectLayouts_1_Separator.Margin = new System.Windows.Forms.Padding(0);
            this.m_ProjectLayouts_1_Separator.Name = "m_ProjectLayouts_1_Separator";
            this.m_ProjectLayouts_1_Separator.Size = new System.Drawing.Size(300, 2);
            this.m_ProjectLayouts_1_Separator.TabIndex = 8;
            // 
            // m_ProjectLayouts_0_Separator
            // 
            this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_ProjectLayouts_0_Separator, 3);
            this.m_ProjectLayouts_0_Separator.DashPattern = new float[] {
        3,
        1};
            this.m_ProjectLayouts_0_Separator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProjectLayouts_0_Separator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_ProjectLayouts_0_Separator.ForeColor = System.Drawing.Color.FromArgb(205, 215, 230);
            this.m_ProjectLayouts_0_Separator.Location = new System.Drawing.Point(60, 224);
            this.m_ProjectLayouts_0_Separator.Margin = new System.Windows.Forms.Padding(0);
            this.m_ProjectLayouts_0_Separator.Name = "m_ProjectLayouts_0_Separator";
            this.m_ProjectLayouts_0_Separator.Size = new System.Drawing.Size(300, 2);
            this.m_ProjectLayouts_0_Separator.TabIndex = 7;
            // 
            // m_ProjectLayout_2_TableLayoutPanel
            // 
            this.m_ProjectLayout_2_TableLayoutPanel.AutoSize = true;
            this.m_ProjectLayout_2_TableLayoutPanel.ColumnCount = 2;
            this.m_ProjectLayout_2_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_ProjectLayout_2_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_ProjectLayout_2_TableLayoutPanel.Controls.Add(this.m_Icon_2_ImageBox, 0, 0);
            this.m_ProjectLayout_2_TableLayoutPanel.Controls.Add(this.m_Top_2_Label, 1, 0);
            this.m_ProjectLayout_2_TableLayoutPanel.Controls.Add(this.m_Bottom_2_Label, 1, 1);
            this.m_ProjectLayout_2_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProjectLayout_2_TableLayoutPanel.Location = new System.Drawing.Point(103, 310);
            this.m_ProjectLayout_2_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_ProjectLayout_2_TableLayoutPanel.MaximumSize = new System.Drawing.Size(300, 1000);
            this.m_ProjectLayout_2_TableLayoutPanel.Name = "m_ProjectLayout_2_TableLayoutPanel";
            this.m_ProjectLayout_2_TableLayoutPanel.RowCount = 3;
            this.m_ProjectLayout_2_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_ProjectLayout_2_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_ProjectLayout_2_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_ProjectLayout_2_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_ProjectLayout_2_TableLayoutPanel.Size = new System.Drawing.Size(213, 52);
            this.m_ProjectLayout_2_TableLayoutPanel.TabIndex = 3;
            // 
            // m_Icon_2_ImageBox
            // 
            imageVariant1.Image = global::NetSpot.Properties.Resources.Dm_ProjectTransparent_48x48;
            imageVariant2.Image = global::NetSpot.Properties.Resources.Dm_ProjectTransparent_96x96;
            imageVariant2.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
            this.m_Icon_2_ImageBox.Image.Variants.Add(imageVariant1);
            this.m_Icon_2_ImageBox.Image.Variants.Add(imageVariant2);
            this.m_Icon_2_ImageBox.Location = new System.Drawing.Point(0, 4);
            this.m_Icon_2_ImageBox.Margin = new System.Windows.Forms.Padding(0, 4, 10, 0);
            this.m_Icon_2_ImageBox.Name = "m_Icon_2_ImageBox";
            this.m_ProjectLayout_2_TableLayoutPanel.SetRowSpan(this.m_Icon_2_ImageBox, 2);
            this.m_Icon_2_ImageBox.Size = new System.Drawing.Size(48, 48);
            this.m_Icon_2_ImageBox.TabIndex = 0;
            // 
            // m_Top_2_Label
            // 
            this.m_Top_2_Label.AutoSize = true;
            this.m_Top_2_Label.BackgroundPicture = null;
            this.m_Top_2_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Top_2_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.m_Top_2_Label.ForeColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_Top_2_Label.Location = new System.Drawing.Point(58, 8);
            this.m_Top_2_Label.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.m_Top_2_Label.Name = "m_Top_2_Label";
            this.m_Top_2_Label.Size = new System.Drawing.Size(155, 19);
            this.m_Top_2_Label.TabIndex = 1;
            this.m_Top_2_Label.Text = "_PROJECT_2_";
            this.m_Top_2_Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_Bottom_2_Label
            // 
            this.m_Bottom_2_Label.AutoSize = true;
            this.m_Bottom_2_Label.BackgroundPicture = null;
            this.m_Bottom_2_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Bottom_2_Label.ForeColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_Bottom_2_Label.Location = new System.Drawing.Point(58, 27);
            this.m_Bottom_2_Label.Margin = new System.Windows.Forms.Padding(0);
            this.m_Bottom_2_Label.Name = "m_Bottom_2_Label";
            this.m_Bottom_2_Label.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.m_ProjectLayout_2_TableLayoutPanel.SetRowSpan(this.m_Bottom_2_Label, 2);
            this.m_Bottom_2_Label.Size = new System.Drawing.Size(155, 25);
            this.m_Bottom_2_Label.TabIndex = 2;
            this.m_Bottom_2_Label.Text = "_PROJECT_DESCRIPTION_2_";
            // 
            // m_ProjectLayout_1_TableLayoutPanel
            // 
            this.m_ProjectLayout_1_TableLayoutPanel.AutoSize = true;
            this.m_ProjectLayout_1_TableLayoutPanel.ColumnCount = 2;
            this.m_ProjectLayout_1_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_ProjectLayout_1_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_ProjectLayout_1_TableLayoutPanel.Controls.Add(this.m_Icon_1_ImageBox, 0, 0);
            this.m_ProjectLayout_1_TableLayoutPanel.Controls.Add(this.m_Top_1_Label, 1, 0);
            this.m_ProjectLayout_1_TableLayoutPanel.Controls.Add(this.m_Bottom_1_Label, 1, 1);
            this.m_ProjectLayout_1_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProjectLayout_1_TableLayoutPanel.Location = new System.Drawing.Point(103, 236);
            this.m_ProjectLayout_1_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_ProjectLayout_1_TableLayoutPanel.MaximumSize = new System.Drawing.Size(300, 1000);
            this.m_ProjectLayout_1_TableLayoutPanel.Name = "m_ProjectLayout_1_TableLayoutPanel";
            this.m_ProjectLayout_1_TableLayoutPanel.RowCount = 3;
            this.m_ProjectLayout_1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_ProjectLayout_1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_ProjectLayout_1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_ProjectLayout_1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_ProjectLayout_1_TableLayoutPanel.Size = new System.Drawing.Size(213, 52);
            this.m_ProjectLayout_1_TableLayoutPanel.TabIndex = 2;
            // 
            // m_Icon_1_ImageBox
            // 
            imageVariant3.Image = global::NetSpot.Properties.Resources.Dm_Project_48x48;
            imageVariant4.Image = global::NetSpot.Properties.Resources.Dm_Project_96x96;
            imageVariant4.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
            this.m_Icon_1_ImageBox.Image.Variants.Add(imageVariant3);
            this.m_Icon_1_ImageBox.Image.Variants.Add(imageVariant4);
            this.m_Icon_1_ImageBox.Location = new System.Drawing.Point(0, 4);
            this.m_Icon_1_ImageBox.Margin = new System.Windows.Forms.Padding(0, 4, 10, 0);
            this.m_Icon_1_ImageBox.Name = "m_Icon_1_ImageBox";
            this.m_ProjectLayout_1_TableLayoutPanel.SetRowSpan(this.m_Icon_1_ImageBox, 2);
            this.m_Icon_1_ImageBox.Size = new System.Drawing.Size(48, 48);
            this.m_Icon_1_ImageBox.TabIndex = 0;
            this.m_Icon_1_ImageBox.Click += new System.EventHandler(this.HotRegion_1_Click);
            this.m_Icon_1_ImageBox.MouseEnter += new System.EventHandler(this.HotRegion_1_MouseEnter);
            this.m_Icon_1_ImageBox.MouseLeave += new System.EventHandler(this.HotRegion_1_MouseLeave);
            // 
            // m_Top_1_Label
            // 
            this.m_Top_1_Label.AutoSize = true;
            this.m_Top_1_Label.BackgroundPicture = null;
            this.m_Top_1_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Top_1_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.m_Top_1_Label.ForeColor = System.Drawing.Color.FromArgb(0, 60, 120);
            this.m_Top_1_Label.Location = new System.Drawing.Point(58, 8);
            this.m_Top_1_Label.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.m_Top_1_Label.Name = "m_Top_1_Label";
            this.m_Top_1_Label.Size = new System.Drawing.Size(155, 19);
            this.m_Top_1_Label.TabIndex = 1;
            this.m_Top_1_Label.Text = "_PROJECT_1_";
            this.m_Top_1_Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_Top_1_Label.Click += new System.EventHandler(this.HotRegion_1_Click);
            this.m_Top_1_Label.MouseEnter += new System.EventHandler(this.HotRegion_1_MouseEnter);
            this.m_Top_1_Label.MouseLeave += new System.EventHandler(this.HotRegion_1_MouseLeave);
            // 
            // m_Bottom_1_Label
            // 
            this.m_Bottom_1_Label.AutoSize = true;
            this.m_Bottom_1_Label.BackgroundPicture = null;
            this.m_Bottom_1_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Bottom_1_Label.Location = new System.Drawing.Point(58, 27);
            this.m_Bottom_1_Label.Margin = new System.Windows.Forms.Padding(0);
            this.m_Bottom_1_Label.Name = "m_Bottom_1_Label";
            this.m_Bottom_1_Label.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.m_ProjectLayout_1_TableLayoutPanel.SetRowSpan(this.m_Bottom_1_Label, 2);
            this.m_Bottom_1_Label.Size = new System.Drawing.Size(155, 25);
            this.m_Bottom_1_Label.TabIndex = 2;
            this.m_Bottom_1_Label.Text = "_PROJECT_DESCRIPTION_1_";
            this.m_Bottom_1_Label.Click += new System.EventHandler(this.HotRegion_1_Click);
            this.m_Bottom_1_Label.MouseEnter += new System.EventHandler(this.HotRegion_1_MouseEnter);
            this.m_Bottom_1_Label.MouseLeave += new System.EventHandler(this.HotRegion_1_MouseLeave);
            // 
            // m_TopLayout_TableLayoutPanel
            // 
            this.m_TopLayout_TableLayoutPanel.BackgroundImage = global::NetSpot.Properties.Resources.Pr_HeaderBackground_420x162;
            this.m_TopLayout_TableLayoutPanel.ColumnCount = 3;
            this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_TopLayout_TableLayoutPanel, 5);
            this.m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TopLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TopLayout_TableLayoutPanel.Controls.Add(this.m_CaptionLayout_FlowLayoutPanel, 0, 0);
            this.m_TopLayout_TableLayoutPanel.Controls.Add(this.m_Caption_Label, 1, 1);
            this.m_TopLayout_TableLayoutPanel.Controls.Add(this.m_SubCaption_Label, 1, 2);
            this.m_TopLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TopLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TopLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_TopLayout_TableLayoutPanel.Name = "m_TopLayout_TableLayoutPanel";
            this.m_TopLayout_TableLayoutPanel.RowCount = 4;
            this.m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TopLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TopLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 162);
            this.m_TopLayout_TableLayoutPanel.TabIndex = 0;
            // 
            // m_CaptionLayout_FlowLayoutPanel
            // 
            this.m_CaptionLayout_FlowLayoutPanel.AutoSize = true;
            this.m_CaptionLayout_FlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_TopLayout_TableLayoutPanel.SetColumnSpan(this.m_CaptionLayout_FlowLayoutPanel, 3);
            this.m_CaptionLayout_FlowLayoutPanel.Controls.Add(this.m_CloseCmd_ImageButton);
            this.m_CaptionLayout_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CaptionLayout_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.m_CaptionLayout_FlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_CaptionLayout_FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_CaptionLayout_FlowLayoutPanel.Name = "m_CaptionLayout_FlowLayoutPanel";
            this.m_CaptionLayout_FlowLayoutPanel.Size = new System.Drawing.Size(420, 30);
            this.m_CaptionLayout_FlowLayoutPanel.TabIndex = 0;
            this.m_CaptionLayout_FlowLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CaptionLayout_FlowLayoutPanel_MouseDown);
            // 
            // m_CloseCmd_ImageButton
            // 
            this.m_CloseCmd_ImageButton.AutoSize = true;
            this.m_CloseCmd_ImageButton.BackColor = System.Drawing.Color.Transparent;
            this.m_CloseCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.Transparent;
            this.m_CloseCmd_ImageButton.BackColor_Focused = System.Drawing.Color.Transparent;
            this.m_CloseCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(40, 255, 255, 255);
            this.m_CloseCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(80, 255, 255, 255);
            this.m_CloseCmd_ImageButton.Bordered = false;
            this.m_CloseCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CloseCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.m_CloseCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_CloseCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            this.m_CloseCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.FromArgb(120, 120, 120);
            imageVariant5.Image = global::NetSpot.Properties.Resources.Btn_CloseForm_24x24;
            imageVariant6.Image = global::NetSpot.Properties.Resources.Btn_CloseForm_48x48;
            imageVariant6.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
            this.m_CloseCmd_ImageButton.Image.Variants.Add(imageVariant5);
            this.m_CloseCmd_ImageButton.Image.Variants.Add(imageVariant6);
            this.m_CloseCmd_ImageButton.Location = new System.Drawing.Point(390, 0);
            this.m_CloseCmd_ImageButton.Margin = new System.Windows.Forms.Padding(0);
            this.m_CloseCmd_ImageButton.Name = "m_CloseCmd_ImageButton";
            this.m_CloseCmd_ImageButton.Padding = new System.Windows.Forms.Padding(3);
            this.m_CloseCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_CloseCmd_ImageButton.Size = new System.Drawing.Size(30, 30);
            this.m_CloseCmd_ImageButton.TabIndex = 1;
            this.m_CloseCmd_ImageButton.Text = "";
            this.m_CloseCmd_ImageButton.Click += new System.EventHandler(this.CloseCmd_ImageButton_Click);
            // 
            // m_Caption_Label
            // 
            this.m_Caption_Label.AutoSize = true;
            this.m_Caption_Label.BackColor = System.Drawing.Color.Transparent;
            this.m_Caption_Label.BackgroundPicture = null;
            this.m_Caption_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Caption_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 18F);
            this.m_Caption_Label.Location = new System.Drawing.Point(142, 30);
            this.m_Caption_Label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.m_Caption_Label.Name = "m_Caption_Label";
            this.m_Caption_Label.Size = new System.Drawing.Size(136, 32);
            this.m_Caption_Label.TabIndex = 1;
            this.m_Caption_Label.Text = "_CAPTION_";
            this.m_Caption_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_SubCaption_Label
            // 
            this.m_SubCaption_Label.AutoSize = true;
            this.m_SubCaption_Label.BackColor = System.Drawing.Color.Transparent;
            this.m_SubCaption_Label.BackgroundPicture = null;
            this.m_SubCaption_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SubCaption_Label.ForeColor = System.Drawing.Color.FromArgb(70, 85, 120);
            this.m_SubCaption_Label.Location = new System.Drawing.Point(142, 66);
            this.m_SubCaption_Label.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_SubCaption_Label.Name = "m_SubCaption_Label";
            this.m_SubCaption_Label.Size = new System.Drawing.Size(136, 15);
            this.m_SubCaption_Label.TabIndex = 2;
            this.m_SubCaption_Label.Text = "_SUBCAPTION_";
            this.m_SubCaption_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_ProjectLayout_0_TableLayoutPanel
            // 
            this.m_ProjectLayout_0_TableLayoutPanel.AutoSize = true;
            this.m_ProjectLayout_0_TableLayoutPanel.ColumnCount = 2;
            this.m_ProjectLayout_0_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_ProjectLayout_0_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_ProjectLayout_0_TableLayoutPanel.Controls.Add(this.m_Icon_0_ImageBox, 0, 0);
            this.m_ProjectLayout_0_TableLayoutPanel.Controls.Add(this.m_Top_0_Label, 1, 0);
            this.m_ProjectLayout_0_TableLayoutPanel.Controls.Add(this.m_Bottom_0_Label, 1, 1);
            this.m_ProjectLayout_0_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ProjectLayout_0_TableLayoutPanel.Location = new System.Drawing.Point(103, 162);
            this.m_ProjectLayout_0_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_ProjectLayout_0_TableLayoutPanel.MaximumSize = new System.Drawing.Size(300, 1000);
            this.m_ProjectLayout_0_TableLayoutPanel.Name = "m_ProjectLayout_0_TableLayoutPanel";
            this.m_ProjectLayout_0_TableLayoutPanel.RowCount = 3;
            this.m_ProjectLayout_0_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_ProjectLayout_0_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_ProjectLayout_0_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_ProjectLayout_0_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_ProjectLayout_0_TableLayoutPanel.Size = new System.Drawing.Size(213, 52);
            this.m_ProjectLayout_0_TableLayoutPanel.TabIndex = 1;
            // 
            // m_Icon_0_ImageBox
            // 
            imageVariant7.Image = global::NetSpot.Properties.Resources.Dm_Project_48x48;
            imageVariant8.Image = global::NetSpot.Properties.Resources.Dm_Project_96x96;
            imageVariant8.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
            this.m_Icon_0_ImageBox.Image.Variants.Add(imageVariant7);
            this.m_Icon_0_ImageBox.Image.Variants.Add(imageVariant8);
            this.m_Icon_0_ImageBox.Location = new System.Drawing.Point(0, 4);
            this.m_Icon_0_ImageBox.Margin = new System.Windows.Forms.Padding(0, 4, 10, 0);
            this.m_Icon_0_ImageBox.Name = "m_Icon_0_ImageBox";
            this.m_ProjectLayout_0_TableLayoutPanel.SetRowSpan(this.m_Icon_0_ImageBox, 2);
            this.m_Icon_0_ImageBox.Size = new System.Drawing.Size(48, 48);
            this.m_Icon_0_ImageBox.TabIndex = 0;
            this.m_Icon_0_ImageBox.Click += new System.EventHandler(this.HotRegion_0_Click);
            this.m_Icon_0_ImageBox.MouseEnter += new System.EventHandler(this.HotRegion_0_MouseEnter);
            this.m_Icon_0_ImageBox.MouseLeave += new System.EventHandler(this.HotRegion_0_MouseLeave);
            // 
            // m_Top_0_Label
            // 
            this.m_Top_0_Label.AutoSize = true;
            this.m_Top_0_Label.BackgroundPicture = null;
            this.m_Top_0_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Top_0_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.m_Top_0_Label.ForeColor = System.Drawing.Color.FromArgb(0, 60, 120);
            this.m_Top_0_Label.Location = new System.Drawing.Point(58, 8);
            this.m_Top_0_Label.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.m_Top_0_Label.Name = "m_Top_0_Label";
            this.m_Top_0_Label.Size = new System.Drawing.Size(155, 19);
            this.m_Top_0_Label.TabIndex = 1;
            this.m_Top_0_Label.Text = "_PROJECT_0_";
            this.m_Top_0_Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.m_Top_0_Label.Click += new System.EventHandler(this.HotRegion_0_Click);
            this.m_Top_0_Label.MouseEnter += new System.EventHandler(this.HotRegion_0_MouseEnter);
            this.m_Top_0_Label.MouseLeave += new System.EventHandler(this.HotRegion_0_MouseLeave);
            // 
            // m_Bottom_0_Label
            // 
            this.m_Bottom_0_Label.AutoSize = true;
            this.m_Bottom_0_Label.BackgroundPicture = null;
            this.m_Bottom_0_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Bottom_0_Label.Location = new System.Drawing.Point(58, 27);
            this.m_Bottom_0_Label.Margin = new System.Windows.Forms.Padding(0);
            this.m_Bottom_0_Label.Name = "m_Bottom_0_Label";
            this.m_Bottom_0_Label.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.m_ProjectLayout_0_TableLayoutPanel.SetRowSpan(this.m_Bottom_0_Label, 2);
            this.m_Bottom_0_Label.Size = new System.Drawing.Size(155, 25);
            this.m_Bottom_0_Label.TabIndex = 2;
            this.m_Bottom_0_Label.Text = "_PROJECT_DESCRIPTION_0_";
            this.m_Bottom_0_Label.Click += new System.EventHandler(this.HotRegion_0_Click);
            this.m_Bottom_0_Label.MouseEnter += new System.EventHandler(this.HotRegion_0_MouseEnter);
            this.m_Bottom_0_Label.MouseLeave += new System.EventHandler(this.HotRegion_0_MouseLeave);
            // 
            // m_BottomLayout_Separator
            // 
            this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_BottomLayout_Separator, 5);
            this.m_BottomLayout_Separator.DashPattern = new float[] {
        3,
        1};
            this.m_BottomLayout_Separator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_BottomLayout_Separator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_BottomLayout_Separator.ForeColor = System.Drawing.Color.FromArgb(205, 215, 230);
            this.m_BottomLayout_Separator.Location = new System.Drawing.Point(0, 389);
            this.m_BottomLayout_Separator.Margin = new System.Windows.Forms.Padding(0);
            this.m_BottomLayout_Separator.Name = "m_BottomLayout_Separator";
            this.m_BottomLayout_Separator.Size = new System.Drawing.Size(420, 1);
            this.m_BottomLayout_Separator.TabIndex = 5;
            // 
            // m_BottomLayout_TableLayoutPanel
            // 
            this.m_BottomLayout_TableLayoutPanel.AutoSize = true;
            this.m_BottomLayout_TableLayoutPanel.ColumnCount = 4;
            this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_BottomLayout_TableLayoutPanel, 5);
            this.m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_BottomLayout_TableLayoutPanel.Controls.Add(this.m_UpgradeCmd_ImageButton, 3, 0);
            this.m_BottomLayout_TableLayoutPanel.Controls.Add(this.m_ActivateCmd_ImageButton, 2, 0);
            this.m_BottomLayout_TableLayoutPanel.Controls.Add(this.m_CancelCmd_ImageButton, 0, 0);
            this.m_BottomLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_BottomLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 390);
            this.m_BottomLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_BottomLayout_TableLayoutPanel.Name = "m_BottomLayout_TableLayoutPanel";
            this.m_BottomLayout_TableLayoutPanel.RowCount = 1;
            this.m_BottomLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_BottomLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 50);
            this.m_BottomLayout_TableLayoutPanel.TabIndex = 6;
            // 
            // m_UpgradeCmd_ImageButton
            // 
            this.m_UpgradeCmd_ImageButton.AutoSize = true;
            this.m_UpgradeCmd_ImageButton.BackColor = System.Drawing.Color.FromArgb(60, 160, 255);
            this.m_UpgradeCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.FromArgb(110, 185, 255);
            this.m_UpgradeCmd_ImageButton.BackColor_Focused = System.Drawing.Color.FromArgb(60, 160, 255);
            this.m_UpgradeCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(80, 170, 255);
            this.m_UpgradeCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(110, 185, 255);
            this.m_UpgradeCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(40, 150, 255);
            this.m_UpgradeCmd_ImageButton.BorderColor_Disabled = System.Drawing.Color.FromArgb(90, 175, 255);
            this.m_UpgradeCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(40, 150, 255);
            this.m_UpgradeCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(60, 160, 255);
            this.m_UpgradeCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(90, 175, 255);
            this.m_UpgradeCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_UpgradeCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_UpgradeCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_UpgradeCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            this.m_UpgradeCmd_ImageButton.ForeColor = System.Drawing.Color.White;
            this.m_UpgradeCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.White;
            this.m_UpgradeCmd_ImageButton.Location = new System.Drawing.Point(290, 10);
            this.m_UpgradeCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.m_UpgradeCmd_ImageButton.MinimumSize = new System.Drawing.Size(120, 0);
            this.m_UpgradeCmd_ImageButton.Name = "m_UpgradeCmd_ImageButton";
            this.m_UpgradeCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
            this.m_UpgradeCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_UpgradeCmd_ImageButton.Size = new System.Drawing.Size(120, 30);
            this.m_UpgradeCmd_ImageButton.TabIndex = 3;
            this.m_UpgradeCmd_ImageButton.Text = "_UPGRADE_";
            this.m_UpgradeCmd_ImageButton.Click += new System.EventHandler(this.UpgradeCmd_ImageButton_Click);
            // 
            // m_ActivateCmd_ImageButton
            // 
            this.m_ActivateCmd_ImageButton.AutoSize = true;
            this.m_ActivateCmd_ImageButton.BackColor = System.Drawing.Color.White;
            this.m_ActivateCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.White;
            this.m_ActivateCmd_ImageButton.BackColor_Focused = System.Drawing.Color.White;
            this.m_ActivateCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_ActivateCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(229, 229, 229);
            this.m_ActivateCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.m_ActivateCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(221, 221, 221);
            this.m_ActivateCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(209, 209, 209);
            this.m_ActivateCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(196, 196, 196);
            this.m_ActivateCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ActivateCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ActivateCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.m_ActivateCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_ActivateCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            this.m_ActivateCmd_ImageButton.Location = new System.Drawing.Point(190, 10);
            this.m_ActivateCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.m_ActivateCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 0);
            this.m_ActivateCmd_ImageButton.Name = "m_ActivateCmd_ImageButton";
            this.m_ActivateCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
            this.m_ActivateCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_ActivateCmd_ImageButton.Size = new System.Drawing.Size(90, 30);
            this.m_ActivateCmd_ImageButton.TabIndex = 2;
            this.m_ActivateCmd_ImageButton.Text = "_ACTIVATE_";
            this.m_ActivateCmd_ImageButton.Click += new System.EventHandler(this.ActivateCmd_ImageButton_Click);
            // 
            // m_CancelCmd_ImageButton
            // 
            this.m_CancelCmd_ImageButton.AutoSize = true;
            this.m_CancelCmd_ImageButton.BackColor = System.Drawing.Color.White;
            this.m_CancelCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.White;
            this.m_CancelCmd_ImageButton.BackColor_Focused = System.Drawing.Color.White;
            this.m_CancelCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_CancelCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(229, 229, 229);
            this.m_CancelCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.m_CancelCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(221, 221, 221);
            this.m_CancelCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(209, 209, 209);
            this.m_CancelCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(196, 196, 196);
            this.m_CancelCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CancelCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.m_CancelCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_CancelCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
            this.m_CancelCmd_ImageButton.Location = new System.Drawing.Point(10, 10);
            this.m_CancelCmd_ImageButton.Margin = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.m_CancelCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 0);
            this.m_CancelCmd_ImageButton.Name = "m_CancelCmd_ImageButton";
            this.m_CancelCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
            this.m_CancelCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_CancelCmd_ImageButton.Size = new System.Drawing.Size(90, 30);
            this.m_CancelCmd_ImageButton.TabIndex = 1;
            this.m_CancelCmd_ImageButton.Text = "_CANCEL_";
            this.m_CancelCmd_ImageButton.Click += new System.EventHandler(this.CancelCmd_ImageButton_Click);
            // 
            // DemoremiderProjectsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(234, 237, 245);
            this.ClientSize = new System.Drawing.Size(420, 440);
            this.ControlBox = false;
            this.Controls.Add(this.m_InnerLayout_TableLayoutPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DemoremiderProjectsForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DemoremiderFeaturesForm";
            this.m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
            this.m_InnerLayout_TableLayoutPanel.PerformLayout();
            this.m_ProjectLayout_2_TableLayoutPanel.ResumeLayout(false);
            this.m_ProjectLayout_2_TableLayoutPanel.PerformLayout();
            this.m_ProjectLayout_1_TableLayoutPanel.ResumeLayout(false);
            this.m_ProjectLayout_1_TableLayoutPanel.PerformLayout();
            this.m_TopLayout_TableLayoutPanel.ResumeLayout(false);
            this.m_TopLayout_TableLayoutPanel.PerformLayout();
            this.m_CaptionLayout_FlowLayoutPanel.ResumeLayout(false);
            this.m_CaptionLayout_FlowLayoutPanel.PerformLayout();
            this.m_ProjectLayout_0_TableLayoutPanel.ResumeLayout(false);
            this.m_ProjectLayout_0_TableLayoutPanel.PerformLayout();
            this.m_BottomLayout_TableLayoutPanel.ResumeLayout(false);
            this.m_BottomLayout_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
