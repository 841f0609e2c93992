namespace NetSpot
{
    partial class SurveyView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.InnerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.SurveySeparator = new NetSpot.Controls.Separator();
            this.splitContainer1 = new NetSpot.CustomControls.CustomSplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sidebarFooterPanel = new NetSpot.CustomControls.BorderedPanel();
            this.sidebarFooterWorkView = new NetSpot.CustomControls.BorderedPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSidebarSettings = new NetSpot.Controls.Button();
            this.ZoneListButton = new NetSpot.Controls.Button();
            this.ZoneListMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panelSidebarBackground = new NetSpot.CustomControls.BorderedPanel();
            this.m_RecentProjectsLayout_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_OpenRecentProject_9_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_8_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_7_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_6_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_5_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_4_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_3_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_2_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_1_Button = new NetSpot.Controls.Button();
            this.m_OpenRecentProject_0_Button = new NetSpot.Controls.Button();
            this.m_OpenSampleProject_1_Button = new NetSpot.Controls.Button();
            this.m_OpenSampleProject_0_Button = new NetSpot.Controls.Button();
            this.m_CreateProject_Button = new NetSpot.Controls.Button();
            this.m_RecentProjects_Label = new NetSpot.Controls.Label();
            this.m_OpenProject_Button = new NetSpot.Controls.Button();
            this.NetworksTreeView = new NetSpotTreeView();
            this.m_NoNetworks_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_NoNetworks_Label = new NetSpot.Controls.Label();
            this.m_ClickToScan_Label = new NetSpot.Controls.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelFooterBackground = new NetSpot.CustomControls.BorderedPanel();
            this.footerPanel = new NetSpot.CustomControls.BorderedPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.m_StopResume_Button = new NetSpot.Controls.ToggleButton();
            this.m_Legend_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            this.m_Undo_Button = new NetSpot.Controls.Button();
            this.buttonViewSettings = new NetSpot.Controls.Button();
            this.m_VisualizationType_Button = new NetSpot.Controls.Button();
            this.m_VisualizationType_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_Passive_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_Signal_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_Sir_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_AccessPointQuantity_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_BandCoverage_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_PhyModeCoverage_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_Active_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_DownloadSpeed_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_UploadSpeed_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_WirelessTransmitRate_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_Troubleshootings_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_LowSignal_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_OverlappingChannels_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_LowDownloadSpeed_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_LowUploadSpeed_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_LeftLegendIcon_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            this.m_RightLegendIcon_ImageBox = new NetSpot.Visual.Controls.ImageBox();
            this.footerPanelSurveySettings = new NetSpot.CustomControls.BorderedPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_CalibrationUnits_Button = new NetSpot.Controls.Button();
            this.m_CalibrationUnits_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_Metets_MenuItem = new NetSpot.Controls.MenuItem();
            this.m_Feet_MenuItem = new NetSpot.Controls.MenuItem();
            this.buttonSurveySettingsBack = new NetSpot.Controls.Button();
            this.CalibrationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CalibrationLabel = new NetSpot.Controls.Label();
            this.buttonSurveySettingsContinue = new NetSpot.Controls.Button();
            this.panelWorkSurveyBackground = new NetSpot.CustomControls.BorderedPanel();
            this.ZoneCreationPage = new NetSpot.Survey.ZoneCreationPageControl();
            this.SnapshotsWorkViewLayout = new System.Windows.Forms.TableLayoutPanel();
            this.SurveySnapshotListControl = new NetSpot.Controls.SnapshotListControl();
            this.SurveyWorkView = new NetSpot.SurveyWorkView();
            this.ProgressView = new NetSpot.Survey.ProgressView();
            this.m_Project_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_RecentProjects_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.InnerLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.sidebarFooterPanel.SuspendLayout();
            this.sidebarFooterWorkView.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panelSidebarBackground.SuspendLayout();
            this.m_RecentProjectsLayout_TableLayoutPanel.SuspendLayout();
            this.NetworksTreeView.SuspendLayout();
            this.m_NoNetworks_FlowLayoutPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelFooterBackground.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.m_VisualizationType_ContextMenuStrip.SuspendLayout();
            this.footerPanelSurveySettings.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.m_CalibrationUnits_ContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationNumericUpDown)).BeginInit();
            this.panelWorkSurveyBackground.SuspendLayout();
            this.SnapshotsWorkViewLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // InnerLayout
            // 
            this.InnerLayout.ColumnCount = 1;
            this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InnerLayout.Controls.Add(this.SurveySeparator, 0, 0);
            this.InnerLayout.Controls.Add(this.splitContainer1, 0, 1);
            this.InnerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InnerLayout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.InnerLayout.Location = new System.Drawing.Point(0, 0);
            this.InnerLayout.Margin = new System.Windows.Forms.Padding(0);
            this.InnerLayout.Name = "InnerLayout";
            this.InnerLayout.RowCount = 2;
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InnerLayout.Size = new System.Drawing.Size(900, 522);
            this.InnerLayout.TabIndex = 1;
            // 
            // SurveySeparator
            // 
            this.SurveySeparator.DashPattern = new float[] {3F,
        1F};
            this.SurveySeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SurveySeparator.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.SurveySeparator.ForeColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.SurveySeparator.Location = new System.Drawing.Point(0, 0);
            this.SurveySeparator.Margin = new System.Windows.Forms.Padding(0);
            this.SurveySeparator.MinimumSize = new System.Drawing.Size(1, 1);
            this.SurveySeparator.Name = "SurveySeparator";
            this.SurveySeparator.Size = new System.Drawing.Size(900, 1);
            this.SurveySeparator.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 1);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1MinSize = 260;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackgroundImage = global::NetSpot.Properties.Resources.Srv_WorkBackground_670x516;
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2MinSize = 620;
            this.splitContainer1.Size = new System.Drawing.Size(900, 521);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.sidebarFooterPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelSidebarBackground, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(260, 521);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // sidebarFooterPanel
            // 
            this.sidebarFooterPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.sidebarFooterPanel.Borders = NetSpot.CustomControls.BorderedPanel.Side.Top;
            this.sidebarFooterPanel.Controls.Add(this.sidebarFooterWorkView);
            this.sidebarFooterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidebarFooterPanel.Location = new System.Drawing.Point(0, 474);
            this.sidebarFooterPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sidebarFooterPanel.Name = "sidebarFooterPanel";
            this.sidebarFooterPanel.Size = new System.Drawing.Size(260, 47);
            this.sidebarFooterPanel.TabIndex = 1;
            // 
            // sidebarFooterWorkView
            // 
            this.sidebarFooterWorkView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.sidebarFooterWorkView.Borders = NetSpot.CustomControls.BorderedPanel.Side.All;
            this.sidebarFooterWorkView.Controls.Add(this.tableLayoutPanel5);
            this.sidebarFooterWorkView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidebarFooterWorkView.Location = new System.Drawing.Point(0, 0);
            this.sidebarFooterWorkView.Margin = new System.Windows.Forms.Padding(0);
            this.sidebarFooterWorkView.Name = "sidebarFooterWorkView";
            this.sidebarFooterWorkView.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.sidebarFooterWorkView.Size = new System.Drawing.Size(260, 47);
            this.sidebarFooterWorkView.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.buttonSidebarSettings, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.ZoneListButton, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 1);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(260, 46);
            this.tableLayoutPanel5.TabIndex = 5;
            // 
            // buttonSidebarSettings
            // 
            this.buttonSidebarSettings.AutoSize = true;
            this.buttonSidebarSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSidebarSettings.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSidebarSettings.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSidebarSettings.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.buttonSidebarSettings.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.buttonSidebarSettings.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.buttonSidebarSettings.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSidebarSettings.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.buttonSidebarSettings.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.buttonSidebarSettings.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.buttonSidebarSettings.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.buttonSidebarSettings.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.buttonSidebarSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSidebarSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.buttonSidebarSettings.ForeColor = System.Drawing.Color.Black;
            this.buttonSidebarSettings.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.buttonSidebarSettings.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSidebarSettings.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSidebarSettings.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSidebarSettings.Location = new System.Drawing.Point(198, 1);
            this.buttonSidebarSettings.Margin = new System.Windows.Forms.Padding(1);
            this.buttonSidebarSettings.Menu = null;
            this.buttonSidebarSettings.Name = "buttonSidebarSettings";
            this.buttonSidebarSettings.Padding = new System.Windows.Forms.Padding(8, 3, 5, 2);
            {
                var picture = new NetSpot.Controls.Picture();
                picture.Image_192 = global::NetSpot.Properties.Resources.Btn_Options_84x64;
                picture.Image_96 = global::NetSpot.Properties.Resources.Btn_Options_42x32;
                this.buttonSidebarSettings.Picture = picture;
            }
            this.buttonSidebarSettings.PictureTextSpace = 0;
            this.buttonSidebarSettings.Size = new System.Drawing.Size(61, 44);
            this.buttonSidebarSettings.TabIndex = 4;
            this.buttonSidebarSettings.Text = " ";
            this.buttonSidebarSettings.Click += new System.EventHandler(this.buttonSidebarSettings_Click);
            // 
            // ZoneListButton
            // 
            this.ZoneListButton.AutoEllipsis = true;
            this.ZoneListButton.BackColor = System.Drawing.Color.White;
            this.ZoneListButton.BackColorOnDisabled = System.Drawing.Color.White;
            this.ZoneListButton.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.ZoneListButton.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.ZoneListButton.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.ZoneListButton.BorderColor = System.Drawing.Color.Transparent;
            this.ZoneListButton.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.ZoneListButton.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.ZoneListButton.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.ZoneListButton.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.ZoneListButton.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.ZoneListButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ZoneListButton.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.ZoneListButton.ForeColor = System.Drawing.Color.Black;
            this.ZoneListButton.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.ZoneListButton.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.ZoneListButton.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.ZoneListButton.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.ZoneListButton.IsMenuShowingOnClick = true;
            this.ZoneListButton.Location = new System.Drawing.Point(1, 1);
            this.ZoneListButton.Margin = new System.Windows.Forms.Padding(1);
            this.ZoneListButton.Menu = this.ZoneListMenuStrip;
            this.ZoneListButton.Name = "ZoneListButton";
            this.ZoneListButton.Padding = new System.Windows.Forms.Padding(8, 3, 2, 2);
            this.ZoneListButton.Picture = null;
            this.ZoneListButton.PictureTextSpace = 2;
            this.ZoneListButton.Size = new System.Drawing.Size(150, 44);
            this.ZoneListButton.TabIndex = 7;
            this.ZoneListButton.Text = "New zone";
            this.ZoneListButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ZoneListMenuStrip
            // 
            this.ZoneListMenuStrip.Name = "ZoneListMenuStrip";
            this.ZoneListMenuStrip.ShowImageMargin = false;
            this.ZoneListMenuStrip.Size = new System.Drawing.Size(36, 4);
            this.ZoneListMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ZoneListMenuStrip_ItemClicked);
            // 
            // panelSidebarBackground
            // 
            this.panelSidebarBackground.Controls.Add(this.m_RecentProjectsLayout_TableLayoutPanel);
            this.panelSidebarBackground.Controls.Add(this.NetworksTreeView);
            this.panelSidebarBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSidebarBackground.Location = new System.Drawing.Point(0, 0);
            this.panelSidebarBackground.Margin = new System.Windows.Forms.Padding(0);
            this.panelSidebarBackground.Name = "panelSidebarBackground";
            this.panelSidebarBackground.Size = new System.Drawing.Size(260, 474);
            this.panelSidebarBackground.TabIndex = 2;
            // 
            // m_RecentProjectsLayout_TableLayoutPanel
            // 
            this.m_RecentProjectsLayout_TableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_RecentProjectsLayout_TableLayoutPanel.ColumnCount = 1;
            this.m_RecentProjectsLayout_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_9_Button, 0, 14);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_8_Button, 0, 13);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_7_Button, 0, 12);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_6_Button, 0, 11);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_5_Button, 0, 10);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_4_Button, 0, 9);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_3_Button, 0, 8);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_2_Button, 0, 7);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_1_Button, 0, 6);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenRecentProject_0_Button, 0, 5);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenSampleProject_1_Button, 0, 4);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenSampleProject_0_Button, 0, 3);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_CreateProject_Button, 0, 0);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_RecentProjects_Label, 0, 2);
            this.m_RecentProjectsLayout_TableLayoutPanel.Controls.Add(this.m_OpenProject_Button, 0, 1);
            this.m_RecentProjectsLayout_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RecentProjectsLayout_TableLayoutPanel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_RecentProjectsLayout_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_RecentProjectsLayout_TableLayoutPanel.Name = "m_RecentProjectsLayout_TableLayoutPanel";
            this.m_RecentProjectsLayout_TableLayoutPanel.RowCount = 16;
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_RecentProjectsLayout_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_RecentProjectsLayout_TableLayoutPanel.Size = new System.Drawing.Size(260, 474);
            this.m_RecentProjectsLayout_TableLayoutPanel.TabIndex = 4;
            // 
            // m_OpenRecentProject_9_Button
            // 
            this.m_OpenRecentProject_9_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_9_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_9_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_9_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_9_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_9_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_9_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_9_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_9_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_9_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_9_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_9_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_9_Button.Location = new System.Drawing.Point(40, 394);
            this.m_OpenRecentProject_9_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_9_Button.Menu = null;
            this.m_OpenRecentProject_9_Button.Name = "m_OpenRecentProject_9_Button";
            this.m_OpenRecentProject_9_Button.Picture = null;
            this.m_OpenRecentProject_9_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_9_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_9_Button.TabIndex = 14;
            this.m_OpenRecentProject_9_Button.Text = "Recent project";
            this.m_OpenRecentProject_9_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_9_Button.Visible = false;
            this.m_OpenRecentProject_9_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_8_Button
            // 
            this.m_OpenRecentProject_8_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_8_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_8_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_8_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_8_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_8_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_8_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_8_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_8_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_8_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_8_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_8_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_8_Button.Location = new System.Drawing.Point(40, 374);
            this.m_OpenRecentProject_8_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_8_Button.Menu = null;
            this.m_OpenRecentProject_8_Button.Name = "m_OpenRecentProject_8_Button";
            this.m_OpenRecentProject_8_Button.Picture = null;
            this.m_OpenRecentProject_8_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_8_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_8_Button.TabIndex = 13;
            this.m_OpenRecentProject_8_Button.Text = "Recent project";
            this.m_OpenRecentProject_8_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_8_Button.Visible = false;
            this.m_OpenRecentProject_8_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_7_Button
            // 
            this.m_OpenRecentProject_7_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_7_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_7_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_7_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_7_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_7_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_7_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_7_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_7_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_7_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_7_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_7_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_7_Button.Location = new System.Drawing.Point(40, 354);
            this.m_OpenRecentProject_7_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_7_Button.Menu = null;
            this.m_OpenRecentProject_7_Button.Name = "m_OpenRecentProject_7_Button";
            this.m_OpenRecentProject_7_Button.Picture = null;
            this.m_OpenRecentProject_7_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_7_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_7_Button.TabIndex = 12;
            this.m_OpenRecentProject_7_Button.Text = "Recent project";
            this.m_OpenRecentProject_7_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_7_Button.Visible = false;
            this.m_OpenRecentProject_7_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_6_Button
            // 
            this.m_OpenRecentProject_6_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_6_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_6_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_6_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_6_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_6_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_6_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_6_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_6_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_6_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_6_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_6_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_6_Button.Location = new System.Drawing.Point(40, 334);
            this.m_OpenRecentProject_6_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_6_Button.Menu = null;
            this.m_OpenRecentProject_6_Button.Name = "m_OpenRecentProject_6_Button";
            this.m_OpenRecentProject_6_Button.Picture = null;
            this.m_OpenRecentProject_6_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_6_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_6_Button.TabIndex = 11;
            this.m_OpenRecentProject_6_Button.Text = "Recent project";
            this.m_OpenRecentProject_6_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_6_Button.Visible = false;
            this.m_OpenRecentProject_6_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_5_Button
            // 
            this.m_OpenRecentProject_5_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_5_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_5_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_5_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_5_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_5_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_5_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_5_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_5_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_5_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_5_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_5_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_5_Button.Location = new System.Drawing.Point(40, 314);
            this.m_OpenRecentProject_5_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_5_Button.Menu = null;
            this.m_OpenRecentProject_5_Button.Name = "m_OpenRecentProject_5_Button";
            this.m_OpenRecentProject_5_Button.Picture = null;
            this.m_OpenRecentProject_5_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_5_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_5_Button.TabIndex = 10;
            this.m_OpenRecentProject_5_Button.Text = "Recent project";
            this.m_OpenRecentProject_5_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_5_Button.Visible = false;
            this.m_OpenRecentProject_5_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_4_Button
            // 
            this.m_OpenRecentProject_4_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_4_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_4_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_4_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_4_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_4_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_4_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_4_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_4_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_4_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_4_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_4_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_4_Button.Location = new System.Drawing.Point(40, 294);
            this.m_OpenRecentProject_4_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_4_Button.Menu = null;
            this.m_OpenRecentProject_4_Button.Name = "m_OpenRecentProject_4_Button";
            this.m_OpenRecentProject_4_Button.Picture = null;
            this.m_OpenRecentProject_4_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_4_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_4_Button.TabIndex = 9;
            this.m_OpenRecentProject_4_Button.Text = "Recent project";
            this.m_OpenRecentProject_4_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_4_Button.Visible = false;
            this.m_OpenRecentProject_4_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_3_Button
            // 
            this.m_OpenRecentProject_3_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_3_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_3_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_3_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_3_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_3_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_3_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_3_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_3_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_3_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_3_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_3_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_3_Button.Location = new System.Drawing.Point(40, 274);
            this.m_OpenRecentProject_3_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_3_Button.Menu = null;
            this.m_OpenRecentProject_3_Button.Name = "m_OpenRecentProject_3_Button";
            this.m_OpenRecentProject_3_Button.Picture = null;
            this.m_OpenRecentProject_3_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_3_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_3_Button.TabIndex = 8;
            this.m_OpenRecentProject_3_Button.Text = "Recent project";
            this.m_OpenRecentProject_3_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_3_Button.Visible = false;
            this.m_OpenRecentProject_3_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_2_Button
            // 
            this.m_OpenRecentProject_2_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_2_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_2_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_2_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_2_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_2_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_2_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_2_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_2_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_2_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_2_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_2_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_2_Button.Location = new System.Drawing.Point(40, 254);
            this.m_OpenRecentProject_2_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_2_Button.Menu = null;
            this.m_OpenRecentProject_2_Button.Name = "m_OpenRecentProject_2_Button";
            this.m_OpenRecentProject_2_Button.Picture = null;
            this.m_OpenRecentProject_2_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_2_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_2_Button.TabIndex = 7;
            this.m_OpenRecentProject_2_Button.Text = "Recent project";
            this.m_OpenRecentProject_2_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_2_Button.Visible = false;
            this.m_OpenRecentProject_2_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_1_Button
            // 
            this.m_OpenRecentProject_1_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_1_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_1_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_1_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_1_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_1_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_1_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_1_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_1_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_1_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_1_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_1_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_1_Button.Location = new System.Drawing.Point(40, 234);
            this.m_OpenRecentProject_1_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenRecentProject_1_Button.Menu = null;
            this.m_OpenRecentProject_1_Button.Name = "m_OpenRecentProject_1_Button";
            this.m_OpenRecentProject_1_Button.Picture = null;
            this.m_OpenRecentProject_1_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_1_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_1_Button.TabIndex = 6;
            this.m_OpenRecentProject_1_Button.Text = "Recent project";
            this.m_OpenRecentProject_1_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_1_Button.Visible = false;
            this.m_OpenRecentProject_1_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenRecentProject_0_Button
            // 
            this.m_OpenRecentProject_0_Button.AutoEllipsis = true;
            this.m_OpenRecentProject_0_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenRecentProject_0_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenRecentProject_0_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenRecentProject_0_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenRecentProject_0_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_0_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenRecentProject_0_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_0_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_0_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenRecentProject_0_Button.IsArrowVisible = false;
            this.m_OpenRecentProject_0_Button.IsUnderlinedOnHover = true;
            this.m_OpenRecentProject_0_Button.Location = new System.Drawing.Point(40, 214);
            this.m_OpenRecentProject_0_Button.Margin = new System.Windows.Forms.Padding(40, 10, 40, 0);
            this.m_OpenRecentProject_0_Button.Menu = null;
            this.m_OpenRecentProject_0_Button.Name = "m_OpenRecentProject_0_Button";
            this.m_OpenRecentProject_0_Button.Picture = null;
            this.m_OpenRecentProject_0_Button.PictureTextSpace = 2;
            this.m_OpenRecentProject_0_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenRecentProject_0_Button.TabIndex = 5;
            this.m_OpenRecentProject_0_Button.Text = "Recent project";
            this.m_OpenRecentProject_0_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenRecentProject_0_Button.Visible = false;
            this.m_OpenRecentProject_0_Button.Click += new System.EventHandler(this.OpenRecentProject_Button_Click);
            // 
            // m_OpenSampleProject_1_Button
            // 
            this.m_OpenSampleProject_1_Button.AutoEllipsis = true;
            this.m_OpenSampleProject_1_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenSampleProject_1_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_1_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenSampleProject_1_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenSampleProject_1_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenSampleProject_1_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenSampleProject_1_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenSampleProject_1_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenSampleProject_1_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenSampleProject_1_Button.IsArrowVisible = false;
            this.m_OpenSampleProject_1_Button.IsUnderlinedOnHover = true;
            this.m_OpenSampleProject_1_Button.Location = new System.Drawing.Point(40, 184);
            this.m_OpenSampleProject_1_Button.Margin = new System.Windows.Forms.Padding(40, 0, 40, 0);
            this.m_OpenSampleProject_1_Button.Menu = null;
            this.m_OpenSampleProject_1_Button.Name = "m_OpenSampleProject_1_Button";
            this.m_OpenSampleProject_1_Button.Picture = null;
            this.m_OpenSampleProject_1_Button.PictureTextSpace = 2;
            this.m_OpenSampleProject_1_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenSampleProject_1_Button.TabIndex = 4;
            this.m_OpenSampleProject_1_Button.Text = "Single family house";
            this.m_OpenSampleProject_1_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenSampleProject_1_Button.Click += new System.EventHandler(this.OpenSampleProject_Button_Click);
            // 
            // m_OpenSampleProject_0_Button
            // 
            this.m_OpenSampleProject_0_Button.AutoEllipsis = true;
            this.m_OpenSampleProject_0_Button.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BackColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BackColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BorderColorOnDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BorderColorOnFocus = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_OpenSampleProject_0_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(240, 240, 240);
            this.m_OpenSampleProject_0_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenSampleProject_0_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_OpenSampleProject_0_Button.ForeColor = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenSampleProject_0_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenSampleProject_0_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenSampleProject_0_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenSampleProject_0_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(60, 60, 255);
            this.m_OpenSampleProject_0_Button.IsArrowVisible = false;
            this.m_OpenSampleProject_0_Button.IsUnderlinedOnHover = true;
            this.m_OpenSampleProject_0_Button.Location = new System.Drawing.Point(40, 164);
            this.m_OpenSampleProject_0_Button.Margin = new System.Windows.Forms.Padding(40, 10, 40, 0);
            this.m_OpenSampleProject_0_Button.Menu = null;
            this.m_OpenSampleProject_0_Button.Name = "m_OpenSampleProject_0_Button";
            this.m_OpenSampleProject_0_Button.Picture = null;
            this.m_OpenSampleProject_0_Button.PictureTextSpace = 2;
            this.m_OpenSampleProject_0_Button.Size = new System.Drawing.Size(180, 20);
            this.m_OpenSampleProject_0_Button.TabIndex = 0;
            this.m_OpenSampleProject_0_Button.Text = "Home office and family space";
            this.m_OpenSampleProject_0_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_OpenSampleProject_0_Button.Click += new System.EventHandler(this.OpenSampleProject_Button_Click);
            // 
            // m_CreateProject_Button
            // 
            this.m_CreateProject_Button.AutoEllipsis = true;
            this.m_CreateProject_Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_CreateProject_Button.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
            this.m_CreateProject_Button.BackColorOnFocus = System.Drawing.SystemColors.ControlLightLight;
            this.m_CreateProject_Button.BackColorOnMouseDown = System.Drawing.SystemColors.ActiveBorder;
            this.m_CreateProject_Button.BackColorOnMouseHover = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_CreateProject_Button.BorderColor = System.Drawing.Color.LightGray;
            this.m_CreateProject_Button.BorderColorOnDisabled = System.Drawing.Color.LightGray;
            this.m_CreateProject_Button.BorderColorOnFocus = System.Drawing.Color.DarkGray;
            this.m_CreateProject_Button.BorderColorOnFocusCues = System.Drawing.Color.DarkGray;
            this.m_CreateProject_Button.BorderColorOnMouseDown = System.Drawing.Color.LightGray;
            this.m_CreateProject_Button.BorderColorOnMouseHover = System.Drawing.Color.LightGray;
            this.m_CreateProject_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CreateProject_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.m_CreateProject_Button.ForeColor = System.Drawing.Color.Black;
            this.m_CreateProject_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_CreateProject_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_CreateProject_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_CreateProject_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_CreateProject_Button.Location = new System.Drawing.Point(40, 20);
            this.m_CreateProject_Button.Margin = new System.Windows.Forms.Padding(40, 20, 40, 5);
            this.m_CreateProject_Button.Menu = null;
            this.m_CreateProject_Button.Name = "m_CreateProject_Button";
            this.m_CreateProject_Button.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.m_CreateProject_Button.Picture = null;
            this.m_CreateProject_Button.PictureTextSpace = 2;
            this.m_CreateProject_Button.Size = new System.Drawing.Size(180, 40);
            this.m_CreateProject_Button.TabIndex = 3;
            this.m_CreateProject_Button.Text = "Start new survey";
            this.m_CreateProject_Button.Click += new System.EventHandler(this.CreateProject_Button_Click);
            // 
            // m_RecentProjects_Label
            // 
            this.m_RecentProjects_Label.AutoSize = true;
            this.m_RecentProjects_Label.BackgroundPicture = null;
            this.m_RecentProjects_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RecentProjects_Label.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.m_RecentProjects_Label.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.m_RecentProjects_Label.Location = new System.Drawing.Point(40, 135);
            this.m_RecentProjects_Label.Margin = new System.Windows.Forms.Padding(40, 20, 40, 0);
            this.m_RecentProjects_Label.Name = "m_RecentProjects_Label";
            this.m_RecentProjects_Label.Size = new System.Drawing.Size(180, 19);
            this.m_RecentProjects_Label.TabIndex = 0;
            this.m_RecentProjects_Label.Text = "Recent projects:";
            this.m_RecentProjects_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_OpenProject_Button
            // 
            this.m_OpenProject_Button.AutoEllipsis = true;
            this.m_OpenProject_Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_OpenProject_Button.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
            this.m_OpenProject_Button.BackColorOnFocus = System.Drawing.SystemColors.ControlLightLight;
            this.m_OpenProject_Button.BackColorOnMouseDown = System.Drawing.SystemColors.ActiveBorder;
            this.m_OpenProject_Button.BackColorOnMouseHover = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_OpenProject_Button.BorderColor = System.Drawing.Color.LightGray;
            this.m_OpenProject_Button.BorderColorOnDisabled = System.Drawing.Color.LightGray;
            this.m_OpenProject_Button.BorderColorOnFocus = System.Drawing.Color.DarkGray;
            this.m_OpenProject_Button.BorderColorOnFocusCues = System.Drawing.Color.DarkGray;
            this.m_OpenProject_Button.BorderColorOnMouseDown = System.Drawing.Color.LightGray;
            this.m_OpenProject_Button.BorderColorOnMouseHover = System.Drawing.Color.LightGray;
            this.m_OpenProject_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OpenProject_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.m_OpenProject_Button.ForeColor = System.Drawing.Color.Black;
            this.m_OpenProject_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(180, 180, 180);
            this.m_OpenProject_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_OpenProject_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_OpenProject_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_OpenProject_Button.Location = new System.Drawing.Point(40, 70);
            this.m_OpenProject_Button.Margin = new System.Windows.Forms.Padding(40, 5, 40, 5);
            this.m_OpenProject_Button.Menu = null;
            this.m_OpenProject_Button.Name = "m_OpenProject_Button";
            this.m_OpenProject_Button.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.m_OpenProject_Button.Picture = null;
            this.m_OpenProject_Button.PictureTextSpace = 2;
            this.m_OpenProject_Button.Size = new System.Drawing.Size(180, 40);
            this.m_OpenProject_Button.TabIndex = 1;
            this.m_OpenProject_Button.Text = "Open a saved project";
            this.m_OpenProject_Button.Click += new System.EventHandler(this.OpenProject_Button_Click);
            // 
            // NetworksTreeView
            // 
            this.NetworksTreeView.BackColor = System.Drawing.Color.FromArgb(230, 240, 245);
            this.NetworksTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NetworksTreeView.CheckBoxes = true;
            this.NetworksTreeView.Controls.Add(this.m_NoNetworks_FlowLayoutPanel);
            this.NetworksTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NetworksTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.NetworksTreeView.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F);
            this.NetworksTreeView.HideSelection = false;
            this.NetworksTreeView.Indent = 15;
            this.NetworksTreeView.ItemHeight = 18;
            this.NetworksTreeView.Location = new System.Drawing.Point(0, 0);
            this.NetworksTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.NetworksTreeView.Name = "NetworksTreeView";
            this.NetworksTreeView.ShowLines = false;
            this.NetworksTreeView.ShowNodeToolTips = true;
            this.NetworksTreeView.Size = new System.Drawing.Size(260, 474);
            this.NetworksTreeView.TabIndex = 0;
            this.NetworksTreeView.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.NetworksTreeView_BeforeCheck);
            this.NetworksTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.NetworksTreeView_AfterCheck);
            this.NetworksTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.NetworksTreeView_DrawNode);
            this.NetworksTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.NetworksTreeView_AfterSelect);
            this.NetworksTreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NetworksTreeView_MouseClick);
            this.NetworksTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NetworksTreeView_MouseDown);
            // 
            // m_NoNetworks_FlowLayoutPanel
            // 
            this.m_NoNetworks_FlowLayoutPanel.Controls.Add(this.m_NoNetworks_Label);
            this.m_NoNetworks_FlowLayoutPanel.Controls.Add(this.m_ClickToScan_Label);
            this.m_NoNetworks_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_NoNetworks_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.m_NoNetworks_FlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_NoNetworks_FlowLayoutPanel.Name = "m_NoNetworks_FlowLayoutPanel";
            this.m_NoNetworks_FlowLayoutPanel.Size = new System.Drawing.Size(260, 474);
            this.m_NoNetworks_FlowLayoutPanel.TabIndex = 5;
            this.m_NoNetworks_FlowLayoutPanel.WrapContents = false;
            // 
            // m_NoNetworks_Label
            // 
            this.m_NoNetworks_Label.AutoSize = true;
            this.m_NoNetworks_Label.BackgroundPicture = null;
            this.m_NoNetworks_Label.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.m_NoNetworks_Label.Location = new System.Drawing.Point(10, 10);
            this.m_NoNetworks_Label.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.m_NoNetworks_Label.Name = "m_NoNetworks_Label";
            this.m_NoNetworks_Label.Size = new System.Drawing.Size(170, 19);
            this.m_NoNetworks_Label.TabIndex = 0;
            this.m_NoNetworks_Label.Text = "No networks detected yet.";
            // 
            // m_ClickToScan_Label
            // 
            this.m_ClickToScan_Label.AutoSize = true;
            this.m_ClickToScan_Label.BackgroundPicture = null;
            this.m_ClickToScan_Label.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.m_ClickToScan_Label.Location = new System.Drawing.Point(10, 29);
            this.m_ClickToScan_Label.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_ClickToScan_Label.Name = "m_ClickToScan_Label";
            this.m_ClickToScan_Label.Size = new System.Drawing.Size(222, 19);
            this.m_ClickToScan_Label.TabIndex = 0;
            this.m_ClickToScan_Label.Text = "Click on the map to start scanning.";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panelFooterBackground, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panelWorkSurveyBackground, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(638, 521);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panelFooterBackground
            // 
            this.panelFooterBackground.Borders = NetSpot.CustomControls.BorderedPanel.Side.Top;
            this.panelFooterBackground.Controls.Add(this.footerPanel);
            this.panelFooterBackground.Controls.Add(this.footerPanelSurveySettings);
            this.panelFooterBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFooterBackground.Location = new System.Drawing.Point(0, 474);
            this.panelFooterBackground.Margin = new System.Windows.Forms.Padding(0);
            this.panelFooterBackground.Name = "panelFooterBackground";
            this.panelFooterBackground.Size = new System.Drawing.Size(638, 47);
            this.panelFooterBackground.TabIndex = 0;
            // 
            // footerPanel
            // 
            this.footerPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.footerPanel.Borders = NetSpot.CustomControls.BorderedPanel.Side.Top;
            this.footerPanel.Controls.Add(this.tableLayoutPanel4);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerPanel.Location = new System.Drawing.Point(0, 0);
            this.footerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.footerPanel.Size = new System.Drawing.Size(638, 47);
            this.footerPanel.TabIndex = 3;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 10;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.m_StopResume_Button, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.m_Legend_ImageBox, 6, 1);
            this.tableLayoutPanel4.Controls.Add(this.m_Undo_Button, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonViewSettings, 9, 0);
            this.tableLayoutPanel4.Controls.Add(this.m_VisualizationType_Button, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.m_LeftLegendIcon_ImageBox, 7, 2);
            this.tableLayoutPanel4.Controls.Add(this.m_RightLegendIcon_ImageBox, 5, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 1);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(638, 46);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // m_StopResume_Button
            // 
            this.m_StopResume_Button.AutoSize = true;
            this.m_StopResume_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_StopResume_Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_StopResume_Button.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
            this.m_StopResume_Button.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.m_StopResume_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.m_StopResume_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.m_StopResume_Button.BackColorOnToggled = System.Drawing.SystemColors.ControlLightLight;
            this.m_StopResume_Button.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_StopResume_Button.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.m_StopResume_Button.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.m_StopResume_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_StopResume_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.m_StopResume_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.m_StopResume_Button.BorderColorOnToggled = System.Drawing.SystemColors.ControlLightLight;
            this.m_StopResume_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_StopResume_Button.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_StopResume_Button.ForeColor = System.Drawing.Color.Black;
            this.m_StopResume_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.m_StopResume_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_StopResume_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_StopResume_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_StopResume_Button.ForeColorOnToggled = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_StopResume_Button.Location = new System.Drawing.Point(1, 1);
            this.m_StopResume_Button.Margin = new System.Windows.Forms.Padding(1);
            this.m_StopResume_Button.Menu = null;
            this.m_StopResume_Button.Name = "m_StopResume_Button";
            this.m_StopResume_Button.Padding = new System.Windows.Forms.Padding(8, 3, 10, 2);
            {
                var picture = new NetSpot.Controls.Picture();
                picture.Image_120 = global::NetSpot.Properties.Resources.Btn_Resume_30x30;
                picture.Image_144 = global::NetSpot.Properties.Resources.Btn_Resume_36x36;
                picture.Image_192 = global::NetSpot.Properties.Resources.Btn_Resume_48x48;
                picture.Image_96 = global::NetSpot.Properties.Resources.Btn_Resume_24x24;
                this.m_StopResume_Button.Picture = picture;
            }
            this.m_StopResume_Button.PictureTextSpace = 5;
            this.tableLayoutPanel4.SetRowSpan(this.m_StopResume_Button, 5);
            this.m_StopResume_Button.Size = new System.Drawing.Size(131, 44);
            this.m_StopResume_Button.TabIndex = 1;
            this.m_StopResume_Button.Text = "RESUME SCAN";
            this.m_StopResume_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_StopResume_Button.Toggled = false;
            {
                var picture = new NetSpot.Controls.Picture();
                picture.Image_120 = global::NetSpot.Properties.Resources.Btn_Pause_30x30;
                picture.Image_144 = global::NetSpot.Properties.Resources.Btn_Pause_36x36;
                picture.Image_192 = global::NetSpot.Properties.Resources.Btn_Pause_48x48;
                picture.Image_96 = global::NetSpot.Properties.Resources.Btn_Pause_24x24;
                this.m_StopResume_Button.ToggledPicture = picture;
            }
            this.m_StopResume_Button.ToggledChanging += new System.ComponentModel.CancelEventHandler(this.StopResume_Button_ToggledChanging);
            this.m_StopResume_Button.ToggledChanged += new System.EventHandler(this.StopResume_Button_ToggledChanged);
            // 
            // m_Legend_ImageBox
            // 
            this.m_Legend_ImageBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_Legend_ImageBox.Bordered = true;
            this.m_Legend_ImageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Legend_ImageBox.Fit = false;
            this.m_Legend_ImageBox.Image.Variants.Add(new NetSpot.Visual.Controls.ImageVariant());
            this.m_Legend_ImageBox.Location = new System.Drawing.Point(397, 8);
            this.m_Legend_ImageBox.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.m_Legend_ImageBox.Name = "m_Legend_ImageBox";
            this.tableLayoutPanel4.SetRowSpan(this.m_Legend_ImageBox, 3);
            this.m_Legend_ImageBox.Size = new System.Drawing.Size(160, 29);
            this.m_Legend_ImageBox.TabIndex = 2;
            this.m_Legend_ImageBox.TabStop = false;
            // 
            // m_Undo_Button
            // 
            this.m_Undo_Button.AutoSize = true;
            this.m_Undo_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_Undo_Button.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_Undo_Button.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
            this.m_Undo_Button.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.m_Undo_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.m_Undo_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.m_Undo_Button.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_Undo_Button.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.m_Undo_Button.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.m_Undo_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_Undo_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.m_Undo_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.m_Undo_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Undo_Button.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_Undo_Button.ForeColor = System.Drawing.Color.Black;
            this.m_Undo_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.m_Undo_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_Undo_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_Undo_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_Undo_Button.Location = new System.Drawing.Point(134, 1);
            this.m_Undo_Button.Margin = new System.Windows.Forms.Padding(1);
            this.m_Undo_Button.Menu = null;
            this.m_Undo_Button.Name = "m_Undo_Button";
            this.m_Undo_Button.Padding = new System.Windows.Forms.Padding(8, 3, 2, 2);
            {
                var picture = new NetSpot.Controls.Picture();
                picture.Image_120 = global::NetSpot.Properties.Resources.Btn_Undo_30x30;
                picture.Image_144 = global::NetSpot.Properties.Resources.Btn_Undo_36x36;
                picture.Image_192 = global::NetSpot.Properties.Resources.Btn_Undo_48x48;
                picture.Image_96 = global::NetSpot.Properties.Resources.Btn_Undo_24x24;
                this.m_Undo_Button.Picture = picture;
            }
            this.m_Undo_Button.PictureTextSpace = 5;
            this.tableLayoutPanel4.SetRowSpan(this.m_Undo_Button, 5);
            this.m_Undo_Button.Size = new System.Drawing.Size(147, 44);
            this.m_Undo_Button.TabIndex = 2;
            this.m_Undo_Button.Text = "UNDO LAST POINT";
            this.m_Undo_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_Undo_Button.Click += new System.EventHandler(this.Undo_Button_Click);
            // 
            // buttonViewSettings
            // 
            this.buttonViewSettings.AutoSize = true;
            this.buttonViewSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonViewSettings.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonViewSettings.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
            this.buttonViewSettings.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.buttonViewSettings.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.buttonViewSettings.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.buttonViewSettings.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonViewSettings.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.buttonViewSettings.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.buttonViewSettings.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.buttonViewSettings.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.buttonViewSettings.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.buttonViewSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonViewSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.buttonViewSettings.ForeColor = System.Drawing.Color.Black;
            this.buttonViewSettings.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.buttonViewSettings.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonViewSettings.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonViewSettings.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonViewSettings.Location = new System.Drawing.Point(577, 1);
            this.buttonViewSettings.Margin = new System.Windows.Forms.Padding(5, 1, 1, 1);
            this.buttonViewSettings.Menu = null;
            this.buttonViewSettings.Name = "buttonViewSettings";
            this.buttonViewSettings.Padding = new System.Windows.Forms.Padding(8, 3, 5, 2);
            {
                var picture = new NetSpot.Controls.Picture();
                picture.Image_192 = global::NetSpot.Properties.Resources.Btn_MapPrefs_84x64;
                picture.Image_96 = global::NetSpot.Properties.Resources.Btn_MapPrefs_42x32;
                this.buttonViewSettings.Picture = picture;
            }
            this.buttonViewSettings.PictureTextSpace = 0;
            this.tableLayoutPanel4.SetRowSpan(this.buttonViewSettings, 5);
            this.buttonViewSettings.Size = new System.Drawing.Size(61, 44);
            this.buttonViewSettings.TabIndex = 3;
            this.buttonViewSettings.Text = " ";
            this.buttonViewSettings.Click += new System.EventHandler(this.buttonViewSettings_Click);
            // 
            // m_VisualizationType_Button
            // 
            this.m_VisualizationType_Button.AutoEllipsis = true;
            this.m_VisualizationType_Button.BackColor = System.Drawing.Color.White;
            this.m_VisualizationType_Button.BackColorOnDisabled = System.Drawing.Color.White;
            this.m_VisualizationType_Button.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.m_VisualizationType_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.m_VisualizationType_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.m_VisualizationType_Button.BorderColor = System.Drawing.Color.Transparent;
            this.m_VisualizationType_Button.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.m_VisualizationType_Button.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.m_VisualizationType_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_VisualizationType_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.m_VisualizationType_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.m_VisualizationType_Button.CausesValidation = false;
            this.m_VisualizationType_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_VisualizationType_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_VisualizationType_Button.ForeColor = System.Drawing.Color.Black;
            this.m_VisualizationType_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.m_VisualizationType_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_VisualizationType_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_VisualizationType_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_VisualizationType_Button.IsMenuShowingOnClick = true;
            this.m_VisualizationType_Button.Location = new System.Drawing.Point(177, 1);
            this.m_VisualizationType_Button.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.m_VisualizationType_Button.Menu = this.m_VisualizationType_ContextMenuStrip;
            this.m_VisualizationType_Button.Name = "m_VisualizationType_Button";
            this.m_VisualizationType_Button.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.m_VisualizationType_Button.Picture = null;
            this.m_VisualizationType_Button.PictureTextSpace = 2;
            this.tableLayoutPanel4.SetRowSpan(this.m_VisualizationType_Button, 5);
            this.m_VisualizationType_Button.Size = new System.Drawing.Size(200, 44);
            this.m_VisualizationType_Button.TabIndex = 6;
            this.m_VisualizationType_Button.Text = "_SIGNAL_LEVEL_";
            // 
            // m_VisualizationType_ContextMenuStrip
            // 
            this.m_VisualizationType_ContextMenuStrip.BackColor = System.Drawing.Color.White;
            this.m_VisualizationType_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_Passive_MenuItem,
            this.m_Signal_MenuItem,
            this.m_Sir_MenuItem,
            this.m_AccessPointQuantity_MenuItem,
            this.m_BandCoverage_MenuItem,
            this.m_PhyModeCoverage_MenuItem,
            this.m_Active_MenuItem,
            this.m_DownloadSpeed_MenuItem,
            this.m_UploadSpeed_MenuItem,
            this.m_WirelessTransmitRate_MenuItem,
            this.m_Troubleshootings_MenuItem,
            this.m_LowSignal_MenuItem,
            this.m_OverlappingChannels_MenuItem,
            this.m_LowDownloadSpeed_MenuItem,
            this.m_LowUploadSpeed_MenuItem});
            this.m_VisualizationType_ContextMenuStrip.Name = "IntervalMenuStrip";
            this.m_VisualizationType_ContextMenuStrip.ShowImageMargin = false;
            this.m_VisualizationType_ContextMenuStrip.Size = new System.Drawing.Size(192, 334);
            this.m_VisualizationType_ContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.VisualizationType_ContextMenuStrip_ItemClicked);
            // 
            // m_Passive_MenuItem
            // 
            this.m_Passive_MenuItem.Enabled = false;
            this.m_Passive_MenuItem.Name = "m_Passive_MenuItem";
            this.m_Passive_MenuItem.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.m_Passive_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_Passive_MenuItem.Text = "Passive";
            // 
            // m_Signal_MenuItem
            // 
            this.m_Signal_MenuItem.Name = "m_Signal_MenuItem";
            this.m_Signal_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_Signal_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_Signal_MenuItem.Text = "Signal";
            // 
            // m_Sir_MenuItem
            // 
            this.m_Sir_MenuItem.Name = "m_Sir_MenuItem";
            this.m_Sir_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_Sir_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_Sir_MenuItem.Text = "Signal to interference";
            // 
            // m_AccessPointQuantity_MenuItem
            // 
            this.m_AccessPointQuantity_MenuItem.Name = "m_AccessPointQuantity_MenuItem";
            this.m_AccessPointQuantity_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_AccessPointQuantity_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_AccessPointQuantity_MenuItem.Text = "Access point quantity";
            // 
            // m_BandCoverage_MenuItem
            // 
            this.m_BandCoverage_MenuItem.Name = "m_BandCoverage_MenuItem";
            this.m_BandCoverage_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_BandCoverage_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_BandCoverage_MenuItem.Text = "Band coverage";
            // 
            // m_PhyModeCoverage_MenuItem
            // 
            this.m_PhyModeCoverage_MenuItem.Name = "m_PhyModeCoverage_MenuItem";
            this.m_PhyModeCoverage_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_PhyModeCoverage_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_PhyModeCoverage_MenuItem.Text = "PHY mode coverage";
            // 
            // m_Active_MenuItem
            // 
            this.m_Active_MenuItem.Enabled = false;
            this.m_Active_MenuItem.Name = "m_Active_MenuItem";
            this.m_Active_MenuItem.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.m_Active_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_Active_MenuItem.Text = "Active";
            // 
            // m_DownloadSpeed_MenuItem
            // 
            this.m_DownloadSpeed_MenuItem.Name = "m_DownloadSpeed_MenuItem";
            this.m_DownloadSpeed_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_DownloadSpeed_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_DownloadSpeed_MenuItem.Text = "Download speed";
            // 
            // m_UploadSpeed_MenuItem
            // 
            this.m_UploadSpeed_MenuItem.Name = "m_UploadSpeed_MenuItem";
            this.m_UploadSpeed_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_UploadSpeed_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_UploadSpeed_MenuItem.Text = "Upload speed";
            // 
            // m_WirelessTransmitRate_MenuItem
            // 
            this.m_WirelessTransmitRate_MenuItem.Name = "m_WirelessTransmitRate_MenuItem";
            this.m_WirelessTransmitRate_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_WirelessTransmitRate_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_WirelessTransmitRate_MenuItem.Text = "Wireless transmit rate";
            // 
            // m_Troubleshootings_MenuItem
            // 
            this.m_Troubleshootings_MenuItem.Enabled = false;
            this.m_Troubleshootings_MenuItem.Name = "m_Troubleshootings_MenuItem";
            this.m_Troubleshootings_MenuItem.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.m_Troubleshootings_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_Troubleshootings_MenuItem.Text = "Troubleshootings";
            // 
            // m_LowSignal_MenuItem
            // 
            this.m_LowSignal_MenuItem.Name = "m_LowSignal_MenuItem";
            this.m_LowSignal_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_LowSignal_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_LowSignal_MenuItem.Text = "Low signal level";
            // 
            // m_OverlappingChannels_MenuItem
            // 
            this.m_OverlappingChannels_MenuItem.Name = "m_OverlappingChannels_MenuItem";
            this.m_OverlappingChannels_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_OverlappingChannels_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_OverlappingChannels_MenuItem.Text = "Overlapping channels (SIR)";
            // 
            // m_LowDownloadSpeed_MenuItem
            // 
            this.m_LowDownloadSpeed_MenuItem.Name = "m_LowDownloadSpeed_MenuItem";
            this.m_LowDownloadSpeed_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_LowDownloadSpeed_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_LowDownloadSpeed_MenuItem.Text = "Low download speed";
            // 
            // m_LowUploadSpeed_MenuItem
            // 
            this.m_LowUploadSpeed_MenuItem.Name = "m_LowUploadSpeed_MenuItem";
            this.m_LowUploadSpeed_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_LowUploadSpeed_MenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_LowUploadSpeed_MenuItem.Text = "Low upload speed";
            // 
            // m_LeftLegendIcon_ImageBox
            // 
            {
                var imageVariant = new NetSpot.Visual.Controls.ImageVariant();
                imageVariant.Image = global::NetSpot.Properties.Resources.Srv_Good_16x16;
                this.m_LeftLegendIcon_ImageBox.Image.Variants.Add(imageVariant);
            }
            {
                var imageVariant = new NetSpot.Visual.Controls.ImageVariant();
                imageVariant.Image = global::NetSpot.Properties.Resources.Srv_Good_20x20;
                imageVariant.ScalePreset = Visual.Controls.ImageScalePreset.ScalePercentage125;
                this.m_LeftLegendIcon_ImageBox.Image.Variants.Add(imageVariant);
            }
            {
                var imageVariant = new NetSpot.Visual.Controls.ImageVariant();
                imageVariant.Image = global::NetSpot.Properties.Resources.Srv_Good_24x24;
                imageVariant.ScalePreset = Visual.Controls.ImageScalePreset.ScalePercentage150;
                this.m_LeftLegendIcon_ImageBox.Image.Variants.Add(imageVariant);
            }
            {
                var imageVariant = new NetSpot.Visual.Controls.ImageVariant();
                imageVariant.Image = global::NetSpot.Properties.Resources.Srv_Good_32x32;
                imageVariant.ScalePreset = Visual.Controls.ImageScalePreset.ScalePercentage200;
                this.m_LeftLegendIcon_ImageBox.Image.Variants.Add(imageVariant);
            }
            this.m_LeftLegendIcon_ImageBox.Location = new System.Drawing.Point(562, 14);
            this.m_LeftLegendIcon_ImageBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_LeftLegendIcon_ImageBox.Name = "m_LeftLegendIcon_ImageBox";
            this.m_LeftLegendIcon_ImageBox.Size = new System.Drawing.Size(16, 16);
            this.m_LeftLegendIcon_ImageBox.TabIndex = 7;
            // 
            // m_RightLegendIcon_ImageBox
            // 
            {
                var imageVariant = new NetSpot.Visual.Controls.ImageVariant();
                imageVariant.Image = global::NetSpot.Properties.Resources.Srv_Bad_16x16;
                this.m_RightLegendIcon_ImageBox.Image.Variants.Add(imageVariant);
            }
            {
                var imageVariant = new NetSpot.Visual.Controls.ImageVariant();
                imageVariant.Image = global::NetSpot.Properties.Resources.Srv_Bad_20x20;
                imageVariant.ScalePreset = Visual.Controls.ImageScalePreset.ScalePercentage125;
                this.m_RightLegendIcon_ImageBox.Image.Variants.Add(imageVariant);
            }
            {
                var imageVariant = new NetSpot.Visual.Controls.ImageVariant();
                imageVariant.Image = global::NetSpot.Properties.Resources.Srv_Bad_24x24;
                imageVariant.ScalePreset = Visual.Controls.ImageScalePreset.ScalePercentage150;
                this.m_RightLegendIcon_ImageBox.Image.Variants.Add(imageVariant);
            }
            {
                var imageVariant = new NetSpot.Visual.Controls.ImageVariant();
                imageVariant.Image = global::NetSpot.Properties.Resources.Srv_Bad_32x32;
                imageVariant.ScalePreset = Visual.Controls.ImageScalePreset.ScalePercentage200;
                this.m_RightLegendIcon_ImageBox.Image.Variants.Add(imageVariant);
            }
            this.m_RightLegendIcon_ImageBox.Location = new System.Drawing.Point(376, 14);
            this.m_RightLegendIcon_ImageBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_RightLegendIcon_ImageBox.Name = "m_RightLegendIcon_ImageBox";
            this.m_RightLegendIcon_ImageBox.Size = new System.Drawing.Size(16, 16);
            this.m_RightLegendIcon_ImageBox.TabIndex = 8;
            // 
            // footerPanelSurveySettings
            // 
            this.footerPanelSurveySettings.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.footerPanelSurveySettings.Borders = NetSpot.CustomControls.BorderedPanel.Side.Top;
            this.footerPanelSurveySettings.Controls.Add(this.tableLayoutPanel3);
            this.footerPanelSurveySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerPanelSurveySettings.Location = new System.Drawing.Point(0, 0);
            this.footerPanelSurveySettings.Margin = new System.Windows.Forms.Padding(0);
            this.footerPanelSurveySettings.Name = "footerPanelSurveySettings";
            this.footerPanelSurveySettings.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.footerPanelSurveySettings.Size = new System.Drawing.Size(638, 47);
            this.footerPanelSurveySettings.TabIndex = 7;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.m_CalibrationUnits_Button, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonSurveySettingsBack, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.CalibrationNumericUpDown, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.CalibrationLabel, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.buttonSurveySettingsContinue, 6, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 1);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(638, 46);
            this.tableLayoutPanel3.TabIndex = 11;
            // 
            // m_CalibrationUnits_Button
            // 
            this.m_CalibrationUnits_Button.AutoEllipsis = true;
            this.m_CalibrationUnits_Button.BackColor = System.Drawing.Color.White;
            this.m_CalibrationUnits_Button.BackColorOnDisabled = System.Drawing.Color.White;
            this.m_CalibrationUnits_Button.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.m_CalibrationUnits_Button.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.m_CalibrationUnits_Button.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.m_CalibrationUnits_Button.BorderColor = System.Drawing.Color.Transparent;
            this.m_CalibrationUnits_Button.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.m_CalibrationUnits_Button.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.m_CalibrationUnits_Button.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.m_CalibrationUnits_Button.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.m_CalibrationUnits_Button.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.m_CalibrationUnits_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CalibrationUnits_Button.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.m_CalibrationUnits_Button.ForeColor = System.Drawing.Color.Black;
            this.m_CalibrationUnits_Button.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.m_CalibrationUnits_Button.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_CalibrationUnits_Button.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_CalibrationUnits_Button.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.m_CalibrationUnits_Button.IsMenuShowingOnClick = true;
            this.m_CalibrationUnits_Button.Location = new System.Drawing.Point(380, 1);
            this.m_CalibrationUnits_Button.Margin = new System.Windows.Forms.Padding(1);
            this.m_CalibrationUnits_Button.Menu = this.m_CalibrationUnits_ContextMenuStrip;
            this.m_CalibrationUnits_Button.Name = "m_CalibrationUnits_Button";
            this.m_CalibrationUnits_Button.Padding = new System.Windows.Forms.Padding(8, 3, 2, 2);
            this.m_CalibrationUnits_Button.Picture = null;
            this.m_CalibrationUnits_Button.PictureTextSpace = 2;
            this.tableLayoutPanel3.SetRowSpan(this.m_CalibrationUnits_Button, 3);
            this.m_CalibrationUnits_Button.Size = new System.Drawing.Size(90, 44);
            this.m_CalibrationUnits_Button.TabIndex = 12;
            this.m_CalibrationUnits_Button.Text = "Meters";
            this.m_CalibrationUnits_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_CalibrationUnits_ContextMenuStrip
            // 
            this.m_CalibrationUnits_ContextMenuStrip.BackColor = System.Drawing.Color.White;
            this.m_CalibrationUnits_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_Metets_MenuItem,
            this.m_Feet_MenuItem});
            this.m_CalibrationUnits_ContextMenuStrip.Name = "m_CalibrationUnits_ContextMenuStrip";
            this.m_CalibrationUnits_ContextMenuStrip.ShowImageMargin = false;
            this.m_CalibrationUnits_ContextMenuStrip.Size = new System.Drawing.Size(86, 48);
            this.m_CalibrationUnits_ContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.CalibrationUnits_ContextMenuStrip_ItemClicked);
            // 
            // m_Metets_MenuItem
            // 
            this.m_Metets_MenuItem.Name = "m_Metets_MenuItem";
            this.m_Metets_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_Metets_MenuItem.Size = new System.Drawing.Size(86, 22);
            this.m_Metets_MenuItem.Text = "Meters";
            // 
            // m_Feet_MenuItem
            // 
            this.m_Feet_MenuItem.Name = "m_Feet_MenuItem";
            this.m_Feet_MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
            this.m_Feet_MenuItem.Size = new System.Drawing.Size(86, 22);
            this.m_Feet_MenuItem.Text = "Feet";
            // 
            // buttonSurveySettingsBack
            // 
            this.buttonSurveySettingsBack.AutoSize = true;
            this.buttonSurveySettingsBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSurveySettingsBack.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSurveySettingsBack.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSurveySettingsBack.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.buttonSurveySettingsBack.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.buttonSurveySettingsBack.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.buttonSurveySettingsBack.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSurveySettingsBack.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.buttonSurveySettingsBack.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.buttonSurveySettingsBack.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.buttonSurveySettingsBack.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.buttonSurveySettingsBack.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.buttonSurveySettingsBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSurveySettingsBack.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonSurveySettingsBack.ForeColor = System.Drawing.Color.Black;
            this.buttonSurveySettingsBack.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.buttonSurveySettingsBack.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSurveySettingsBack.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSurveySettingsBack.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSurveySettingsBack.Location = new System.Drawing.Point(1, 1);
            this.buttonSurveySettingsBack.Margin = new System.Windows.Forms.Padding(1);
            this.buttonSurveySettingsBack.Menu = null;
            this.buttonSurveySettingsBack.Name = "buttonSurveySettingsBack";
            this.buttonSurveySettingsBack.Padding = new System.Windows.Forms.Padding(8, 3, 10, 2);
            {
                var picture = new NetSpot.Controls.Picture();
                picture.Image_120 = global::NetSpot.Properties.Resources.Btn_Back_30x30;
                picture.Image_144 = global::NetSpot.Properties.Resources.Btn_Back_36x36;
                picture.Image_192 = global::NetSpot.Properties.Resources.Btn_Back_48x48;
                picture.Image_96 = global::NetSpot.Properties.Resources.Btn_Back_24x24;
                this.buttonSurveySettingsBack.Picture = picture;
            }
            this.buttonSurveySettingsBack.PictureTextSpace = 5;
            this.tableLayoutPanel3.SetRowSpan(this.buttonSurveySettingsBack, 3);
            this.buttonSurveySettingsBack.Size = new System.Drawing.Size(83, 44);
            this.buttonSurveySettingsBack.TabIndex = 10;
            this.buttonSurveySettingsBack.Text = "BACK";
            this.buttonSurveySettingsBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSurveySettingsBack.Click += new System.EventHandler(this.buttonSurveySettingsBack_Click);
            // 
            // CalibrationNumericUpDown
            // 
            this.CalibrationNumericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CalibrationNumericUpDown.DecimalPlaces = 2;
            this.CalibrationNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalibrationNumericUpDown.Font = new System.Drawing.Font("Segoe UI Semibold", 10F);
            this.CalibrationNumericUpDown.Location = new System.Drawing.Point(309, 10);
            this.CalibrationNumericUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.CalibrationNumericUpDown.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.CalibrationNumericUpDown.Name = "CalibrationNumericUpDown";
            this.CalibrationNumericUpDown.Size = new System.Drawing.Size(70, 25);
            this.CalibrationNumericUpDown.TabIndex = 8;
            this.CalibrationNumericUpDown.ValueChanged += new System.EventHandler(this.CalibrationNumericUpDown_ValueChanged);
            // 
            // CalibrationLabel
            // 
            this.CalibrationLabel.AutoSize = true;
            this.CalibrationLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CalibrationLabel.BackgroundPicture = null;
            this.CalibrationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalibrationLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CalibrationLabel.ForeColor = System.Drawing.Color.Green;
            this.CalibrationLabel.Location = new System.Drawing.Point(138, 10);
            this.CalibrationLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CalibrationLabel.Name = "CalibrationLabel";
            this.CalibrationLabel.Size = new System.Drawing.Size(171, 25);
            this.CalibrationLabel.TabIndex = 10;
            this.CalibrationLabel.Text = "0 of 2 required points specified";
            this.CalibrationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSurveySettingsContinue
            // 
            this.buttonSurveySettingsContinue.AutoSize = true;
            this.buttonSurveySettingsContinue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSurveySettingsContinue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSurveySettingsContinue.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSurveySettingsContinue.BackColorOnFocus = System.Drawing.Color.Transparent;
            this.buttonSurveySettingsContinue.BackColorOnMouseDown = System.Drawing.Color.FromArgb(205, 230, 255);
            this.buttonSurveySettingsContinue.BackColorOnMouseHover = System.Drawing.Color.FromArgb(185, 210, 235);
            this.buttonSurveySettingsContinue.BorderColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSurveySettingsContinue.BorderColorOnDisabled = System.Drawing.Color.Transparent;
            this.buttonSurveySettingsContinue.BorderColorOnFocus = System.Drawing.Color.Transparent;
            this.buttonSurveySettingsContinue.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(0, 50, 180);
            this.buttonSurveySettingsContinue.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(200, 225, 250);
            this.buttonSurveySettingsContinue.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(180, 205, 230);
            this.buttonSurveySettingsContinue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSurveySettingsContinue.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonSurveySettingsContinue.ForeColor = System.Drawing.Color.Black;
            this.buttonSurveySettingsContinue.ForeColorOnDisabled = System.Drawing.Color.FromArgb(150, 150, 150);
            this.buttonSurveySettingsContinue.ForeColorOnFocus = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSurveySettingsContinue.ForeColorOnMouseDown = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSurveySettingsContinue.ForeColorOnMouseHover = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buttonSurveySettingsContinue.Location = new System.Drawing.Point(525, 1);
            this.buttonSurveySettingsContinue.Margin = new System.Windows.Forms.Padding(1);
            this.buttonSurveySettingsContinue.Menu = null;
            this.buttonSurveySettingsContinue.Name = "buttonSurveySettingsContinue";
            this.buttonSurveySettingsContinue.Padding = new System.Windows.Forms.Padding(10, 3, 8, 2);
            {
                var picture = new NetSpot.Controls.Picture();
                picture.Image_120 = global::NetSpot.Properties.Resources.Btn_Next_30x30;
                picture.Image_144 = global::NetSpot.Properties.Resources.Btn_Next_36x36;
                picture.Image_192 = global::NetSpot.Properties.Resources.Btn_Next_48x48;
                picture.Image_96 = global::NetSpot.Properties.Resources.Btn_Next_24x24;
                this.buttonSurveySettingsContinue.Picture = picture;
            }
            this.buttonSurveySettingsContinue.PictureTextSpace = 5;
            this.tableLayoutPanel3.SetRowSpan(this.buttonSurveySettingsContinue, 3);
            this.buttonSurveySettingsContinue.Size = new System.Drawing.Size(112, 44);
            this.buttonSurveySettingsContinue.TabIndex = 6;
            this.buttonSurveySettingsContinue.Text = "CONTINUE";
            this.buttonSurveySettingsContinue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSurveySettingsContinue.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonSurveySettingsContinue.Click += new System.EventHandler(this.buttonSurveySettingsContinue_Click);
            // 
            // panelWorkSurveyBackground
            // 
            this.panelWorkSurveyBackground.BackColor = System.Drawing.Color.FromArgb(245, 246, 248);
            this.panelWorkSurveyBackground.Controls.Add(this.ZoneCreationPage);
            this.panelWorkSurveyBackground.Controls.Add(this.SnapshotsWorkViewLayout);
            this.panelWorkSurveyBackground.Controls.Add(this.ProgressView);
            this.panelWorkSurveyBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkSurveyBackground.Location = new System.Drawing.Point(0, 0);
            this.panelWorkSurveyBackground.Margin = new System.Windows.Forms.Padding(0);
            this.panelWorkSurveyBackground.Name = "panelWorkSurveyBackground";
            this.panelWorkSurveyBackground.Size = new System.Drawing.Size(638, 474);
            this.panelWorkSurveyBackground.TabIndex = 1;
            // 
            // ZoneCreationPage
            // 
            this.ZoneCreationPage.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ZoneCreationPage.BackColor = System.Drawing.Color.White;
            this.ZoneCreationPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ZoneCreationPage.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.ZoneCreationPage.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ZoneCreationPage.Location = new System.Drawing.Point(0, 0);
            this.ZoneCreationPage.Margin = new System.Windows.Forms.Padding(0);
            this.ZoneCreationPage.MinimumSize = new System.Drawing.Size(600, 400);
            this.ZoneCreationPage.Name = "ZoneCreationPage";
            this.ZoneCreationPage.Size = new System.Drawing.Size(638, 474);
            this.ZoneCreationPage.TabIndex = 6;
            this.ZoneCreationPage.Visible = false;
            // 
            // SnapshotsWorkViewLayout
            // 
            this.SnapshotsWorkViewLayout.ColumnCount = 1;
            this.SnapshotsWorkViewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SnapshotsWorkViewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.SnapshotsWorkViewLayout.Controls.Add(this.SurveySnapshotListControl, 0, 0);
            this.SnapshotsWorkViewLayout.Controls.Add(this.SurveyWorkView, 0, 1);
            this.SnapshotsWorkViewLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SnapshotsWorkViewLayout.Location = new System.Drawing.Point(0, 0);
            this.SnapshotsWorkViewLayout.Name = "SnapshotsWorkViewLayout";
            this.SnapshotsWorkViewLayout.RowCount = 2;
            this.SnapshotsWorkViewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.SnapshotsWorkViewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SnapshotsWorkViewLayout.Size = new System.Drawing.Size(638, 474);
            this.SnapshotsWorkViewLayout.TabIndex = 7;
            // 
            // SurveySnapshotListControl
            // 
            this.SurveySnapshotListControl.BackColor = System.Drawing.Color.White;
            this.SurveySnapshotListControl.CausesValidation = false;
            this.SurveySnapshotListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SurveySnapshotListControl.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.SurveySnapshotListControl.ForeColor = System.Drawing.Color.Black;
            this.SurveySnapshotListControl.Location = new System.Drawing.Point(0, 0);
            this.SurveySnapshotListControl.Margin = new System.Windows.Forms.Padding(0);
            this.SurveySnapshotListControl.MinimumSize = new System.Drawing.Size(72, 0);
            this.SurveySnapshotListControl.Name = "SurveySnapshotListControl";
            this.SurveySnapshotListControl.SelectedItemIndex = -1;
            this.SurveySnapshotListControl.Size = new System.Drawing.Size(638, 26);
            this.SurveySnapshotListControl.TabIndex = 0;
            this.SurveySnapshotListControl.SelectedItemIndexChanged += new System.EventHandler(this.SurveySnapshotListControl_SelectedItemIndexChanged);
            this.SurveySnapshotListControl.RemoveRequested += new NetSpot.Controls.SnapshotListControl.SnapshotItemEventHandler(this.SurveySnapshotListControl_RemoveRequested);
            this.SurveySnapshotListControl.ChangeNameRequested += new NetSpot.Controls.SnapshotListControl.SnapshotItemEventHandler(this.SurveySnapshotListControl_ChangeNameRequested);
            this.SurveySnapshotListControl.ChangeDescriptionRequested += new NetSpot.Controls.SnapshotListControl.SnapshotItemEventHandler(this.SurveySnapshotListControl_ChangeDescriptionRequested);
            this.SurveySnapshotListControl.SnapshotCreatingRequested += new System.ComponentModel.CancelEventHandler(this.SurveySnapshotListControl_SnapshotCreatingRequested);
            this.SurveySnapshotListControl.AddRequested += new System.EventHandler(this.SurveySnapshotListControl_AddRequested);
            this.SurveySnapshotListControl.MergingRequested += new System.EventHandler(this.SurveySnapshotListControl_MergingRequested);
            // 
            // SurveyWorkView
            // 
            this.SurveyWorkView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SurveyWorkView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SurveyWorkView.HighlightedBssid = null;
            this.SurveyWorkView.Location = new System.Drawing.Point(0, 26);
            this.SurveyWorkView.Margin = new System.Windows.Forms.Padding(0);
            this.SurveyWorkView.Name = "SurveyWorkView";
            this.SurveyWorkView.Size = new System.Drawing.Size(638, 448);
            this.SurveyWorkView.TabIndex = 0;
            this.SurveyWorkView.HoveredMapPositionChanged += new System.EventHandler(this.SurveyWorkView_HoveredMapPositionChanged);
            // 
            // ProgressView
            // 
            this.ProgressView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgressView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ProgressView.Caption = "Caption";
            this.ProgressView.Location = new System.Drawing.Point(424, 20);
            this.ProgressView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ProgressView.Message = "Message";
            this.ProgressView.Name = "ProgressView";
            this.ProgressView.ProgressPercentage = 0;
            this.ProgressView.Size = new System.Drawing.Size(195, 105);
            this.ProgressView.TabIndex = 6;
            this.ProgressView.Visible = false;
            // 
            // m_Project_OpenFileDialog
            // 
            this.m_Project_OpenFileDialog.Filter = "All files|*.*";
            // 
            // SurveyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.InnerLayout);
            this.Name = "SurveyView";
            this.Size = new System.Drawing.Size(900, 522);
            this.InnerLayout.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.sidebarFooterPanel.ResumeLayout(false);
            this.sidebarFooterWorkView.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.panelSidebarBackground.ResumeLayout(false);
            this.m_RecentProjectsLayout_TableLayoutPanel.ResumeLayout(false);
            this.m_RecentProjectsLayout_TableLayoutPanel.PerformLayout();
            this.NetworksTreeView.ResumeLayout(false);
            this.m_NoNetworks_FlowLayoutPanel.ResumeLayout(false);
            this.m_NoNetworks_FlowLayoutPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panelFooterBackground.ResumeLayout(false);
            this.footerPanel.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.m_VisualizationType_ContextMenuStrip.ResumeLayout(false);
            this.footerPanelSurveySettings.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.m_CalibrationUnits_ContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationNumericUpDown)).EndInit();
            this.panelWorkSurveyBackground.ResumeLayout(false);
            this.SnapshotsWorkViewLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
