using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Survey.Export.PDF
{
    partial class AdvancedExportOptionsPageControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Узел1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Узел0", new System.Windows.Forms.TreeNode[] { treeNode1 });
            this.InnerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.TopLeftLayout = new System.Windows.Forms.TableLayoutPanel();
            this.TreeViewHeaderLabel = new NetSpot.Controls.Label();
            this.ZonesTreeView = new NetSpot.Survey.Export.PDF.SpecialTreeView();
            this.BottomLayout = new System.Windows.Forms.TableLayoutPanel();
            this.BottomLeftLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.CancelButton = new NetSpot.Controls.Button();
            this.BottomRightLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.ExportButton = new NetSpot.Controls.Button();
            this.BackButton = new NetSpot.Controls.Button();
            this.TopRightLayout = new System.Windows.Forms.TableLayoutPanel();
            this.VisualizationsHeaderLabel = new NetSpot.Controls.Label();
            this.PerAccessPointLabel = new NetSpot.Controls.Label();
            this.PerFrequencyLabel = new NetSpot.Controls.Label();
            this.VisualizationListPanel = new System.Windows.Forms.Panel();
            this.VisualizationsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.LowUploadRatePerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.LowUploadRatePerApCheckBox = new System.Windows.Forms.CheckBox();
            this.LowUploadRateCheckBox = new System.Windows.Forms.CheckBox();
            this.LowDownloadRatePerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.LowDownloadRatePerApCheckBox = new System.Windows.Forms.CheckBox();
            this.LowDownloadRateCheckBox = new System.Windows.Forms.CheckBox();
            this.OverlappingChannelsPerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.OverlappingChannelsPerApCheckBox = new System.Windows.Forms.CheckBox();
            this.OverlappingChannelsCheckBox = new System.Windows.Forms.CheckBox();
            this.LowSignalPerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.LowSignalPerApCheckBox = new System.Windows.Forms.CheckBox();
            this.LowSignalCheckBox = new System.Windows.Forms.CheckBox();
            this.TransmitRatePerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.TransmitRatePerApCheckBox = new System.Windows.Forms.CheckBox();
            this.TransmitRateCheckBox = new System.Windows.Forms.CheckBox();
            this.UploadSpeedPerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.UploadSpeedPerApCheckBox = new System.Windows.Forms.CheckBox();
            this.UploadSpeedCheckBox = new System.Windows.Forms.CheckBox();
            this.DownloadSpeedPerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.DownloadSpeedPerApCheckBox = new System.Windows.Forms.CheckBox();
            this.DownloadSpeedCheckBox = new System.Windows.Forms.CheckBox();
            this.PhyModeCoveragePerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.PhyModeCoveragePerApCheckBox = new System.Windows.Forms.CheckBox();
            this.PhyModeCoverageCheckBox = new System.Windows.Forms.CheckBox();
            this.BandCoveragePerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.BandCoveragePerApCheckBox = new System.Windows.Forms.CheckBox();
            this.BandCoverageCheckBox = new System.Windows.Forms.CheckBox();
            this.AccessPointsQuantityPerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.AccessPointsQuantityPerApCheckBox = new System.Windows.Forms.CheckBox();
            this.AccessPointsQuantityCheckBox = new System.Windows.Forms.CheckBox();
            this.SignalLevelCheckBox = new System.Windows.Forms.CheckBox();
            this.SignalToInterferenceRatioCheckBox = new System.Windows.Forms.CheckBox();
            this.SignalToInterferenceRatioPerApCheckBox = new System.Windows.Forms.CheckBox();
            this.SignalToInterferenceRatioPerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.SignalLevelPerApCheckBox = new System.Windows.Forms.CheckBox();
            this.SignalLevelPerFreqCheckBox = new System.Windows.Forms.CheckBox();
            this.IncludesLayout = new System.Windows.Forms.TableLayoutPanel();
            this.IncludesHeaderLabel = new NetSpot.Controls.Label();
            this.SurveyPathCheckBox = new System.Windows.Forms.CheckBox();
            this.SamplingPointsCheckBox = new System.Windows.Forms.CheckBox();
            this.ApNamesCheckBox = new System.Windows.Forms.CheckBox();
            this.GeneralInfoPageCheckBox = new System.Windows.Forms.CheckBox();
            this.ApListCheckBox = new System.Windows.Forms.CheckBox();
            this.TitlePageCheckBox = new System.Windows.Forms.CheckBox();
            this.ApIndicatorsCheckBox = new System.Windows.Forms.CheckBox();
            this.ContentsPageCheckBox = new System.Windows.Forms.CheckBox();
            this.InnerLayout.SuspendLayout();
            this.TopLeftLayout.SuspendLayout();
            this.BottomLayout.SuspendLayout();
            this.BottomLeftLayout.SuspendLayout();
            this.BottomRightLayout.SuspendLayout();
            this.TopRightLayout.SuspendLayout();
            this.VisualizationListPanel.SuspendLayout();
            this.VisualizationsLayout.SuspendLayout();
            this.IncludesLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // InnerLayout
            // 
            this.InnerLayout.CausesValidation = false;
            this.InnerLayout.ColumnCount = 2;
            this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.InnerLayout.Controls.Add(this.TopLeftLayout, 0, 0);
            this.InnerLayout.Controls.Add(this.BottomLayout, 0, 2);
            this.InnerLayout.Controls.Add(this.TopRightLayout, 1, 0);
            this.InnerLayout.Controls.Add(this.IncludesLayout, 0, 1);
            this.InnerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InnerLayout.Location = new System.Drawing.Point(0, 0);
            this.InnerLayout.Margin = new System.Windows.Forms.Padding(0);
            this.InnerLayout.Name = "InnerLayout";
            this.InnerLayout.RowCount = 3;
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.Size = new System.Drawing.Size(680, 430);
            this.InnerLayout.TabIndex = 1;
            // 
            // TopLeftLayout
            // 
            this.TopLeftLayout.CausesValidation = false;
            this.TopLeftLayout.ColumnCount = 1;
            this.TopLeftLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TopLeftLayout.Controls.Add(this.TreeViewHeaderLabel, 0, 0);
            this.TopLeftLayout.Controls.Add(this.ZonesTreeView, 0, 1);
            this.TopLeftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopLeftLayout.Location = new System.Drawing.Point(5, 5);
            this.TopLeftLayout.Margin = new System.Windows.Forms.Padding(5);
            this.TopLeftLayout.Name = "TopLeftLayout";
            this.TopLeftLayout.RowCount = 2;
            this.TopLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TopLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TopLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopLeftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopLeftLayout.Size = new System.Drawing.Size(330, 260);
            this.TopLeftLayout.TabIndex = 0;
            // 
            // TreeViewHeaderLabel
            // 
            this.TreeViewHeaderLabel.AutoSize = true;
            this.TreeViewHeaderLabel.BackgroundPicture = null;
            this.TreeViewHeaderLabel.CausesValidation = false;
            this.TreeViewHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewHeaderLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.TreeViewHeaderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TreeViewHeaderLabel.Location = new System.Drawing.Point(5, 5);
            this.TreeViewHeaderLabel.Margin = new System.Windows.Forms.Padding(5);
            this.TreeViewHeaderLabel.Name = "TreeViewHeaderLabel";
            this.TreeViewHeaderLabel.Size = new System.Drawing.Size(320, 15);
            this.TreeViewHeaderLabel.TabIndex = 0;
            this.TreeViewHeaderLabel.Text = "_TREEVIEW_HEADER_";
            this.TreeViewHeaderLabel.UseMnemonic = false;
            // 
            // ZonesTreeView
            // 
            this.ZonesTreeView.BackColor = Color.WhiteSmoke;
            this.ZonesTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ZonesTreeView.CausesValidation = false;
            this.ZonesTreeView.CheckBoxes = true;
            this.ZonesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ZonesTreeView.ForeColor = Color.Black;
            this.ZonesTreeView.FullRowSelect = true;
            this.ZonesTreeView.ItemHeight = 25;
            this.ZonesTreeView.Location = new System.Drawing.Point(5, 30);
            this.ZonesTreeView.Margin = new System.Windows.Forms.Padding(5);
            this.ZonesTreeView.Name = "ZonesTreeView";
            treeNode1.Name = "Узел1";
            treeNode1.Text = "Узел1";
            treeNode2.Name = "Узел0";
            treeNode2.Text = "Узел0";
            this.ZonesTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { treeNode2 });
            this.ZonesTreeView.Size = new System.Drawing.Size(320, 225);
            this.ZonesTreeView.TabIndex = 1;
            this.ZonesTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ZonesTreeView_AfterCheck);
            // 
            // BottomLayout
            // 
            this.BottomLayout.AutoSize = true;
            this.BottomLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BottomLayout.CausesValidation = false;
            this.BottomLayout.ColumnCount = 2;
            this.InnerLayout.SetColumnSpan(this.BottomLayout, 2);
            this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomLayout.Controls.Add(this.BottomLeftLayout, 0, 0);
            this.BottomLayout.Controls.Add(this.BottomRightLayout, 1, 0);
            this.BottomLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomLayout.Location = new System.Drawing.Point(0, 380);
            this.BottomLayout.Margin = new System.Windows.Forms.Padding(0);
            this.BottomLayout.Name = "BottomLayout";
            this.BottomLayout.RowCount = 1;
            this.BottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.BottomLayout.Size = new System.Drawing.Size(680, 50);
            this.BottomLayout.TabIndex = 0;
            // 
            // BottomLeftLayout
            // 
            this.BottomLeftLayout.AutoSize = true;
            this.BottomLeftLayout.CausesValidation = false;
            this.BottomLeftLayout.Controls.Add(this.CancelButton);
            this.BottomLeftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomLeftLayout.Location = new System.Drawing.Point(5, 5);
            this.BottomLeftLayout.Margin = new System.Windows.Forms.Padding(5);
            this.BottomLeftLayout.Name = "BottomLeftLayout";
            this.BottomLeftLayout.Size = new System.Drawing.Size(100, 40);
            this.BottomLeftLayout.TabIndex = 1;
            this.BottomLeftLayout.WrapContents = false;
            // 
            // CancelButton
            // 
            this.CancelButton.AutoSize = true;
            this.CancelButton.BackColor = Color.FromArgb(235, 235, 235);
            this.CancelButton.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
            this.CancelButton.BackColorOnFocus = Color.FromArgb(205, 220, 235);
            this.CancelButton.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
            this.CancelButton.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
            this.CancelButton.BorderColor = Color.FromArgb(230, 230, 230);
            this.CancelButton.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
            this.CancelButton.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
            this.CancelButton.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
            this.CancelButton.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
            this.CancelButton.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
            this.CancelButton.CausesValidation = false;
            this.CancelButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.CancelButton.ForeColor = Color.Black;
            this.CancelButton.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
            this.CancelButton.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
            this.CancelButton.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
            this.CancelButton.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
            this.CancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CancelButton.Location = new System.Drawing.Point(5, 5);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(5);
            this.CancelButton.Menu = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Padding = new System.Windows.Forms.Padding(8, 3, 8, 2);
            this.CancelButton.Picture = null;
            this.CancelButton.PictureTextSpace = 2;
            this.CancelButton.Size = new System.Drawing.Size(90, 30);
            this.CancelButton.TabIndex = 0;
            this.CancelButton.Text = "_CANCEL_";
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // BottomRightLayout
            // 
            this.BottomRightLayout.AutoSize = true;
            this.BottomRightLayout.CausesValidation = false;
            this.BottomRightLayout.Controls.Add(this.ExportButton);
            this.BottomRightLayout.Controls.Add(this.BackButton);
            this.BottomRightLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomRightLayout.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.BottomRightLayout.Location = new System.Drawing.Point(115, 5);
            this.BottomRightLayout.Margin = new System.Windows.Forms.Padding(5);
            this.BottomRightLayout.Name = "BottomRightLayout";
            this.BottomRightLayout.Size = new System.Drawing.Size(560, 40);
            this.BottomRightLayout.TabIndex = 0;
            this.BottomRightLayout.WrapContents = false;
            // 
            // ExportButton
            // 
            this.ExportButton.AutoSize = true;
            this.ExportButton.BackColor = Color.FromArgb(235, 235, 235);
            this.ExportButton.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
            this.ExportButton.BackColorOnFocus = Color.FromArgb(205, 220, 235);
            this.ExportButton.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
            this.ExportButton.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
            this.ExportButton.BorderColor = Color.FromArgb(230, 230, 230);
            this.ExportButton.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
            this.ExportButton.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
            this.ExportButton.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
            this.ExportButton.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
            this.ExportButton.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
            this.ExportButton.CausesValidation = false;
            this.ExportButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ExportButton.ForeColor = Color.Black;
            this.ExportButton.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
            this.ExportButton.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
            this.ExportButton.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
            this.ExportButton.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
            this.ExportButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ExportButton.Location = new System.Drawing.Point(430, 5);
            this.ExportButton.Margin = new System.Windows.Forms.Padding(5);
            this.ExportButton.Menu = null;
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.Padding = new System.Windows.Forms.Padding(8, 3, 8, 2);
            this.ExportButton.Picture = null;
            this.ExportButton.PictureTextSpace = 2;
            this.ExportButton.Size = new System.Drawing.Size(125, 30);
            this.ExportButton.TabIndex = 0;
            this.ExportButton.Text = "_EXPORT_REPORT_";
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // BackButton
            // 
            this.BackButton.AutoSize = true;
            this.BackButton.BackColor = Color.FromArgb(235, 235, 235);
            this.BackButton.BackColorOnDisabled = Color.FromArgb(235, 235, 235);
            this.BackButton.BackColorOnFocus = Color.FromArgb(205, 220, 235);
            this.BackButton.BackColorOnMouseDown = Color.FromArgb(205, 230, 255);
            this.BackButton.BackColorOnMouseHover = Color.FromArgb(185, 210, 235);
            this.BackButton.BorderColor = Color.FromArgb(230, 230, 230);
            this.BackButton.BorderColorOnDisabled = Color.FromArgb(235, 235, 235);
            this.BackButton.BorderColorOnFocus = Color.FromArgb(185, 200, 215);
            this.BackButton.BorderColorOnFocusCues = Color.FromArgb(0, 50, 180);
            this.BackButton.BorderColorOnMouseDown = Color.FromArgb(200, 225, 250);
            this.BackButton.BorderColorOnMouseHover = Color.FromArgb(180, 205, 230);
            this.BackButton.CausesValidation = false;
            this.BackButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.BackButton.ForeColor = Color.Black;
            this.BackButton.ForeColorOnDisabled = Color.FromArgb(180, 180, 180);
            this.BackButton.ForeColorOnFocus = Color.FromArgb(0, 0, 0);
            this.BackButton.ForeColorOnMouseDown = Color.FromArgb(0, 0, 0);
            this.BackButton.ForeColorOnMouseHover = Color.FromArgb(0, 0, 0);
            this.BackButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BackButton.Location = new System.Drawing.Point(244, 5);
            this.BackButton.Margin = new System.Windows.Forms.Padding(5);
            this.BackButton.Menu = null;
            this.BackButton.Name = "BackButton";
            this.BackButton.Padding = new System.Windows.Forms.Padding(8, 3, 8, 2);
            this.BackButton.Picture = null;
            this.BackButton.PictureTextSpace = 2;
            this.BackButton.Size = new System.Drawing.Size(176, 30);
            this.BackButton.TabIndex = 1;
            this.BackButton.Text = "_BACK_TO_PREVIOUS_STEP_";
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // TopRightLayout
            // 
            this.TopRightLayout.CausesValidation = false;
            this.TopRightLayout.ColumnCount = 4;
            this.TopRightLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TopRightLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TopRightLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TopRightLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TopRightLayout.Controls.Add(this.VisualizationsHeaderLabel, 0, 0);
            this.TopRightLayout.Controls.Add(this.PerAccessPointLabel, 2, 0);
            this.TopRightLayout.Controls.Add(this.PerFrequencyLabel, 3, 0);
            this.TopRightLayout.Controls.Add(this.VisualizationListPanel, 0, 1);
            this.TopRightLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopRightLayout.Location = new System.Drawing.Point(345, 5);
            this.TopRightLayout.Margin = new System.Windows.Forms.Padding(5);
            this.TopRightLayout.Name = "TopRightLayout";
            this.TopRightLayout.RowCount = 2;
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopRightLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopRightLayout.Size = new System.Drawing.Size(330, 260);
            this.TopRightLayout.TabIndex = 1;
            // 
            // VisualizationsHeaderLabel
            // 
            this.VisualizationsHeaderLabel.AutoSize = true;
            this.VisualizationsHeaderLabel.BackgroundPicture = null;
            this.VisualizationsHeaderLabel.CausesValidation = false;
            this.VisualizationsHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VisualizationsHeaderLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.VisualizationsHeaderLabel.ForeColor = Color.Black;
            this.VisualizationsHeaderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.VisualizationsHeaderLabel.Location = new System.Drawing.Point(5, 5);
            this.VisualizationsHeaderLabel.Margin = new System.Windows.Forms.Padding(5);
            this.VisualizationsHeaderLabel.Name = "VisualizationsHeaderLabel";
            this.VisualizationsHeaderLabel.Size = new System.Drawing.Size(155, 15);
            this.VisualizationsHeaderLabel.TabIndex = 1;
            this.VisualizationsHeaderLabel.Text = "_VISUALIZATIONS_";
            // 
            // PerAccessPointLabel
            // 
            this.PerAccessPointLabel.AutoSize = true;
            this.PerAccessPointLabel.BackgroundPicture = null;
            this.PerAccessPointLabel.CausesValidation = false;
            this.PerAccessPointLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PerAccessPointLabel.ForeColor = Color.Gray;
            this.PerAccessPointLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PerAccessPointLabel.Location = new System.Drawing.Point(203, 5);
            this.PerAccessPointLabel.Margin = new System.Windows.Forms.Padding(5);
            this.PerAccessPointLabel.Name = "PerAccessPointLabel";
            this.PerAccessPointLabel.Size = new System.Drawing.Size(56, 15);
            this.PerAccessPointLabel.TabIndex = 2;
            this.PerAccessPointLabel.Text = "_AP_";
            this.PerAccessPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PerFrequencyLabel
            // 
            this.PerFrequencyLabel.AutoSize = true;
            this.PerFrequencyLabel.BackgroundPicture = null;
            this.PerFrequencyLabel.CausesValidation = false;
            this.PerFrequencyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PerFrequencyLabel.ForeColor = Color.Gray;
            this.PerFrequencyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PerFrequencyLabel.Location = new System.Drawing.Point(269, 5);
            this.PerFrequencyLabel.Margin = new System.Windows.Forms.Padding(5);
            this.PerFrequencyLabel.Name = "PerFrequencyLabel";
            this.PerFrequencyLabel.Size = new System.Drawing.Size(56, 15);
            this.PerFrequencyLabel.TabIndex = 3;
            this.PerFrequencyLabel.Text = "_FREQ_";
            this.PerFrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VisualizationListPanel
            // 
            this.VisualizationListPanel.AutoScroll = true;
            this.VisualizationListPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TopRightLayout.SetColumnSpan(this.VisualizationListPanel, 4);
            this.VisualizationListPanel.Controls.Add(this.VisualizationsLayout);
            this.VisualizationListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VisualizationListPanel.Location = new System.Drawing.Point(5, 30);
            this.VisualizationListPanel.Margin = new System.Windows.Forms.Padding(5);
            this.VisualizationListPanel.Name = "VisualizationListPanel";
            this.VisualizationListPanel.Size = new System.Drawing.Size(320, 225);
            this.VisualizationListPanel.TabIndex = 13;
            // 
            // VisualizationsLayout
            // 
            this.VisualizationsLayout.AutoSize = true;
            this.VisualizationsLayout.BackColor = Color.WhiteSmoke;
            this.VisualizationsLayout.CausesValidation = false;
            this.VisualizationsLayout.ColumnCount = 3;
            this.VisualizationsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.VisualizationsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.VisualizationsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.VisualizationsLayout.Controls.Add(this.LowUploadRatePerFreqCheckBox, 2, 11);
            this.VisualizationsLayout.Controls.Add(this.LowUploadRatePerApCheckBox, 1, 11);
            this.VisualizationsLayout.Controls.Add(this.LowUploadRateCheckBox, 0, 11);
            this.VisualizationsLayout.Controls.Add(this.LowDownloadRatePerFreqCheckBox, 2, 10);
            this.VisualizationsLayout.Controls.Add(this.LowDownloadRatePerApCheckBox, 1, 10);
            this.VisualizationsLayout.Controls.Add(this.LowDownloadRateCheckBox, 0, 10);
            this.VisualizationsLayout.Controls.Add(this.OverlappingChannelsPerFreqCheckBox, 2, 9);
            this.VisualizationsLayout.Controls.Add(this.OverlappingChannelsPerApCheckBox, 1, 9);
            this.VisualizationsLayout.Controls.Add(this.OverlappingChannelsCheckBox, 0, 9);
            this.VisualizationsLayout.Controls.Add(this.LowSignalPerFreqCheckBox, 2, 8);
            this.VisualizationsLayout.Controls.Add(this.LowSignalPerApCheckBox, 1, 8);
            this.VisualizationsLayout.Controls.Add(this.LowSignalCheckBox, 0, 8);
            this.VisualizationsLayout.Controls.Add(this.TransmitRatePerFreqCheckBox, 2, 7);
            this.VisualizationsLayout.Controls.Add(this.TransmitRatePerApCheckBox, 1, 7);
            this.VisualizationsLayout.Controls.Add(this.TransmitRateCheckBox, 0, 7);
            this.VisualizationsLayout.Controls.Add(this.UploadSpeedPerFreqCheckBox, 2, 6);
            this.VisualizationsLayout.Controls.Add(this.UploadSpeedPerApCheckBox, 1, 6);
            this.VisualizationsLayout.Controls.Add(this.UploadSpeedCheckBox, 0, 6);
            this.VisualizationsLayout.Controls.Add(this.DownloadSpeedPerFreqCheckBox, 2, 5);
            this.VisualizationsLayout.Controls.Add(this.DownloadSpeedPerApCheckBox, 1, 5);
            this.VisualizationsLayout.Controls.Add(this.DownloadSpeedCheckBox, 0, 5);
            this.VisualizationsLayout.Controls.Add(this.PhyModeCoveragePerFreqCheckBox, 2, 4);
            this.VisualizationsLayout.Controls.Add(this.PhyModeCoveragePerApCheckBox, 1, 4);
            this.VisualizationsLayout.Controls.Add(this.PhyModeCoverageCheckBox, 0, 4);
            this.VisualizationsLayout.Controls.Add(this.BandCoveragePerFreqCheckBox, 2, 3);
            this.VisualizationsLayout.Controls.Add(this.BandCoveragePerApCheckBox, 1, 3);
            this.VisualizationsLayout.Controls.Add(this.BandCoverageCheckBox, 0, 3);
            this.VisualizationsLayout.Controls.Add(this.AccessPointsQuantityPerFreqCheckBox, 2, 2);
            this.VisualizationsLayout.Controls.Add(this.AccessPointsQuantityPerApCheckBox, 1, 2);
            this.VisualizationsLayout.Controls.Add(this.AccessPointsQuantityCheckBox, 0, 2);
            this.VisualizationsLayout.Controls.Add(this.SignalLevelCheckBox, 0, 0);
            this.VisualizationsLayout.Controls.Add(this.SignalToInterferenceRatioCheckBox, 0, 1);
            this.VisualizationsLayout.Controls.Add(this.SignalToInterferenceRatioPerApCheckBox, 1, 1);
            this.VisualizationsLayout.Controls.Add(this.SignalToInterferenceRatioPerFreqCheckBox, 2, 1);
            this.VisualizationsLayout.Controls.Add(this.SignalLevelPerApCheckBox, 1, 0);
            this.VisualizationsLayout.Controls.Add(this.SignalLevelPerFreqCheckBox, 2, 0);
            this.VisualizationsLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.VisualizationsLayout.Location = new System.Drawing.Point(0, 0);
            this.VisualizationsLayout.Margin = new System.Windows.Forms.Padding(0);
            this.VisualizationsLayout.Name = "VisualizationsLayout";
            this.VisualizationsLayout.RowCount = 12;
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.VisualizationsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.VisualizationsLayout.Size = new System.Drawing.Size(301, 468);
            this.VisualizationsLayout.TabIndex = 0;
            // 
            // LowUploadRatePerFreqCheckBox
            // 
            this.LowUploadRatePerFreqCheckBox.AutoSize = true;
            this.LowUploadRatePerFreqCheckBox.CausesValidation = false;
            this.LowUploadRatePerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LowUploadRatePerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowUploadRatePerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowUploadRatePerFreqCheckBox.Location = new System.Drawing.Point(248, 439);
            this.LowUploadRatePerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.LowUploadRatePerFreqCheckBox.Name = "LowUploadRatePerFreqCheckBox";
            this.LowUploadRatePerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.LowUploadRatePerFreqCheckBox.TabIndex = 35;
            this.LowUploadRatePerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // LowUploadRatePerApCheckBox
            // 
            this.LowUploadRatePerApCheckBox.AutoSize = true;
            this.LowUploadRatePerApCheckBox.CausesValidation = false;
            this.LowUploadRatePerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LowUploadRatePerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowUploadRatePerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowUploadRatePerApCheckBox.Location = new System.Drawing.Point(191, 439);
            this.LowUploadRatePerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.LowUploadRatePerApCheckBox.Name = "LowUploadRatePerApCheckBox";
            this.LowUploadRatePerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.LowUploadRatePerApCheckBox.TabIndex = 34;
            this.LowUploadRatePerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // LowUploadRateCheckBox
            // 
            this.LowUploadRateCheckBox.AutoSize = true;
            this.LowUploadRateCheckBox.CausesValidation = false;
            this.LowUploadRateCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowUploadRateCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowUploadRateCheckBox.Location = new System.Drawing.Point(10, 439);
            this.LowUploadRateCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.LowUploadRateCheckBox.Name = "LowUploadRateCheckBox";
            this.LowUploadRateCheckBox.Size = new System.Drawing.Size(166, 19);
            this.LowUploadRateCheckBox.TabIndex = 33;
            this.LowUploadRateCheckBox.Text = "_LOW_UPLOAD_RATE_";
            this.LowUploadRateCheckBox.UseVisualStyleBackColor = true;
            this.LowUploadRateCheckBox.CheckedChanged += new System.EventHandler(this.LowUploadRateCheckBox_CheckedChanged);
            // 
            // LowDownloadRatePerFreqCheckBox
            // 
            this.LowDownloadRatePerFreqCheckBox.AutoSize = true;
            this.LowDownloadRatePerFreqCheckBox.CausesValidation = false;
            this.LowDownloadRatePerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LowDownloadRatePerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowDownloadRatePerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowDownloadRatePerFreqCheckBox.Location = new System.Drawing.Point(248, 400);
            this.LowDownloadRatePerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.LowDownloadRatePerFreqCheckBox.Name = "LowDownloadRatePerFreqCheckBox";
            this.LowDownloadRatePerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.LowDownloadRatePerFreqCheckBox.TabIndex = 32;
            this.LowDownloadRatePerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // LowDownloadRatePerApCheckBox
            // 
            this.LowDownloadRatePerApCheckBox.AutoSize = true;
            this.LowDownloadRatePerApCheckBox.CausesValidation = false;
            this.LowDownloadRatePerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LowDownloadRatePerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowDownloadRatePerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowDownloadRatePerApCheckBox.Location = new System.Drawing.Point(191, 400);
            this.LowDownloadRatePerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.LowDownloadRatePerApCheckBox.Name = "LowDownloadRatePerApCheckBox";
            this.LowDownloadRatePerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.LowDownloadRatePerApCheckBox.TabIndex = 31;
            this.LowDownloadRatePerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // LowDownloadRateCheckBox
            // 
            this.LowDownloadRateCheckBox.AutoSize = true;
            this.LowDownloadRateCheckBox.CausesValidation = false;
            this.LowDownloadRateCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowDownloadRateCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowDownloadRateCheckBox.Location = new System.Drawing.Point(10, 400);
            this.LowDownloadRateCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.LowDownloadRateCheckBox.Name = "LowDownloadRateCheckBox";
            this.LowDownloadRateCheckBox.Size = new System.Drawing.Size(166, 19);
            this.LowDownloadRateCheckBox.TabIndex = 30;
            this.LowDownloadRateCheckBox.Text = "_LOW_DOWNLOAD_RATE_";
            this.LowDownloadRateCheckBox.UseVisualStyleBackColor = true;
            this.LowDownloadRateCheckBox.CheckedChanged += new System.EventHandler(this.LowDownloadRateCheckBox_CheckedChanged);
            // 
            // OverlappingChannelsPerFreqCheckBox
            // 
            this.OverlappingChannelsPerFreqCheckBox.AutoSize = true;
            this.OverlappingChannelsPerFreqCheckBox.CausesValidation = false;
            this.OverlappingChannelsPerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OverlappingChannelsPerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OverlappingChannelsPerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OverlappingChannelsPerFreqCheckBox.Location = new System.Drawing.Point(248, 361);
            this.OverlappingChannelsPerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.OverlappingChannelsPerFreqCheckBox.Name = "OverlappingChannelsPerFreqCheckBox";
            this.OverlappingChannelsPerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.OverlappingChannelsPerFreqCheckBox.TabIndex = 29;
            this.OverlappingChannelsPerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // OverlappingChannelsPerApCheckBox
            // 
            this.OverlappingChannelsPerApCheckBox.AutoSize = true;
            this.OverlappingChannelsPerApCheckBox.CausesValidation = false;
            this.OverlappingChannelsPerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OverlappingChannelsPerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OverlappingChannelsPerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OverlappingChannelsPerApCheckBox.Location = new System.Drawing.Point(191, 361);
            this.OverlappingChannelsPerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.OverlappingChannelsPerApCheckBox.Name = "OverlappingChannelsPerApCheckBox";
            this.OverlappingChannelsPerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.OverlappingChannelsPerApCheckBox.TabIndex = 28;
            this.OverlappingChannelsPerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // OverlappingChannelsCheckBox
            // 
            this.OverlappingChannelsCheckBox.AutoSize = true;
            this.OverlappingChannelsCheckBox.CausesValidation = false;
            this.OverlappingChannelsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OverlappingChannelsCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OverlappingChannelsCheckBox.Location = new System.Drawing.Point(10, 361);
            this.OverlappingChannelsCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.OverlappingChannelsCheckBox.Name = "OverlappingChannelsCheckBox";
            this.OverlappingChannelsCheckBox.Size = new System.Drawing.Size(166, 19);
            this.OverlappingChannelsCheckBox.TabIndex = 27;
            this.OverlappingChannelsCheckBox.Text = "_OVERLAPPING_CHANNELS_";
            this.OverlappingChannelsCheckBox.UseVisualStyleBackColor = true;
            this.OverlappingChannelsCheckBox.CheckedChanged += new System.EventHandler(this.OverlappingChannelsCheckBox_CheckedChanged);
            // 
            // LowSignalPerFreqCheckBox
            // 
            this.LowSignalPerFreqCheckBox.AutoSize = true;
            this.LowSignalPerFreqCheckBox.CausesValidation = false;
            this.LowSignalPerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LowSignalPerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowSignalPerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowSignalPerFreqCheckBox.Location = new System.Drawing.Point(248, 322);
            this.LowSignalPerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.LowSignalPerFreqCheckBox.Name = "LowSignalPerFreqCheckBox";
            this.LowSignalPerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.LowSignalPerFreqCheckBox.TabIndex = 26;
            this.LowSignalPerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // LowSignalPerApCheckBox
            // 
            this.LowSignalPerApCheckBox.AutoSize = true;
            this.LowSignalPerApCheckBox.CausesValidation = false;
            this.LowSignalPerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LowSignalPerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowSignalPerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowSignalPerApCheckBox.Location = new System.Drawing.Point(191, 322);
            this.LowSignalPerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.LowSignalPerApCheckBox.Name = "LowSignalPerApCheckBox";
            this.LowSignalPerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.LowSignalPerApCheckBox.TabIndex = 25;
            this.LowSignalPerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // LowSignalCheckBox
            // 
            this.LowSignalCheckBox.AutoSize = true;
            this.LowSignalCheckBox.CausesValidation = false;
            this.LowSignalCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowSignalCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LowSignalCheckBox.Location = new System.Drawing.Point(10, 322);
            this.LowSignalCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.LowSignalCheckBox.Name = "LowSignalCheckBox";
            this.LowSignalCheckBox.Size = new System.Drawing.Size(166, 19);
            this.LowSignalCheckBox.TabIndex = 24;
            this.LowSignalCheckBox.Text = "_LOW_SIGNAL_";
            this.LowSignalCheckBox.UseVisualStyleBackColor = true;
            this.LowSignalCheckBox.CheckedChanged += new System.EventHandler(this.LowSignalCheckBox_CheckedChanged);
            // 
            // TransmitRatePerFreqCheckBox
            // 
            this.TransmitRatePerFreqCheckBox.AutoSize = true;
            this.TransmitRatePerFreqCheckBox.CausesValidation = false;
            this.TransmitRatePerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TransmitRatePerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TransmitRatePerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TransmitRatePerFreqCheckBox.Location = new System.Drawing.Point(248, 283);
            this.TransmitRatePerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.TransmitRatePerFreqCheckBox.Name = "TransmitRatePerFreqCheckBox";
            this.TransmitRatePerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.TransmitRatePerFreqCheckBox.TabIndex = 23;
            this.TransmitRatePerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // TransmitRatePerApCheckBox
            // 
            this.TransmitRatePerApCheckBox.AutoSize = true;
            this.TransmitRatePerApCheckBox.CausesValidation = false;
            this.TransmitRatePerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TransmitRatePerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TransmitRatePerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TransmitRatePerApCheckBox.Location = new System.Drawing.Point(191, 283);
            this.TransmitRatePerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.TransmitRatePerApCheckBox.Name = "TransmitRatePerApCheckBox";
            this.TransmitRatePerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.TransmitRatePerApCheckBox.TabIndex = 22;
            this.TransmitRatePerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // TransmitRateCheckBox
            // 
            this.TransmitRateCheckBox.AutoSize = true;
            this.TransmitRateCheckBox.CausesValidation = false;
            this.TransmitRateCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TransmitRateCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TransmitRateCheckBox.Location = new System.Drawing.Point(10, 283);
            this.TransmitRateCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.TransmitRateCheckBox.Name = "TransmitRateCheckBox";
            this.TransmitRateCheckBox.Size = new System.Drawing.Size(166, 19);
            this.TransmitRateCheckBox.TabIndex = 21;
            this.TransmitRateCheckBox.Text = "_TRANSMIT_RATE_";
            this.TransmitRateCheckBox.UseVisualStyleBackColor = true;
            this.TransmitRateCheckBox.CheckedChanged += new System.EventHandler(this.TransmitRateCheckBox_CheckedChanged);
            // 
            // UploadSpeedPerFreqCheckBox
            // 
            this.UploadSpeedPerFreqCheckBox.AutoSize = true;
            this.UploadSpeedPerFreqCheckBox.CausesValidation = false;
            this.UploadSpeedPerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UploadSpeedPerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UploadSpeedPerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UploadSpeedPerFreqCheckBox.Location = new System.Drawing.Point(248, 244);
            this.UploadSpeedPerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.UploadSpeedPerFreqCheckBox.Name = "UploadSpeedPerFreqCheckBox";
            this.UploadSpeedPerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.UploadSpeedPerFreqCheckBox.TabIndex = 20;
            this.UploadSpeedPerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // UploadSpeedPerApCheckBox
            // 
            this.UploadSpeedPerApCheckBox.AutoSize = true;
            this.UploadSpeedPerApCheckBox.CausesValidation = false;
            this.UploadSpeedPerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UploadSpeedPerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UploadSpeedPerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UploadSpeedPerApCheckBox.Location = new System.Drawing.Point(191, 244);
            this.UploadSpeedPerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.UploadSpeedPerApCheckBox.Name = "UploadSpeedPerApCheckBox";
            this.UploadSpeedPerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.UploadSpeedPerApCheckBox.TabIndex = 19;
            this.UploadSpeedPerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // UploadSpeedCheckBox
            // 
            this.UploadSpeedCheckBox.AutoSize = true;
            this.UploadSpeedCheckBox.CausesValidation = false;
            this.UploadSpeedCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UploadSpeedCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UploadSpeedCheckBox.Location = new System.Drawing.Point(10, 244);
            this.UploadSpeedCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.UploadSpeedCheckBox.Name = "UploadSpeedCheckBox";
            this.UploadSpeedCheckBox.Size = new System.Drawing.Size(166, 19);
            this.UploadSpeedCheckBox.TabIndex = 18;
            this.UploadSpeedCheckBox.Text = "_UPLOAD_SPEED_";
            this.UploadSpeedCheckBox.UseVisualStyleBackColor = true;
            this.UploadSpeedCheckBox.CheckedChanged += new System.EventHandler(this.UploadSpeedCheckBox_CheckedChanged);
            // 
            // DownloadSpeedPerFreqCheckBox
            // 
            this.DownloadSpeedPerFreqCheckBox.AutoSize = true;
            this.DownloadSpeedPerFreqCheckBox.CausesValidation = false;
            this.DownloadSpeedPerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DownloadSpeedPerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownloadSpeedPerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DownloadSpeedPerFreqCheckBox.Location = new System.Drawing.Point(248, 205);
            this.DownloadSpeedPerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.DownloadSpeedPerFreqCheckBox.Name = "DownloadSpeedPerFreqCheckBox";
            this.DownloadSpeedPerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.DownloadSpeedPerFreqCheckBox.TabIndex = 17;
            this.DownloadSpeedPerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // DownloadSpeedPerApCheckBox
            // 
            this.DownloadSpeedPerApCheckBox.AutoSize = true;
            this.DownloadSpeedPerApCheckBox.CausesValidation = false;
            this.DownloadSpeedPerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DownloadSpeedPerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownloadSpeedPerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DownloadSpeedPerApCheckBox.Location = new System.Drawing.Point(191, 205);
            this.DownloadSpeedPerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.DownloadSpeedPerApCheckBox.Name = "DownloadSpeedPerApCheckBox";
            this.DownloadSpeedPerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.DownloadSpeedPerApCheckBox.TabIndex = 16;
            this.DownloadSpeedPerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // DownloadSpeedCheckBox
            // 
            this.DownloadSpeedCheckBox.AutoSize = true;
            this.DownloadSpeedCheckBox.CausesValidation = false;
            this.DownloadSpeedCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownloadSpeedCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DownloadSpeedCheckBox.Location = new System.Drawing.Point(10, 205);
            this.DownloadSpeedCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.DownloadSpeedCheckBox.Name = "DownloadSpeedCheckBox";
            this.DownloadSpeedCheckBox.Size = new System.Drawing.Size(166, 19);
            this.DownloadSpeedCheckBox.TabIndex = 15;
            this.DownloadSpeedCheckBox.Text = "_DOWNLOAD_SPEED_";
            this.DownloadSpeedCheckBox.UseVisualStyleBackColor = true;
            this.DownloadSpeedCheckBox.CheckedChanged += new System.EventHandler(this.DownloadSpeedCheckBox_CheckedChanged);
            // 
            // PhyModeCoveragePerFreqCheckBox
            // 
            this.PhyModeCoveragePerFreqCheckBox.AutoSize = true;
            this.PhyModeCoveragePerFreqCheckBox.CausesValidation = false;
            this.PhyModeCoveragePerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PhyModeCoveragePerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhyModeCoveragePerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PhyModeCoveragePerFreqCheckBox.Location = new System.Drawing.Point(248, 166);
            this.PhyModeCoveragePerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.PhyModeCoveragePerFreqCheckBox.Name = "PhyModeCoveragePerFreqCheckBox";
            this.PhyModeCoveragePerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.PhyModeCoveragePerFreqCheckBox.TabIndex = 14;
            this.PhyModeCoveragePerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // PhyModeCoveragePerApCheckBox
            // 
            this.PhyModeCoveragePerApCheckBox.AutoSize = true;
            this.PhyModeCoveragePerApCheckBox.CausesValidation = false;
            this.PhyModeCoveragePerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PhyModeCoveragePerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhyModeCoveragePerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PhyModeCoveragePerApCheckBox.Location = new System.Drawing.Point(191, 166);
            this.PhyModeCoveragePerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.PhyModeCoveragePerApCheckBox.Name = "PhyModeCoveragePerApCheckBox";
            this.PhyModeCoveragePerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.PhyModeCoveragePerApCheckBox.TabIndex = 13;
            this.PhyModeCoveragePerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // PhyModeCoverageCheckBox
            // 
            this.PhyModeCoverageCheckBox.AutoSize = true;
            this.PhyModeCoverageCheckBox.CausesValidation = false;
            this.PhyModeCoverageCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhyModeCoverageCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PhyModeCoverageCheckBox.Location = new System.Drawing.Point(10, 166);
            this.PhyModeCoverageCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.PhyModeCoverageCheckBox.Name = "PhyModeCoverageCheckBox";
            this.PhyModeCoverageCheckBox.Size = new System.Drawing.Size(166, 19);
            this.PhyModeCoverageCheckBox.TabIndex = 12;
            this.PhyModeCoverageCheckBox.Text = "_PHY_MODE_COVERAGE_";
            this.PhyModeCoverageCheckBox.UseVisualStyleBackColor = true;
            this.PhyModeCoverageCheckBox.CheckedChanged += new System.EventHandler(this.PhyModeCoverageCheckBox_CheckedChanged);
            // 
            // BandCoveragePerFreqCheckBox
            // 
            this.BandCoveragePerFreqCheckBox.AutoSize = true;
            this.BandCoveragePerFreqCheckBox.CausesValidation = false;
            this.BandCoveragePerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BandCoveragePerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BandCoveragePerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BandCoveragePerFreqCheckBox.Location = new System.Drawing.Point(248, 127);
            this.BandCoveragePerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.BandCoveragePerFreqCheckBox.Name = "BandCoveragePerFreqCheckBox";
            this.BandCoveragePerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.BandCoveragePerFreqCheckBox.TabIndex = 11;
            this.BandCoveragePerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // BandCoveragePerApCheckBox
            // 
            this.BandCoveragePerApCheckBox.AutoSize = true;
            this.BandCoveragePerApCheckBox.CausesValidation = false;
            this.BandCoveragePerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BandCoveragePerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BandCoveragePerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BandCoveragePerApCheckBox.Location = new System.Drawing.Point(191, 127);
            this.BandCoveragePerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.BandCoveragePerApCheckBox.Name = "BandCoveragePerApCheckBox";
            this.BandCoveragePerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.BandCoveragePerApCheckBox.TabIndex = 10;
            this.BandCoveragePerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // BandCoverageCheckBox
            // 
            this.BandCoverageCheckBox.AutoSize = true;
            this.BandCoverageCheckBox.CausesValidation = false;
            this.BandCoverageCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BandCoverageCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BandCoverageCheckBox.Location = new System.Drawing.Point(10, 127);
            this.BandCoverageCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.BandCoverageCheckBox.Name = "BandCoverageCheckBox";
            this.BandCoverageCheckBox.Size = new System.Drawing.Size(166, 19);
            this.BandCoverageCheckBox.TabIndex = 9;
            this.BandCoverageCheckBox.Text = "_BAND_COVERAGE_";
            this.BandCoverageCheckBox.UseVisualStyleBackColor = true;
            this.BandCoverageCheckBox.CheckedChanged += new System.EventHandler(this.BandCoverageCheckBox_CheckedChanged);
            // 
            // AccessPointsQuantityPerFreqCheckBox
            // 
            this.AccessPointsQuantityPerFreqCheckBox.AutoSize = true;
            this.AccessPointsQuantityPerFreqCheckBox.CausesValidation = false;
            this.AccessPointsQuantityPerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AccessPointsQuantityPerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AccessPointsQuantityPerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AccessPointsQuantityPerFreqCheckBox.Location = new System.Drawing.Point(248, 88);
            this.AccessPointsQuantityPerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.AccessPointsQuantityPerFreqCheckBox.Name = "AccessPointsQuantityPerFreqCheckBox";
            this.AccessPointsQuantityPerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.AccessPointsQuantityPerFreqCheckBox.TabIndex = 8;
            this.AccessPointsQuantityPerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // AccessPointsQuantityPerApCheckBox
            // 
            this.AccessPointsQuantityPerApCheckBox.AutoSize = true;
            this.AccessPointsQuantityPerApCheckBox.CausesValidation = false;
            this.AccessPointsQuantityPerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AccessPointsQuantityPerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AccessPointsQuantityPerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AccessPointsQuantityPerApCheckBox.Location = new System.Drawing.Point(191, 88);
            this.AccessPointsQuantityPerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.AccessPointsQuantityPerApCheckBox.Name = "AccessPointsQuantityPerApCheckBox";
            this.AccessPointsQuantityPerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.AccessPointsQuantityPerApCheckBox.TabIndex = 7;
            this.AccessPointsQuantityPerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // AccessPointsQuantityCheckBox
            // 
            this.AccessPointsQuantityCheckBox.AutoSize = true;
            this.AccessPointsQuantityCheckBox.CausesValidation = false;
            this.AccessPointsQuantityCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AccessPointsQuantityCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AccessPointsQuantityCheckBox.Location = new System.Drawing.Point(10, 88);
            this.AccessPointsQuantityCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.AccessPointsQuantityCheckBox.Name = "AccessPointsQuantityCheckBox";
            this.AccessPointsQuantityCheckBox.Size = new System.Drawing.Size(166, 19);
            this.AccessPointsQuantityCheckBox.TabIndex = 6;
            this.AccessPointsQuantityCheckBox.Text = "_AP_QUANTITY_";
            this.AccessPointsQuantityCheckBox.UseVisualStyleBackColor = true;
            this.AccessPointsQuantityCheckBox.CheckedChanged += new System.EventHandler(this.AccessPointsQuantityCheckBox_CheckedChanged);
            // 
            // SignalLevelCheckBox
            // 
            this.SignalLevelCheckBox.AutoSize = true;
            this.SignalLevelCheckBox.CausesValidation = false;
            this.SignalLevelCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SignalLevelCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SignalLevelCheckBox.Location = new System.Drawing.Point(10, 10);
            this.SignalLevelCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.SignalLevelCheckBox.Name = "SignalLevelCheckBox";
            this.SignalLevelCheckBox.Size = new System.Drawing.Size(166, 19);
            this.SignalLevelCheckBox.TabIndex = 0;
            this.SignalLevelCheckBox.Text = "_SIGNAL_";
            this.SignalLevelCheckBox.UseVisualStyleBackColor = true;
            this.SignalLevelCheckBox.CheckedChanged += new System.EventHandler(this.SignalLevelCheckBox_CheckedChanged);
            // 
            // SignalToInterferenceRatioCheckBox
            // 
            this.SignalToInterferenceRatioCheckBox.AutoSize = true;
            this.SignalToInterferenceRatioCheckBox.CausesValidation = false;
            this.SignalToInterferenceRatioCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SignalToInterferenceRatioCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SignalToInterferenceRatioCheckBox.Location = new System.Drawing.Point(10, 49);
            this.SignalToInterferenceRatioCheckBox.Margin = new System.Windows.Forms.Padding(10);
            this.SignalToInterferenceRatioCheckBox.Name = "SignalToInterferenceRatioCheckBox";
            this.SignalToInterferenceRatioCheckBox.Size = new System.Drawing.Size(166, 19);
            this.SignalToInterferenceRatioCheckBox.TabIndex = 3;
            this.SignalToInterferenceRatioCheckBox.Text = "_SIGNAL_TO_INTERFERENCE_";
            this.SignalToInterferenceRatioCheckBox.UseVisualStyleBackColor = true;
            this.SignalToInterferenceRatioCheckBox.CheckedChanged += new System.EventHandler(this.SignalToInterferenceRatioCheckBox_CheckedChanged);
            // 
            // SignalToInterferenceRatioPerApCheckBox
            // 
            this.SignalToInterferenceRatioPerApCheckBox.AutoSize = true;
            this.SignalToInterferenceRatioPerApCheckBox.CausesValidation = false;
            this.SignalToInterferenceRatioPerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SignalToInterferenceRatioPerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SignalToInterferenceRatioPerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SignalToInterferenceRatioPerApCheckBox.Location = new System.Drawing.Point(191, 49);
            this.SignalToInterferenceRatioPerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.SignalToInterferenceRatioPerApCheckBox.Name = "SignalToInterferenceRatioPerApCheckBox";
            this.SignalToInterferenceRatioPerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.SignalToInterferenceRatioPerApCheckBox.TabIndex = 4;
            this.SignalToInterferenceRatioPerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // SignalToInterferenceRatioPerFreqCheckBox
            // 
            this.SignalToInterferenceRatioPerFreqCheckBox.AutoSize = true;
            this.SignalToInterferenceRatioPerFreqCheckBox.CausesValidation = false;
            this.SignalToInterferenceRatioPerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SignalToInterferenceRatioPerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SignalToInterferenceRatioPerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SignalToInterferenceRatioPerFreqCheckBox.Location = new System.Drawing.Point(248, 49);
            this.SignalToInterferenceRatioPerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.SignalToInterferenceRatioPerFreqCheckBox.Name = "SignalToInterferenceRatioPerFreqCheckBox";
            this.SignalToInterferenceRatioPerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.SignalToInterferenceRatioPerFreqCheckBox.TabIndex = 5;
            this.SignalToInterferenceRatioPerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // SignalLevelPerApCheckBox
            // 
            this.SignalLevelPerApCheckBox.AutoSize = true;
            this.SignalLevelPerApCheckBox.CausesValidation = false;
            this.SignalLevelPerApCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SignalLevelPerApCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SignalLevelPerApCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SignalLevelPerApCheckBox.Location = new System.Drawing.Point(191, 10);
            this.SignalLevelPerApCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.SignalLevelPerApCheckBox.Name = "SignalLevelPerApCheckBox";
            this.SignalLevelPerApCheckBox.Size = new System.Drawing.Size(47, 19);
            this.SignalLevelPerApCheckBox.TabIndex = 1;
            this.SignalLevelPerApCheckBox.UseVisualStyleBackColor = true;
            // 
            // SignalLevelPerFreqCheckBox
            // 
            this.SignalLevelPerFreqCheckBox.AutoSize = true;
            this.SignalLevelPerFreqCheckBox.CausesValidation = false;
            this.SignalLevelPerFreqCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SignalLevelPerFreqCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SignalLevelPerFreqCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SignalLevelPerFreqCheckBox.Location = new System.Drawing.Point(248, 10);
            this.SignalLevelPerFreqCheckBox.Margin = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this.SignalLevelPerFreqCheckBox.Name = "SignalLevelPerFreqCheckBox";
            this.SignalLevelPerFreqCheckBox.Size = new System.Drawing.Size(48, 19);
            this.SignalLevelPerFreqCheckBox.TabIndex = 2;
            this.SignalLevelPerFreqCheckBox.UseVisualStyleBackColor = true;
            // 
            // IncludesLayout
            // 
            this.IncludesLayout.ColumnCount = 4;
            this.InnerLayout.SetColumnSpan(this.IncludesLayout, 2);
            this.IncludesLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.IncludesLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.IncludesLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.IncludesLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.IncludesLayout.Controls.Add(this.IncludesHeaderLabel, 0, 0);
            this.IncludesLayout.Controls.Add(this.SurveyPathCheckBox, 3, 2);
            this.IncludesLayout.Controls.Add(this.SamplingPointsCheckBox, 0, 1);
            this.IncludesLayout.Controls.Add(this.ApNamesCheckBox, 2, 2);
            this.IncludesLayout.Controls.Add(this.GeneralInfoPageCheckBox, 3, 1);
            this.IncludesLayout.Controls.Add(this.ApListCheckBox, 0, 2);
            this.IncludesLayout.Controls.Add(this.TitlePageCheckBox, 1, 1);
            this.IncludesLayout.Controls.Add(this.ApIndicatorsCheckBox, 2, 1);
            this.IncludesLayout.Controls.Add(this.ContentsPageCheckBox, 1, 2);
            this.IncludesLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IncludesLayout.Location = new System.Drawing.Point(10, 280);
            this.IncludesLayout.Margin = new System.Windows.Forms.Padding(10);
            this.IncludesLayout.Name = "IncludesLayout";
            this.IncludesLayout.RowCount = 3;
            this.IncludesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.IncludesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.IncludesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.IncludesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.IncludesLayout.Size = new System.Drawing.Size(660, 90);
            this.IncludesLayout.TabIndex = 2;
            // 
            // IncludesHeaderLabel
            // 
            this.IncludesHeaderLabel.AutoSize = true;
            this.IncludesHeaderLabel.BackgroundPicture = null;
            this.IncludesHeaderLabel.CausesValidation = false;
            this.IncludesHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IncludesHeaderLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.IncludesHeaderLabel.ForeColor = Color.Black;
            this.IncludesHeaderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.IncludesHeaderLabel.Location = new System.Drawing.Point(5, 5);
            this.IncludesHeaderLabel.Margin = new System.Windows.Forms.Padding(5);
            this.IncludesHeaderLabel.Name = "IncludesHeaderLabel";
            this.IncludesHeaderLabel.Size = new System.Drawing.Size(155, 22);
            this.IncludesHeaderLabel.TabIndex = 4;
            this.IncludesHeaderLabel.Text = "_INCLUDES_";
            this.IncludesHeaderLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SurveyPathCheckBox
            // 
            this.SurveyPathCheckBox.AutoSize = true;
            this.SurveyPathCheckBox.CausesValidation = false;
            this.SurveyPathCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SurveyPathCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SurveyPathCheckBox.Location = new System.Drawing.Point(500, 66);
            this.SurveyPathCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.SurveyPathCheckBox.Name = "SurveyPathCheckBox";
            this.SurveyPathCheckBox.Size = new System.Drawing.Size(155, 19);
            this.SurveyPathCheckBox.TabIndex = 12;
            this.SurveyPathCheckBox.Text = "_EIGHTH_";
            this.SurveyPathCheckBox.UseVisualStyleBackColor = true;
            // 
            // SamplingPointsCheckBox
            // 
            this.SamplingPointsCheckBox.AutoSize = true;
            this.SamplingPointsCheckBox.CausesValidation = false;
            this.SamplingPointsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SamplingPointsCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SamplingPointsCheckBox.Location = new System.Drawing.Point(5, 37);
            this.SamplingPointsCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.SamplingPointsCheckBox.Name = "SamplingPointsCheckBox";
            this.SamplingPointsCheckBox.Size = new System.Drawing.Size(155, 19);
            this.SamplingPointsCheckBox.TabIndex = 5;
            this.SamplingPointsCheckBox.Text = "_FIRST_";
            this.SamplingPointsCheckBox.UseVisualStyleBackColor = true;
            // 
            // ApNamesCheckBox
            // 
            this.ApNamesCheckBox.AutoSize = true;
            this.ApNamesCheckBox.CausesValidation = false;
            this.ApNamesCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApNamesCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ApNamesCheckBox.Location = new System.Drawing.Point(335, 66);
            this.ApNamesCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.ApNamesCheckBox.Name = "ApNamesCheckBox";
            this.ApNamesCheckBox.Size = new System.Drawing.Size(155, 19);
            this.ApNamesCheckBox.TabIndex = 8;
            this.ApNamesCheckBox.Text = "_FOURTH_";
            this.ApNamesCheckBox.UseVisualStyleBackColor = true;
            // 
            // GeneralInfoPageCheckBox
            // 
            this.GeneralInfoPageCheckBox.AutoSize = true;
            this.GeneralInfoPageCheckBox.CausesValidation = false;
            this.GeneralInfoPageCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.GeneralInfoPageCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GeneralInfoPageCheckBox.Location = new System.Drawing.Point(500, 37);
            this.GeneralInfoPageCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.GeneralInfoPageCheckBox.Name = "GeneralInfoPageCheckBox";
            this.GeneralInfoPageCheckBox.Size = new System.Drawing.Size(155, 19);
            this.GeneralInfoPageCheckBox.TabIndex = 11;
            this.GeneralInfoPageCheckBox.Text = "_SEVENTH_";
            this.GeneralInfoPageCheckBox.UseVisualStyleBackColor = true;
            // 
            // ApListCheckBox
            // 
            this.ApListCheckBox.AutoSize = true;
            this.ApListCheckBox.CausesValidation = false;
            this.ApListCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApListCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ApListCheckBox.Location = new System.Drawing.Point(5, 66);
            this.ApListCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.ApListCheckBox.Name = "ApListCheckBox";
            this.ApListCheckBox.Size = new System.Drawing.Size(155, 19);
            this.ApListCheckBox.TabIndex = 6;
            this.ApListCheckBox.Text = "_SECOND_";
            this.ApListCheckBox.UseVisualStyleBackColor = true;
            // 
            // TitlePageCheckBox
            // 
            this.TitlePageCheckBox.AutoSize = true;
            this.TitlePageCheckBox.CausesValidation = false;
            this.TitlePageCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitlePageCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TitlePageCheckBox.Location = new System.Drawing.Point(170, 37);
            this.TitlePageCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.TitlePageCheckBox.Name = "TitlePageCheckBox";
            this.TitlePageCheckBox.Size = new System.Drawing.Size(155, 19);
            this.TitlePageCheckBox.TabIndex = 9;
            this.TitlePageCheckBox.Text = "_FIFTH_";
            this.TitlePageCheckBox.UseVisualStyleBackColor = true;
            // 
            // ApIndicatorsCheckBox
            // 
            this.ApIndicatorsCheckBox.AutoSize = true;
            this.ApIndicatorsCheckBox.CausesValidation = false;
            this.ApIndicatorsCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ApIndicatorsCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ApIndicatorsCheckBox.Location = new System.Drawing.Point(335, 37);
            this.ApIndicatorsCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.ApIndicatorsCheckBox.Name = "ApIndicatorsCheckBox";
            this.ApIndicatorsCheckBox.Size = new System.Drawing.Size(155, 19);
            this.ApIndicatorsCheckBox.TabIndex = 7;
            this.ApIndicatorsCheckBox.Text = "_THIRD_";
            this.ApIndicatorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // ContentsPageCheckBox
            // 
            this.ContentsPageCheckBox.AutoSize = true;
            this.ContentsPageCheckBox.CausesValidation = false;
            this.ContentsPageCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentsPageCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ContentsPageCheckBox.Location = new System.Drawing.Point(170, 66);
            this.ContentsPageCheckBox.Margin = new System.Windows.Forms.Padding(5);
            this.ContentsPageCheckBox.Name = "ContentsPageCheckBox";
            this.ContentsPageCheckBox.Size = new System.Drawing.Size(155, 19);
            this.ContentsPageCheckBox.TabIndex = 10;
            this.ContentsPageCheckBox.Text = "_SIXTH_";
            this.ContentsPageCheckBox.UseVisualStyleBackColor = true;
            // 
            // AdvancedExportOptionsPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.CausesValidation = false;
            this.Controls.Add(this.InnerLayout);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ForeColor = Color.Black;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AdvancedExportOptionsPageControl";
            this.Size = new System.Drawing.Size(680, 430);
            this.InnerLayout.ResumeLayout(false);
            this.InnerLayout.PerformLayout();
            this.TopLeftLayout.ResumeLayout(false);
            this.TopLeftLayout.PerformLayout();
            this.BottomLayout.ResumeLayout(false);
            this.BottomLayout.PerformLayout();
            this.BottomLeftLayout.ResumeLayout(false);
            this.BottomLeftLayout.PerformLayout();
            this.BottomRightLayout.ResumeLayout(false);
            this.BottomRightLayout.PerformLayout();
            this.TopRightLayout.ResumeLayout(false);
            this.TopRightLayout.PerformLayout();
            this.VisualizationListPanel.ResumeLayout(false);
            this.VisualizationListPanel.PerformLayout();
            this.VisualizationsLayout.ResumeLayout(false);
            this.VisualizationsLayout.PerformLayout();
            this.IncludesLayout.ResumeLayout(false);
            this.IncludesLayout.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private TableLayoutPanel InnerLayout;
        private TableLayoutPanel BottomLayout;
        private FlowLayoutPanel BottomLeftLayout;
        private NetSpot.Controls.Button CancelButton;
        private FlowLayoutPanel BottomRightLayout;
        private NetSpot.Controls.Button ExportButton;
        private NetSpot.Controls.Button BackButton;
        private TableLayoutPanel TopLeftLayout;
        private NetSpot.Controls.Label TreeViewHeaderLabel;
        private TableLayoutPanel TopRightLayout;
        private NetSpot.Controls.Label IncludesHeaderLabel;
        private NetSpot.Controls.Label VisualizationsHeaderLabel;
        private NetSpot.Controls.Label PerAccessPointLabel;
        private NetSpot.Controls.Label PerFrequencyLabel;
        private TableLayoutPanel VisualizationsLayout;
        private CheckBox SignalLevelCheckBox;
        private CheckBox SignalToInterferenceRatioCheckBox;
        private CheckBox SignalToInterferenceRatioPerApCheckBox;
        private CheckBox SignalToInterferenceRatioPerFreqCheckBox;
        private CheckBox SignalLevelPerApCheckBox;
        private CheckBox SignalLevelPerFreqCheckBox;
        private CheckBox ApListCheckBox;
        private CheckBox TitlePageCheckBox;
        private CheckBox SurveyPathCheckBox;
        private CheckBox GeneralInfoPageCheckBox;
        private CheckBox ApNamesCheckBox;
        private CheckBox ApIndicatorsCheckBox;
        private CheckBox ContentsPageCheckBox;
        private CheckBox SamplingPointsCheckBox;
        private SpecialTreeView ZonesTreeView;
        private Panel VisualizationListPanel;
        private TableLayoutPanel IncludesLayout;
        private CheckBox AccessPointsQuantityPerFreqCheckBox;
        private CheckBox AccessPointsQuantityPerApCheckBox;
        private CheckBox AccessPointsQuantityCheckBox;
        private CheckBox BandCoveragePerFreqCheckBox;
        private CheckBox BandCoveragePerApCheckBox;
        private CheckBox BandCoverageCheckBox;
        private CheckBox PhyModeCoveragePerFreqCheckBox;
        private CheckBox PhyModeCoveragePerApCheckBox;
        private CheckBox PhyModeCoverageCheckBox;
        private CheckBox DownloadSpeedCheckBox;
        private CheckBox DownloadSpeedPerFreqCheckBox;
        private CheckBox DownloadSpeedPerApCheckBox;
        private CheckBox UploadSpeedPerApCheckBox;
        private CheckBox UploadSpeedCheckBox;
        private CheckBox OverlappingChannelsPerFreqCheckBox;
        private CheckBox OverlappingChannelsPerApCheckBox;
        private CheckBox OverlappingChannelsCheckBox;
        private CheckBox LowSignalPerFreqCheckBox;
        private CheckBox LowSignalPerApCheckBox;
        private CheckBox LowSignalCheckBox;
        private CheckBox TransmitRatePerFreqCheckBox;
        private CheckBox TransmitRatePerApCheckBox;
        private CheckBox TransmitRateCheckBox;
        private CheckBox UploadSpeedPerFreqCheckBox;
        private CheckBox LowUploadRatePerFreqCheckBox;
        private CheckBox LowUploadRatePerApCheckBox;
        private CheckBox LowUploadRateCheckBox;
        private CheckBox LowDownloadRatePerFreqCheckBox;
        private CheckBox LowDownloadRatePerApCheckBox;
        private CheckBox LowDownloadRateCheckBox;
    }
}
