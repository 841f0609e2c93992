/*
 * Shows a borderless upgrade prompt whose header, sub-caption and four feature rows are filled
 * with localized texts chosen from the current licence type, the feature that was blocked and
 * whether the prompt comes at startup. The constructor checks its arguments, prepares the header
 * background variants, builds the controls and then overwrites their placeholder texts. When the
 * form is shown, OnShown picks a header background for the screen DPI. The Close, Cancel, Activate
 * and Upgrade buttons each close the form with their own DialogResult. Activate and Upgrade also
 * raise ActivateRequested or UpgradeRequested after closing, so a caller can tell them apart even
 * though both return OK.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using NetSpot.Core.Activation;
using NetSpot.Localization;
using NetSpot.Visual.Controls;

namespace NetSpot.Visual.Dialogs
{
    /// <summary>
    /// Modal-style prompt whose caller reads DialogResult and may subscribe to ActivateRequested or
    /// UpgradeRequested to act on the user's choice.
    /// </summary>
    internal class DemoremiderFeaturesForm : Form
    {
        #region Fields

        /// <summary>
        /// Header background at base and 200% scale, built in the constructor and read only in
        /// OnShown to replace the designer's fixed 420x162 image.
        /// </summary>
        private ImageSet m_BackgroundImageSet;

        #endregion Fields

        #region Constructors

        public DemoremiderFeaturesForm(LicenseType license, AppFeature feature, bool startup = false)
        {
            // Rejects values cast from integers that the enumerations do not name, before any
            // control is created.
            if (!Enum.IsDefined(typeof (LicenseType), license))
                throw new ArgumentOutOfRangeException("license", license, "The parameter value isn't defined by the enumeration.");
            if (!Enum.IsDefined(typeof (AppFeature), feature))
                throw new ArgumentOutOfRangeException("feature", feature, "The parameter value isn't defined by the enumeration.");

            // Both variants use a scale parameter of 1f and differ only in their scale preset,
            // pairing the 420x162 image with the base scale and the 840x324 image with 200%.
            m_BackgroundImageSet = new ImageSet();
            m_BackgroundImageSet.Variants.Add(new ImageVariant(Properties.Resources.Pr_HeaderBackground_420x162, ImageScalePreset.ScaleBase, 1f));
            m_BackgroundImageSet.Variants.Add(new ImageVariant(Properties.Resources.Pr_HeaderBackground_840x324, ImageScalePreset.ScalePercentage200, 1f));

            // Must run before any Text assignment below, because it creates the labels and buttons
            // and sets their placeholder texts such as "_FEATURE_0_".
            InitializeComponent();

            // Maps each licence type to its localized plan name for the caption; a value outside
            // the listed cases falls back to the Free name.
            var planName = license==LicenseType.Free
                ? Lang.GLOB_FREE
                :license==LicenseType.Home
                    ? Lang.GLOB_HOME
                    :license==LicenseType.Pro
                        ? Lang.GLOB_PRO
                        :license==LicenseType.ProTechnician
                            ? Lang.GLOB_TECHNICIAN_PRO
                            :license==LicenseType.Enterprise
                                ? Lang.GLOB_ENTERPRISE
                                :license==LicenseType.EnterpriseTechnician
                                    ?Lang.GLOB_TECHNICIAN_ENTERPRISE
                                    :license==LicenseType.Unlimited
                                        ? Lang.GLOB_UNLIMITED
                                        : Lang.GLOB_FREE;

            // Picks the sub-caption reason. Home and Pro/ProTechnician give an empty reason at
            // startup, and Pro only names the zone, snapshot and scan point limits. Every other
            // licence, Free included, takes the last branch: a startup text, or a Free lock
            // message by feature group. Example: Home with SurveyExportPossibility and startup
            // false gives DMR_HOME_SURVEY_EXPORT_LOCKED. A feature not listed for the licence
            // gives an empty string.
            var featureLocked=license==LicenseType.Home
                ? startup
                    ? string.Empty
                    : feature==AppFeature.SurveyZoneCreationPossibility
                        ? Lang.DMR_HOME_ZONE_COUNT_LIMITED
                        : feature==AppFeature.SurveySnapshotCreationPossibility
                            ? Lang.DMR_HOME_SNAPSHOT_COUNT_LIMITED
                            : feature==AppFeature.SurveyScanPointCreationPossibility
                                ? Lang.DMR_HOME_SCAN_POINT_COUNT_LIMITED
                                : feature==AppFeature.SurveyActiveScanPossibility
                                    ? Lang.DMR_HOME_ACTIVE_SCAN_LOCKED
                                    : feature== AppFeature.SurveyVisualizationsSwitchingPossibility
                                        ? string.Format(Lang.DMR_HOME_VISUALIZATION_LOCKED, Lang.GLOB_PRODUCT_NAME, Lang.GLOB_HOME)
                                        : feature==AppFeature.SurveyProjectImportPossibility
                                            ? Lang.DMR_HOME_SURVEY_IMPORT_LOCKED
                                            : feature==AppFeature.SurveyExportPossibility
                                                ? Lang.DMR_HOME_SURVEY_EXPORT_LOCKED
                                                :  feature==AppFeature.SurveySnapshotMergingPosibility||
                                                   feature==AppFeature.SurveyNetworkSelectingPossibility||
                                                   feature==AppFeature.SurveyNetworkCustomGroupingPossibility||
                                                   feature==AppFeature.SurveyProjectAutoSavePossibility||
                                                   feature==AppFeature.SurveyGuessRangeCalibrationPossibility||
                                                   feature==AppFeature.HiddenNetworksScanPossibility||
                                                   feature==AppFeature.AliasCreationPossibility||
                                                   feature==AppFeature.PreferencesSharingPossiblility
                                                    ? string.Format(Lang.DMR_HOME_FAETURE_LOCKED,Lang.GLOB_PRODUCT_NAME,Lang.GLOB_HOME)
                                                    : string.Empty
                : license==LicenseType.Pro||license==LicenseType.ProTechnician
                    ? startup
                        ? string.Empty
                        : feature==AppFeature.SurveyZoneCreationPossibility
                            ? Lang.DMR_PRO_ZONE_COUNT_LIMITED
                            : feature==AppFeature.SurveySnapshotCreationPossibility
                                ? Lang.DMR_PRO_SNAPSHOT_COUNT_LIMITED
                                : feature==AppFeature.SurveyScanPointCreationPossibility
                                    ? Lang.DMR_PRO_SCAN_POINT_COUNT_LIMITED
                                    : string.Empty
                    : startup
                        ? string.Format(Lang.DMR_FREE_STARTUP,Lang.GLOB_PRODUCT_NAME,Lang.GLOB_FREE)
                        : feature==AppFeature.DiscoverExportPossibility
                            ? string.Format(Lang.DMR_FREE_DISCOVER_EXPORT_LOCKED,Lang.GLOB_FREE)
                            : feature==AppFeature.SurveyProjectCreationPossibility||
                              feature==AppFeature.SurveyProjectChangePossibility||
                              feature==AppFeature.SurveyZoneCreationPossibility||
                              feature==AppFeature.SurveySnapshotCreationPossibility||
                              feature==AppFeature.SurveySnapshotMergingPosibility||
                              feature==AppFeature.SurveyScanPointCreationPossibility||
                              feature==AppFeature.SurveyActiveScanPossibility||
                              feature==AppFeature.SurveyVisualizationsSwitchingPossibility||
                              feature==AppFeature.SurveyNetworkSelectingPossibility||
                              feature==AppFeature.SurveyNetworkCustomGroupingPossibility||
                              feature==AppFeature.SurveyProjectAutoSavePossibility||
                              feature==AppFeature.SurveyGuessRangeCalibrationPossibility||
                              feature==AppFeature.SurveyProjectImportPossibility||
                              feature==AppFeature.SurveyExportPossibility
                                ? string.Format(Lang.DMR_FREE_SURVEY_LOCKED,Lang.GLOB_FREE)
                                : feature==AppFeature.HiddenNetworksScanPossibility||
                                  feature==AppFeature.AliasCreationPossibility||
                                  feature==AppFeature.PreferencesSharingPossiblility
                                    ? string.Format(Lang.DMR_FREE_FEATURE_LOCKED,Lang.GLOB_FREE)
                                    : string.Empty;

            // Fills the four feature rows (title on top, description below) with the texts for the
            // licence.
            switch (license)
            {
                case LicenseType.Free:
                // Shares the Free texts with Free, so Enterprise, EnterpriseTechnician, Unlimited
                // and any other value not listed get the Free feature list.
                default:
                    m_Top_0_Label.Text = Lang.DMR_FREE_FEATURE_0;
                    m_Bottom_0_Label.Text = Lang.DMR_FREE_FEATURE_DESCRIPTION_0;
                    m_Top_1_Label.Text = Lang.DMR_FREE_FEATURE_1;
                    m_Bottom_1_Label.Text = Lang.DMR_FREE_FEATURE_DESCRIPTION_1;
                    m_Top_2_Label.Text = Lang.DMR_FREE_FEATURE_2;
                    m_Bottom_2_Label.Text = Lang.DMR_FREE_FEATURE_DESCRIPTION_2;
                    m_Top_3_Label.Text = Lang.DMR_FREE_FEATURE_3;
                    m_Bottom_3_Label.Text = Lang.DMR_FREE_FEATURE_DESCRIPTION_3;
                    break;

                case LicenseType.Home:
                    m_Top_0_Label.Text = Lang.DMR_HOME_FEATURE_0;
                    m_Bottom_0_Label.Text = Lang.DMR_HOME_FEATURE_DESCRIPTION_0;
                    m_Top_1_Label.Text = Lang.DMR_HOME_FEATURE_1;
                    m_Bottom_1_Label.Text = Lang.DMR_HOME_FEATURE_DESCRIPTION_1;
                    m_Top_2_Label.Text = Lang.DMR_HOME_FEATURE_2;
                    m_Bottom_2_Label.Text = Lang.DMR_HOME_FEATURE_DESCRIPTION_2;
                    m_Top_3_Label.Text = Lang.DMR_HOME_FEATURE_3;
                    m_Bottom_3_Label.Text = Lang.DMR_HOME_FEATURE_DESCRIPTION_3;
                    break;

                // ProTechnician shows the same feature list as Pro, matching its Pro handling in
                // the sub-caption choice.
                case LicenseType.Pro:
                case LicenseType.ProTechnician:
                    m_Top_0_Label.Text = Lang.DMR_PRO_FEATURE_0;
                    m_Bottom_0_Label.Text = Lang.DMR_PRO_FEATURE_DESCRIPTION_0;
                    m_Top_1_Label.Text = Lang.DMR_PRO_FEATURE_1;
                    m_Bottom_1_Label.Text = Lang.DMR_PRO_FEATURE_DESCRIPTION_1;
                    m_Top_2_Label.Text = Lang.DMR_PRO_FEATURE_2;
                    m_Bottom_2_Label.Text = Lang.DMR_PRO_FEATURE_DESCRIPTION_2;
                    m_Top_3_Label.Text = Lang.DMR_PRO_FEATURE_3;
                    m_Bottom_3_Label.Text = Lang.DMR_PRO_FEATURE_DESCRIPTION_3;
                    break;

            }

            // The caption format takes the product name as argument 0 and the plan name as
            // argument 1.
            m_Caption_Label.Text=string.Format(Lang.DMR_HEADER,Lang.GLOB_PRODUCT_NAME,planName);
            // An empty featureLocked still goes through DMR_SUBHEADER, so the sub-caption keeps
            // the format's fixed text.
            m_SubCaption_Label.Text=string.Format(Lang.DMR_SUBHEADER,featureLocked);
            m_CancelCmd_ImageButton.Text=Lang.DMR_BTN_CANCEL;
            m_UpgradeCmd_ImageButton.Text=Lang.DMR_BTN_UPGRADE;
            m_ActivateCmd_ImageButton.Text=Lang.DMR_BTN_ACTIVATE;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Runs after the window has a handle, so CreateGraphics reports the real DPI of the
        /// device.
        /// </summary>
        protected override void OnShown(EventArgs args)
        {
            base.OnShown(args);

            using (Graphics g=CreateGraphics())
            {
                // Uses the smaller axis DPI against the 96 DPI baseline, so 144 by 144 DPI gives
                // 1.5 and 96 DPI gives 1.0.
                float factor = Math.Min(g.DpiX, g.DpiY) / 96.0F;

                // The selection among the two variants is left to the image set, which receives
                // only the scale factor.
                m_TopLayout_TableLayoutPanel.BackgroundImage = m_BackgroundImageSet.GetCompatibleImage(factor);
                // Forces a repaint so the new background shows at once rather than at the next
                // paint.
                m_TopLayout_TableLayoutPanel.Invalidate();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches this handler even while a
        /// child control has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs args)
        {
            base.OnKeyDown(args);

            // Escape closes with Cancel, the same result as the Close and Cancel buttons.
            if (args.KeyCode==Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Raised after the form is closed with OK from the Activate button.
        /// </summary>
        public event EventHandler ActivateRequested;

        /// <summary>
        /// Raised after the form is closed with OK from the Upgrade button.
        /// </summary>
        public event EventHandler UpgradeRequested;

        /// <summary>
        /// With FormBorderStyle None the form has no title bar, so a left-button press on the
        /// header's top strip starts moving the form through FormHelper.DragMove.
        /// </summary>
        private void CaptionLayout_FlowLayoutPanel_MouseDown(object sender, MouseEventArgs args)
        {
            if (args.Button==MouseButtons.Left)
                FormHelper.DragMove(this);
        }

        /// <summary>
        /// Uses the DialogResult configured on the clicked button, Cancel for the close button, and
        /// does nothing if the sender is not an ImageButton.
        /// </summary>
        private void CloseCmd_ImageButton_Click(object sender, EventArgs args)
        {
            ImageButton source=sender as ImageButton;

            if (source!=null)
            {
                DialogResult = source.DialogResult;
                Close();
            }
        }

        /// <summary>
        /// Same pattern as the close button: the Cancel button carries DialogResult.Cancel.
        /// </summary>
        private void CancelCmd_ImageButton_Click(object sender, EventArgs args)
        {
            ImageButton source=sender as ImageButton;

            if (source!=null)
            {
                DialogResult = source.DialogResult;
                Close();
            }
        }

        /// <summary>
        /// The Activate button carries DialogResult.OK, the same as Upgrade, so the raised event is
        /// what tells the two choices apart.
        /// </summary>
        private void ActivateCmd_ImageButton_Click(object sender, EventArgs args)
        {
            ImageButton source=sender as ImageButton;

            if (source!=null)
            {
                DialogResult = source.DialogResult;
                Close();
                // Raised after Close, so handlers run once the prompt has been asked to close and
                // can open other windows without this one still on top.
                OnActivateRequested(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Mirrors the Activate handler but raises UpgradeRequested.
        /// </summary>
        private void UpgradeCmd_ImageButton_Click(object sender, EventArgs args)
        {
            ImageButton source=sender as ImageButton;

            if (source!=null)
            {
                DialogResult = source.DialogResult;
                Close();
                OnUpgradeRequested(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rejects a null argument, then notifies subscribers with this form as sender; with no
        /// subscribers the null-conditional call does nothing.
        /// </summary>
        protected virtual void OnActivateRequested(EventArgs args)
        {
            if (args==null)
                throw new ArgumentNullException("args", "The parameter value is null.");

            ActivateRequested?.Invoke(this, args);
        }

        /// <summary>
        /// Same contract as OnActivateRequested, for the Upgrade choice.
        /// </summary>
        protected virtual void OnUpgradeRequested(EventArgs args)
        {
            if (args==null)
                throw new ArgumentNullException("args", "The parameter value is null.");

            UpgradeRequested?.Invoke(this, args);
        }

        #endregion Events

        #region Components

        /// <summary>
        /// Disposes the component container only on an explicit dispose and only if it exists; the
        /// base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
          if (disposing&&(components!=null))
            {
              components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_InnerLayout_TableLayoutPanel;
        /// <summary>
        /// Header panel whose background image is replaced in OnShown according to the DPI factor.
        /// </summary>
        private TableLayoutPanel m_TopLayout_TableLayoutPanel;
        private FlowLayoutPanel m_CaptionLayout_FlowLayoutPanel;
        private ImageButton m_CloseCmd_ImageButton;
        /// <summary>
        /// Caption text is set in the constructor from DMR_HEADER with the product and plan names.
        /// </summary>
        private NetSpot.Controls.Label m_Caption_Label;
        private NetSpot.Controls.Label m_SubCaption_Label;
        private TableLayoutPanel m_FeatureLayout_0_TableLayoutPanel;
        private ImageBox m_Icon_0_ImageBox;
        /// <summary>
        /// Title of feature row 0; each row has a title (Top) and a description (Bottom) label set
        /// per licence in the constructor.
        /// </summary>
        private NetSpot.Controls.Label m_Top_0_Label;
        private NetSpot.Controls.Label m_Bottom_0_Label;
        private TableLayoutPanel m_FeatureLayout_3_TableLayoutPanel;
        private ImageBox m_Icon_3_ImageBox;
        private NetSpot.Controls.Label m_Top_3_Label;
        private NetSpot.Controls.Label m_Bottom_3_Label;
        private TableLayoutPanel m_FeatureLayout_2_TableLayoutPanel;
        private ImageBox m_Icon_2_ImageBox;
        private NetSpot.Controls.Label m_Top_2_Label;
        private NetSpot.Controls.Label m_Bottom_2_Label;
        private TableLayoutPanel m_FeatureLayout_1_TableLayoutPanel;
        private ImageBox m_Icon_1_ImageBox;
        private NetSpot.Controls.Label m_Top_1_Label;
        private NetSpot.Controls.Label m_Bottom_1_Label;
        private NetSpot.Controls.Separator m_BottomLayout_Separator;
        private TableLayoutPanel m_BottomLayout_TableLayoutPanel;
        private ImageButton m_CancelCmd_ImageButton;
        private ImageButton m_ActivateCmd_ImageButton;
        private ImageButton m_UpgradeCmd_ImageButton;

        /// <summary>
        /// Builds the layout: a three-column table whose two 50% side columns center the middle
        /// column; the header spans row 0, the four feature blocks sit in rows 1, 3, 5 and 7 of the
        /// middle column and are capped at 300 pixels wide; the separator spans row 9 and the
        /// button bar row 10. Layout is suspended during setup and resumed at the end.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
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
      NetSpot.Visual.Controls.ImageVariant imageVariant9 = new NetSpot.Visual.Controls.ImageVariant();
      NetSpot.Visual.Controls.ImageVariant imageVariant10 = new NetSpot.Visual.Controls.ImageVariant();
      this.m_InnerLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.m_FeatureLayout_3_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.m_Icon_3_ImageBox = new NetSpot.Visual.Controls.ImageBox();
      this.m_Top_3_Label = new NetSpot.Controls.Label();
      this.m_Bottom_3_Label = new NetSpot.Controls.Label();
      this.m_FeatureLayout_2_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.m_Icon_2_ImageBox = new NetSpot.Visual.Controls.ImageBox();
      this.m_Top_2_Label = new NetSpot.Controls.Label();
      this.m_Bottom_2_Label = new NetSpot.Controls.Label();
      this.m_FeatureLayout_1_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.m_Icon_1_ImageBox = new NetSpot.Visual.Controls.ImageBox();
      this.m_Top_1_Label = new NetSpot.Controls.Label();
      this.m_Bottom_1_Label = new NetSpot.Controls.Label();
      this.m_TopLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.m_CaptionLayout_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.m_CloseCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
      this.m_Caption_Label = new NetSpot.Controls.Label();
      this.m_SubCaption_Label = new NetSpot.Controls.Label();
      this.m_FeatureLayout_0_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.m_Icon_0_ImageBox = new NetSpot.Visual.Controls.ImageBox();
      this.m_Top_0_Label = new NetSpot.Controls.Label();
      this.m_Bottom_0_Label = new NetSpot.Controls.Label();
      this.m_BottomLayout_Separator = new NetSpot.Controls.Separator();
      this.m_BottomLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.m_UpgradeCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
      this.m_ActivateCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
      this.m_CancelCmd_ImageButton = new NetSpot.Visual.Controls.ImageButton();
      this.m_InnerLayout_TableLayoutPanel.SuspendLayout();
      this.m_FeatureLayout_3_TableLayoutPanel.SuspendLayout();
      this.m_FeatureLayout_2_TableLayoutPanel.SuspendLayout();
      this.m_FeatureLayout_1_TableLayoutPanel.SuspendLayout();
      this.m_TopLayout_TableLayoutPanel.SuspendLayout();
      this.m_CaptionLayout_FlowLayoutPanel.SuspendLayout();
      this.m_FeatureLayout_0_TableLayoutPanel.SuspendLayout();
      this.m_BottomLayout_TableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_InnerLayout_TableLayoutPanel
      // 
      this.m_InnerLayout_TableLayoutPanel.ColumnCount = 3;
      this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_InnerLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_FeatureLayout_3_TableLayoutPanel, 1, 7);
      this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_FeatureLayout_2_TableLayoutPanel, 1, 5);
      this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_FeatureLayout_1_TableLayoutPanel, 1, 3);
      this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_TopLayout_TableLayoutPanel, 0, 0);
      this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_FeatureLayout_0_TableLayoutPanel, 1, 1);
      this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_BottomLayout_Separator, 0, 9);
      this.m_InnerLayout_TableLayoutPanel.Controls.Add(this.m_BottomLayout_TableLayoutPanel, 0, 10);
      this.m_InnerLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_InnerLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.m_InnerLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.m_InnerLayout_TableLayoutPanel.Name = "m_InnerLayout_TableLayoutPanel";
      this.m_InnerLayout_TableLayoutPanel.RowCount = 11;
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_InnerLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_InnerLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 440);
      this.m_InnerLayout_TableLayoutPanel.TabIndex = 0;
      // 
      // m_FeatureLayout_3_TableLayoutPanel
      // 
      this.m_FeatureLayout_3_TableLayoutPanel.AutoSize = true;
      this.m_FeatureLayout_3_TableLayoutPanel.ColumnCount = 2;
      this.m_FeatureLayout_3_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_FeatureLayout_3_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_FeatureLayout_3_TableLayoutPanel.Controls.Add(this.m_Icon_3_ImageBox, 0, 0);
      this.m_FeatureLayout_3_TableLayoutPanel.Controls.Add(this.m_Top_3_Label, 1, 0);
      this.m_FeatureLayout_3_TableLayoutPanel.Controls.Add(this.m_Bottom_3_Label, 1, 1);
      this.m_FeatureLayout_3_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_FeatureLayout_3_TableLayoutPanel.Location = new System.Drawing.Point(112, 333);
      this.m_FeatureLayout_3_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.m_FeatureLayout_3_TableLayoutPanel.MaximumSize = new System.Drawing.Size(300, 1000);
      this.m_FeatureLayout_3_TableLayoutPanel.Name = "m_FeatureLayout_3_TableLayoutPanel";
      this.m_FeatureLayout_3_TableLayoutPanel.RowCount = 3;
      this.m_FeatureLayout_3_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_FeatureLayout_3_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_FeatureLayout_3_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_FeatureLayout_3_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_FeatureLayout_3_TableLayoutPanel.Size = new System.Drawing.Size(196, 36);
      this.m_FeatureLayout_3_TableLayoutPanel.TabIndex = 4;
      // 
      // m_Icon_3_ImageBox
      // 
      imageVariant1.Image = global::NetSpot.Properties.Resources.Dm_SmartManagement_32x32;
      imageVariant2.Image = global::NetSpot.Properties.Resources.Dm_SmartManagement_64x64;
      imageVariant2.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
      this.m_Icon_3_ImageBox.Image.Variants.Add(imageVariant1);
      this.m_Icon_3_ImageBox.Image.Variants.Add(imageVariant2);
      this.m_Icon_3_ImageBox.Location = new System.Drawing.Point(0, 4);
      this.m_Icon_3_ImageBox.Margin = new System.Windows.Forms.Padding(0, 4, 10, 0);
      this.m_Icon_3_ImageBox.Name = "m_Icon_3_ImageBox";
      this.m_FeatureLayout_3_TableLayoutPanel.SetRowSpan(this.m_Icon_3_ImageBox, 2);
      this.m_Icon_3_ImageBox.Size = new System.Drawing.Size(32, 32);
      this.m_Icon_3_ImageBox.TabIndex = 0;
      // 
      // m_Top_3_Label
      // 
      this.m_Top_3_Label.AutoSize = true;
      this.m_Top_3_Label.BackgroundPicture = null;
      this.m_Top_3_Label.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_Top_3_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
      this.m_Top_3_Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(120)))));
      this.m_Top_3_Label.Location = new System.Drawing.Point(42, 0);
      this.m_Top_3_Label.Margin = new System.Windows.Forms.Padding(0);
      this.m_Top_3_Label.Name = "m_Top_3_Label";
      this.m_Top_3_Label.Size = new System.Drawing.Size(154, 19);
      this.m_Top_3_Label.TabIndex = 1;
      this.m_Top_3_Label.Text = "_FEATURE_3_";
      this.m_Top_3_Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // m_Bottom_3_Label
      // 
      this.m_Bottom_3_Label.AutoSize = true;
      this.m_Bottom_3_Label.BackgroundPicture = null;
      this.m_Bottom_3_Label.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_Bottom_3_Label.Location = new System.Drawing.Point(42, 19);
      this.m_Bottom_3_Label.Margin = new System.Windows.Forms.Padding(0);
      this.m_Bottom_3_Label.Name = "m_Bottom_3_Label";
      this.m_Bottom_3_Label.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
      this.m_FeatureLayout_3_TableLayoutPanel.SetRowSpan(this.m_Bottom_3_Label, 2);
      this.m_Bottom_3_Label.Size = new System.Drawing.Size(154, 17);
      this.m_Bottom_3_Label.TabIndex = 2;
      this.m_Bottom_3_Label.Text = "_FEATURE_DESCRIPTION_3_";
      // 
      // m_FeatureLayout_2_TableLayoutPanel
      // 
      this.m_FeatureLayout_2_TableLayoutPanel.AutoSize = true;
      this.m_FeatureLayout_2_TableLayoutPanel.ColumnCount = 2;
      this.m_FeatureLayout_2_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_FeatureLayout_2_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_FeatureLayout_2_TableLayoutPanel.Controls.Add(this.m_Icon_2_ImageBox, 0, 0);
      this.m_FeatureLayout_2_TableLayoutPanel.Controls.Add(this.m_Top_2_Label, 1, 0);
      this.m_FeatureLayout_2_TableLayoutPanel.Controls.Add(this.m_Bottom_2_Label, 1, 1);
      this.m_FeatureLayout_2_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_FeatureLayout_2_TableLayoutPanel.Location = new System.Drawing.Point(112, 276);
      this.m_FeatureLayout_2_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.m_FeatureLayout_2_TableLayoutPanel.MaximumSize = new System.Drawing.Size(300, 1000);
      this.m_FeatureLayout_2_TableLayoutPanel.Name = "m_FeatureLayout_2_TableLayoutPanel";
      this.m_FeatureLayout_2_TableLayoutPanel.RowCount = 3;
      this.m_FeatureLayout_2_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_FeatureLayout_2_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_FeatureLayout_2_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_FeatureLayout_2_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_FeatureLayout_2_TableLayoutPanel.Size = new System.Drawing.Size(196, 36);
      this.m_FeatureLayout_2_TableLayoutPanel.TabIndex = 3;
      // 
      // m_Icon_2_ImageBox
      // 
      imageVariant3.Image = global::NetSpot.Properties.Resources.Dm_SurveyPoints_32x32;
      imageVariant4.Image = global::NetSpot.Properties.Resources.Dm_SurveyPoints_64x64;
      imageVariant4.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
      this.m_Icon_2_ImageBox.Image.Variants.Add(imageVariant3);
      this.m_Icon_2_ImageBox.Image.Variants.Add(imageVariant4);
      this.m_Icon_2_ImageBox.Location = new System.Drawing.Point(0, 4);
      this.m_Icon_2_ImageBox.Margin = new System.Windows.Forms.Padding(0, 4, 10, 0);
      this.m_Icon_2_ImageBox.Name = "m_Icon_2_ImageBox";
      this.m_FeatureLayout_2_TableLayoutPanel.SetRowSpan(this.m_Icon_2_ImageBox, 2);
      this.m_Icon_2_ImageBox.Size = new System.Drawing.Size(32, 32);
      this.m_Icon_2_ImageBox.TabIndex = 0;
      // 
      // m_Top_2_Label
      // 
      this.m_Top_2_Label.AutoSize = true;
      this.m_Top_2_Label.BackgroundPicture = null;
      this.m_Top_2_Label.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_Top_2_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
      this.m_Top_2_Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(120)))));
      this.m_Top_2_Label.Location = new System.Drawing.Point(42, 0);
      this.m_Top_2_Label.Margin = new System.Windows.Forms.Padding(0);
      this.m_Top_2_Label.Name = "m_Top_2_Label";
      this.m_Top_2_Label.Size = new System.Drawing.Size(154, 19);
      this.m_Top_2_Label.TabIndex = 1;
      this.m_Top_2_Label.Text = "_FEATURE_2_";
      this.m_Top_2_Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // m_Bottom_2_Label
      // 
      this.m_Bottom_2_Label.AutoSize = true;
      this.m_Bottom_2_Label.BackgroundPicture = null;
      this.m_Bottom_2_Label.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_Bottom_2_Label.Location = new System.Drawing.Point(42, 19);
      this.m_Bottom_2_Label.Margin = new System.Windows.Forms.Padding(0);
      this.m_Bottom_2_Label.Name = "m_Bottom_2_Label";
      this.m_Bottom_2_Label.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
      this.m_FeatureLayout_2_TableLayoutPanel.SetRowSpan(this.m_Bottom_2_Label, 2);
      this.m_Bottom_2_Label.Size = new System.Drawing.Size(154, 17);
      this.m_Bottom_2_Label.TabIndex = 2;
      this.m_Bottom_2_Label.Text = "_FEATURE_DESCRIPTION_2_";
      // 
      // m_FeatureLayout_1_TableLayoutPanel
      // 
      this.m_FeatureLayout_1_TableLayoutPanel.AutoSize = true;
      this.m_FeatureLayout_1_TableLayoutPanel.ColumnCount = 2;
      this.m_FeatureLayout_1_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_FeatureLayout_1_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_FeatureLayout_1_TableLayoutPanel.Controls.Add(this.m_Icon_1_ImageBox, 0, 0);
      this.m_FeatureLayout_1_TableLayoutPanel.Controls.Add(this.m_Top_1_Label, 1, 0);
      this.m_FeatureLayout_1_TableLayoutPanel.Controls.Add(this.m_Bottom_1_Label, 1, 1);
      this.m_FeatureLayout_1_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_FeatureLayout_1_TableLayoutPanel.Location = new System.Drawing.Point(112, 219);
      this.m_FeatureLayout_1_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.m_FeatureLayout_1_TableLayoutPanel.MaximumSize = new System.Drawing.Size(300, 1000);
      this.m_FeatureLayout_1_TableLayoutPanel.Name = "m_FeatureLayout_1_TableLayoutPanel";
      this.m_FeatureLayout_1_TableLayoutPanel.RowCount = 3;
      this.m_FeatureLayout_1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_FeatureLayout_1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_FeatureLayout_1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_FeatureLayout_1_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_FeatureLayout_1_TableLayoutPanel.Size = new System.Drawing.Size(196, 36);
      this.m_FeatureLayout_1_TableLayoutPanel.TabIndex = 2;
      // 
      // m_Icon_1_ImageBox
      // 
      imageVariant5.Image = global::NetSpot.Properties.Resources.Dm_DiscoverExport_32x32;
      imageVariant6.Image = global::NetSpot.Properties.Resources.Dm_DiscoverExport_64x64;
      imageVariant6.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
      this.m_Icon_1_ImageBox.Image.Variants.Add(imageVariant5);
      this.m_Icon_1_ImageBox.Image.Variants.Add(imageVariant6);
      this.m_Icon_1_ImageBox.Location = new System.Drawing.Point(0, 4);
      this.m_Icon_1_ImageBox.Margin = new System.Windows.Forms.Padding(0, 4, 10, 0);
      this.m_Icon_1_ImageBox.Name = "m_Icon_1_ImageBox";
      this.m_FeatureLayout_1_TableLayoutPanel.SetRowSpan(this.m_Icon_1_ImageBox, 2);
      this.m_Icon_1_ImageBox.Size = new System.Drawing.Size(32, 32);
      this.m_Icon_1_ImageBox.TabIndex = 0;
      // 
      // m_Top_1_Label
      // 
      this.m_Top_1_Label.AutoSize = true;
      this.m_Top_1_Label.BackgroundPicture = null;
      this.m_Top_1_Label.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_Top_1_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
      this.m_Top_1_Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(120)))));
      this.m_Top_1_Label.Location = new System.Drawing.Point(42, 0);
      this.m_Top_1_Label.Margin = new System.Windows.Forms.Padding(0);
      this.m_Top_1_Label.Name = "m_Top_1_Label";
      this.m_Top_1_Label.Size = new System.Drawing.Size(154, 19);
      this.m_Top_1_Label.TabIndex = 1;
      this.m_Top_1_Label.Text = "_FEATURE_1_";
      this.m_Top_1_Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // m_Bottom_1_Label
      // 
      this.m_Bottom_1_Label.AutoSize = true;
      this.m_Bottom_1_Label.BackgroundPicture = null;
      this.m_Bottom_1_Label.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_Bottom_1_Label.Location = new System.Drawing.Point(42, 19);
      this.m_Bottom_1_Label.Margin = new System.Windows.Forms.Padding(0);
      this.m_Bottom_1_Label.Name = "m_Bottom_1_Label";
      this.m_Bottom_1_Label.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
      this.m_FeatureLayout_1_TableLayoutPanel.SetRowSpan(this.m_Bottom_1_Label, 2);
      this.m_Bottom_1_Label.Size = new System.Drawing.Size(154, 17);
      this.m_Bottom_1_Label.TabIndex = 2;
      this.m_Bottom_1_Label.Text = "_FEATURE_DESCRIPTION_1_";
      // 
      // m_TopLayout_TableLayoutPanel
      // 
      this.m_TopLayout_TableLayoutPanel.BackgroundImage = global::NetSpot.Properties.Resources.Pr_HeaderBackground_420x162;
      this.m_TopLayout_TableLayoutPanel.ColumnCount = 3;
      this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_TopLayout_TableLayoutPanel, 3);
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
      this.m_CloseCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.m_CloseCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.m_CloseCmd_ImageButton.Bordered = false;
      this.m_CloseCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_CloseCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.m_CloseCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.m_CloseCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
      this.m_CloseCmd_ImageButton.ForeColor_Disabled = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      imageVariant7.Image = global::NetSpot.Properties.Resources.Btn_CloseForm_24x24;
      imageVariant8.Image = global::NetSpot.Properties.Resources.Btn_CloseForm_48x48;
      imageVariant8.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
      this.m_CloseCmd_ImageButton.Image.Variants.Add(imageVariant7);
      this.m_CloseCmd_ImageButton.Image.Variants.Add(imageVariant8);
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
      this.m_SubCaption_Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(85)))), ((int)(((byte)(120)))));
      this.m_SubCaption_Label.Location = new System.Drawing.Point(142, 66);
      this.m_SubCaption_Label.Margin = new System.Windows.Forms.Padding(2);
      this.m_SubCaption_Label.Name = "m_SubCaption_Label";
      this.m_SubCaption_Label.Size = new System.Drawing.Size(136, 15);
      this.m_SubCaption_Label.TabIndex = 2;
      this.m_SubCaption_Label.Text = "_SUBCAPTION_";
      this.m_SubCaption_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // m_FeatureLayout_0_TableLayoutPanel
      // 
      this.m_FeatureLayout_0_TableLayoutPanel.AutoSize = true;
      this.m_FeatureLayout_0_TableLayoutPanel.ColumnCount = 2;
      this.m_FeatureLayout_0_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_FeatureLayout_0_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_FeatureLayout_0_TableLayoutPanel.Controls.Add(this.m_Icon_0_ImageBox, 0, 0);
      this.m_FeatureLayout_0_TableLayoutPanel.Controls.Add(this.m_Top_0_Label, 1, 0);
      this.m_FeatureLayout_0_TableLayoutPanel.Controls.Add(this.m_Bottom_0_Label, 1, 1);
      this.m_FeatureLayout_0_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_FeatureLayout_0_TableLayoutPanel.Location = new System.Drawing.Point(112, 162);
      this.m_FeatureLayout_0_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.m_FeatureLayout_0_TableLayoutPanel.MaximumSize = new System.Drawing.Size(300, 1000);
      this.m_FeatureLayout_0_TableLayoutPanel.Name = "m_FeatureLayout_0_TableLayoutPanel";
      this.m_FeatureLayout_0_TableLayoutPanel.RowCount = 3;
      this.m_FeatureLayout_0_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_FeatureLayout_0_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_FeatureLayout_0_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_FeatureLayout_0_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_FeatureLayout_0_TableLayoutPanel.Size = new System.Drawing.Size(196, 36);
      this.m_FeatureLayout_0_TableLayoutPanel.TabIndex = 1;
      // 
      // m_Icon_0_ImageBox
      // 
      imageVariant9.Image = global::NetSpot.Properties.Resources.Dm_SurveyMode_32x32;
      imageVariant10.Image = global::NetSpot.Properties.Resources.Dm_SurveyMode_64x64;
      imageVariant10.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
      this.m_Icon_0_ImageBox.Image.Variants.Add(imageVariant9);
      this.m_Icon_0_ImageBox.Image.Variants.Add(imageVariant10);
      this.m_Icon_0_ImageBox.Location = new System.Drawing.Point(0, 4);
      this.m_Icon_0_ImageBox.Margin = new System.Windows.Forms.Padding(0, 4, 10, 0);
      this.m_Icon_0_ImageBox.Name = "m_Icon_0_ImageBox";
      this.m_FeatureLayout_0_TableLayoutPanel.SetRowSpan(this.m_Icon_0_ImageBox, 2);
      this.m_Icon_0_ImageBox.Size = new System.Drawing.Size(32, 32);
      this.m_Icon_0_ImageBox.TabIndex = 0;
      // 
      // m_Top_0_Label
      // 
      this.m_Top_0_Label.AutoSize = true;
      this.m_Top_0_Label.BackgroundPicture = null;
      this.m_Top_0_Label.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_Top_0_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
      this.m_Top_0_Label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(120)))));
      this.m_Top_0_Label.Location = new System.Drawing.Point(42, 0);
      this.m_Top_0_Label.Margin = new System.Windows.Forms.Padding(0);
      this.m_Top_0_Label.Name = "m_Top_0_Label";
      this.m_Top_0_Label.Size = new System.Drawing.Size(154, 19);
      this.m_Top_0_Label.TabIndex = 1;
      this.m_Top_0_Label.Text = "_FEATURE_0_";
      this.m_Top_0_Label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // m_Bottom_0_Label
      // 
      this.m_Bottom_0_Label.AutoSize = true;
      this.m_Bottom_0_Label.BackgroundPicture = null;
      this.m_Bottom_0_Label.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_Bottom_0_Label.Location = new System.Drawing.Point(42, 19);
      this.m_Bottom_0_Label.Margin = new System.Windows.Forms.Padding(0);
      this.m_Bottom_0_Label.Name = "m_Bottom_0_Label";
      this.m_Bottom_0_Label.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
      this.m_FeatureLayout_0_TableLayoutPanel.SetRowSpan(this.m_Bottom_0_Label, 2);
      this.m_Bottom_0_Label.Size = new System.Drawing.Size(154, 17);
      this.m_Bottom_0_Label.TabIndex = 2;
      this.m_Bottom_0_Label.Text = "_FEATURE_DESCRIPTION_0_";
      // 
      // m_BottomLayout_Separator
      // 
      this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_BottomLayout_Separator, 3);
      this.m_BottomLayout_Separator.DashPattern = new float[] {
        3F,
        1F};
      this.m_BottomLayout_Separator.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_BottomLayout_Separator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
      this.m_BottomLayout_Separator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(215)))), ((int)(((byte)(230)))));
      this.m_BottomLayout_Separator.Location = new System.Drawing.Point(0, 390);
      this.m_BottomLayout_Separator.Margin = new System.Windows.Forms.Padding(0);
      this.m_BottomLayout_Separator.Name = "m_BottomLayout_Separator";
      this.m_BottomLayout_Separator.Size = new System.Drawing.Size(420, 1);
      this.m_BottomLayout_Separator.TabIndex = 5;
      // 
      // m_BottomLayout_TableLayoutPanel
      // 
      this.m_BottomLayout_TableLayoutPanel.AutoSize = true;
      this.m_BottomLayout_TableLayoutPanel.ColumnCount = 4;
      this.m_InnerLayout_TableLayoutPanel.SetColumnSpan(this.m_BottomLayout_TableLayoutPanel, 3);
      this.m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_BottomLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_BottomLayout_TableLayoutPanel.Controls.Add(this.m_UpgradeCmd_ImageButton, 3, 0);
      this.m_BottomLayout_TableLayoutPanel.Controls.Add(this.m_ActivateCmd_ImageButton, 2, 0);
      this.m_BottomLayout_TableLayoutPanel.Controls.Add(this.m_CancelCmd_ImageButton, 0, 0);
      this.m_BottomLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_BottomLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 391);
      this.m_BottomLayout_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this.m_BottomLayout_TableLayoutPanel.Name = "m_BottomLayout_TableLayoutPanel";
      this.m_BottomLayout_TableLayoutPanel.RowCount = 1;
      this.m_BottomLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_BottomLayout_TableLayoutPanel.Size = new System.Drawing.Size(420, 49);
      this.m_BottomLayout_TableLayoutPanel.TabIndex = 6;
      // 
      // m_UpgradeCmd_ImageButton
      // 
      this.m_UpgradeCmd_ImageButton.AutoSize = true;
      this.m_UpgradeCmd_ImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BackColor_Disabled = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BackColor_Focused = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(170)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(185)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BorderColor_Disabled = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
      this.m_UpgradeCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(175)))), ((int)(((byte)(255)))));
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
      this.m_UpgradeCmd_ImageButton.Size = new System.Drawing.Size(120, 29);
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
      this.m_ActivateCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
      this.m_ActivateCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
      this.m_ActivateCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
      this.m_ActivateCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
      this.m_ActivateCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
      this.m_ActivateCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.m_ActivateCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_ActivateCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ActivateCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.m_ActivateCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.m_ActivateCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
      this.m_ActivateCmd_ImageButton.Location = new System.Drawing.Point(190, 10);
      this.m_ActivateCmd_ImageButton.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
      this.m_ActivateCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 0);
      this.m_ActivateCmd_ImageButton.Name = "m_ActivateCmd_ImageButton";
      this.m_ActivateCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
      this.m_ActivateCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.m_ActivateCmd_ImageButton.Size = new System.Drawing.Size(90, 29);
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
      this.m_CancelCmd_ImageButton.BackColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
      this.m_CancelCmd_ImageButton.BackColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
      this.m_CancelCmd_ImageButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
      this.m_CancelCmd_ImageButton.BorderColor_Focused = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
      this.m_CancelCmd_ImageButton.BorderColor_Hovered = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
      this.m_CancelCmd_ImageButton.BorderColor_Pressed = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
      this.m_CancelCmd_ImageButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_CancelCmd_ImageButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_CancelCmd_ImageButton.FocusCuesColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
      this.m_CancelCmd_ImageButton.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.m_CancelCmd_ImageButton.Font_Hovered = new System.Drawing.Font("Segoe UI", 9F);
      this.m_CancelCmd_ImageButton.Location = new System.Drawing.Point(10, 10);
      this.m_CancelCmd_ImageButton.Margin = new System.Windows.Forms.Padding(10, 10, 5, 10);
      this.m_CancelCmd_ImageButton.MinimumSize = new System.Drawing.Size(90, 0);
      this.m_CancelCmd_ImageButton.Name = "m_CancelCmd_ImageButton";
      this.m_CancelCmd_ImageButton.Padding = new System.Windows.Forms.Padding(5);
      this.m_CancelCmd_ImageButton.PrimaryAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.m_CancelCmd_ImageButton.Size = new System.Drawing.Size(90, 29);
      this.m_CancelCmd_ImageButton.TabIndex = 1;
      this.m_CancelCmd_ImageButton.Text = "_CANCEL_";
      this.m_CancelCmd_ImageButton.Click += new System.EventHandler(this.CancelCmd_ImageButton_Click);
      // 
      // DemoremiderFeaturesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
      this.ClientSize = new System.Drawing.Size(420, 440);
      this.ControlBox = false;
      this.Controls.Add(this.m_InnerLayout_TableLayoutPanel);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DemoremiderFeaturesForm";
      this.ShowIcon = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "DemoremiderFeaturesForm";
      this.m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
      this.m_InnerLayout_TableLayoutPanel.PerformLayout();
      this.m_FeatureLayout_3_TableLayoutPanel.ResumeLayout(false);
      this.m_FeatureLayout_3_TableLayoutPanel.PerformLayout();
      this.m_FeatureLayout_2_TableLayoutPanel.ResumeLayout(false);
      this.m_FeatureLayout_2_TableLayoutPanel.PerformLayout();
      this.m_FeatureLayout_1_TableLayoutPanel.ResumeLayout(false);
      this.m_FeatureLayout_1_TableLayoutPanel.PerformLayout();
      this.m_TopLayout_TableLayoutPanel.ResumeLayout(false);
      this.m_TopLayout_TableLayoutPanel.PerformLayout();
      this.m_CaptionLayout_FlowLayoutPanel.ResumeLayout(false);
      this.m_CaptionLayout_FlowLayoutPanel.PerformLayout();
      this.m_FeatureLayout_0_TableLayoutPanel.ResumeLayout(false);
      this.m_FeatureLayout_0_TableLayoutPanel.PerformLayout();
      this.m_BottomLayout_TableLayoutPanel.ResumeLayout(false);
      this.m_BottomLayout_TableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion Components
  }
}
