/*
 * Hosts the survey screen: a sidebar tree of networks, a work view that draws the floor plan and
 * heatmap, and footers for recent projects, calibration and survey controls. The control creates
 * one ProjectManagement, subscribes to its project, zone and snapshot change events, and hands the
 * same instance to SurveyWorkView so both read one current project. The ViewMode setter decides
 * which panels are visible for Empty, SurveySettings, Calibration and Work, and also sets the work
 * view's own mode. Projects reach the screen through CreateProject, or through OpenProject,
 * LoadSurveyFromFile and LoadSurveyFromData, which end in SetProject. CloseProject, SaveSurvey and
 * SaveSurveyAs handle unsaved changes and file paths.
 */
using NetSpot.CustomControls;
using NetSpot.Survey;
using NetSpot.Wlan;
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Versioning;
using NetSpot.Core.Activation;
using NetSpot.Core.Survey;
using NetSpot.Controls;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Visual;
using Timer = System.Windows.Forms.Timer;
using System.Net.NetworkInformation;

namespace NetSpot
{
  public partial class SurveyView : UserControl
  {
    #region Private Members

    /// <summary>
    /// Backing field for CanExport, false after construction; the setter raises CanExportChanged
    /// only when the value really changes.
    /// </summary>
    private bool m_CanExport;

    /// <summary>
    /// Grouping applied when the networks list is rebuilt; set to Ssid in the constructor, and a
    /// change through NetworksGroupingType rebuilds the list at once.
    /// </summary>
    private GroupingType m_GroupingType;
    /// <summary>
    /// Last mode given to the ViewMode setter; Activate reads it to decide whether the recent
    /// project buttons need refreshing.
    /// </summary>
    private Mode m_ViewMode;
    /// <summary>
    /// Created once in the constructor and shared with SurveyWorkView, so its current project, zone
    /// and snapshot are what both controls show.
    /// </summary>
    private ProjectManagement m_ProjectManagement;
    /// <summary>
    /// Backing field for HasSurvey; OpenProject reads it to decide whether the open project must be
    /// closed before another is loaded.
    /// </summary>
    private bool m_HasSurvey;

    private CustomSplitContainer splitContainer1;
    private ToggleButton m_StopResume_Button;
    private NetSpotTreeView NetworksTreeView;
    /// <summary>
    /// Public, and the target of the forwarded IsWorkViewBusyChanged and WorkModeChanged events, so
    /// it has to exist before anyone subscribes to those.
    /// </summary>
    public SurveyWorkView SurveyWorkView;
    private BorderedPanel footerPanel;
    private NetSpot.Visual.Controls.ImageBox m_Legend_ImageBox;
    private NetSpot.Controls.Button m_OpenProject_Button;
    private NetSpot.Controls.Button m_Undo_Button;
    private BorderedPanel footerPanelSurveySettings;
    private System.Windows.Forms.NumericUpDown CalibrationNumericUpDown;
    private NetSpot.Controls.Label CalibrationLabel;
    private TableLayoutPanel tableLayoutPanel1;
    private BorderedPanel sidebarFooterPanel;
    private BorderedPanel panelSidebarBackground;
    private TableLayoutPanel tableLayoutPanel2;
    private BorderedPanel panelFooterBackground;
    private BorderedPanel panelWorkSurveyBackground;
    private NetSpot.Survey.ProgressView ProgressView;
    private BorderedPanel sidebarFooterWorkView;
    private NetSpot.Controls.Button buttonViewSettings;
    private NetSpot.Controls.Button buttonSidebarSettings;
    private NetSpot.Controls.Label m_RecentProjects_Label;
    private NetSpot.Controls.Button buttonSurveySettingsContinue;
    private NetSpot.Controls.Button buttonSurveySettingsBack;
    private NetSpot.Controls.Label m_ClickToScan_Label;
    private NetSpot.Controls.Label m_NoNetworks_Label;
    private TableLayoutPanel InnerLayout;
    private NetSpot.Controls.Separator SurveySeparator;
    private TableLayoutPanel tableLayoutPanel3;
    private TableLayoutPanel tableLayoutPanel4;
    private TableLayoutPanel tableLayoutPanel5;
    private NetSpot.Controls.Button m_CreateProject_Button;
    private NetSpot.Controls.Button m_VisualizationType_Button;
    private ContextMenuStrip m_VisualizationType_ContextMenuStrip;
    private ZoneCreationPageControl ZoneCreationPage;
    private ContextMenuStrip ZoneListMenuStrip;
    private NetSpot.Controls.Button ZoneListButton;
    private TableLayoutPanel SnapshotsWorkViewLayout;
    private NetSpot.Controls.SnapshotListControl SurveySnapshotListControl;
    private OpenFileDialog m_Project_OpenFileDialog;
    private TableLayoutPanel m_RecentProjectsLayout_TableLayoutPanel;
    private NetSpot.Controls.Button m_OpenSampleProject_0_Button;
    private NetSpot.Controls.Button m_OpenSampleProject_1_Button;
    /// <summary>
    /// The ten recent project slots; AdjustOpenRecentProjectButtons fills them in index order from
    /// Settings.Default.RecentFiles.
    /// </summary>
    private NetSpot.Controls.Button m_OpenRecentProject_9_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_8_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_7_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_6_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_5_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_4_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_3_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_2_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_1_Button;
    private NetSpot.Controls.Button m_OpenRecentProject_0_Button;
    private ToolTip m_RecentProjects_ToolTip;
    private NetSpot.Controls.MenuItem m_Passive_MenuItem;
    private NetSpot.Controls.MenuItem m_Signal_MenuItem;
    private NetSpot.Controls.MenuItem m_Sir_MenuItem;
    private NetSpot.Controls.MenuItem m_AccessPointQuantity_MenuItem;
    private NetSpot.Controls.MenuItem m_BandCoverage_MenuItem;
    private NetSpot.Controls.MenuItem m_PhyModeCoverage_MenuItem;
    private NetSpot.Controls.MenuItem m_Active_MenuItem;
    private NetSpot.Controls.MenuItem m_DownloadSpeed_MenuItem;
    private NetSpot.Controls.MenuItem m_UploadSpeed_MenuItem;
    private NetSpot.Controls.MenuItem m_WirelessTransmitRate_MenuItem;
    private NetSpot.Controls.MenuItem m_Troubleshootings_MenuItem;
    private NetSpot.Controls.MenuItem m_LowSignal_MenuItem;
    private NetSpot.Controls.MenuItem m_OverlappingChannels_MenuItem;
    private NetSpot.Controls.MenuItem m_LowDownloadSpeed_MenuItem;
    private NetSpot.Controls.MenuItem m_LowUploadSpeed_MenuItem;
    private NetSpot.Controls.Button m_CalibrationUnits_Button;
    private ContextMenuStrip m_CalibrationUnits_ContextMenuStrip;
    private NetSpot.Controls.MenuItem m_Metets_MenuItem;
    private NetSpot.Controls.MenuItem m_Feet_MenuItem;
    private FlowLayoutPanel m_NoNetworks_FlowLayoutPanel;
    private NetSpot.Visual.Controls.ImageBox m_LeftLegendIcon_ImageBox;
    private NetSpot.Visual.Controls.ImageBox m_RightLegendIcon_ImageBox;

    #endregion Private Members

    #region Public Properties

    #endregion Public Properties

    #region Public Events

    public event EventHandler HasSurveyChanged;
    public event EventHandler CanExportChanged;
    /// <summary>
    /// Has no storage of its own: add and remove go straight to SurveyWorkView.IsBusyChanged, so
    /// handlers live on the work view and subscribing only works once InitializeComponent has
    /// created it.
    /// </summary>
    public event EventHandler IsWorkViewBusyChanged
    {
      add
      {
        SurveyWorkView.IsBusyChanged += value;
      }
      remove
      {
        SurveyWorkView.IsBusyChanged -= value;
      }
    }
    /// <summary>
    /// Forwards to SurveyWorkView.ModeChanged in the same way; the constructor also attaches this
    /// control's own SurveyWorkView_ModeChanged handler to that event.
    /// </summary>
    public event EventHandler WorkModeChanged
    {
      add
      {
        SurveyWorkView.ModeChanged += value;
      }
      remove
      {
        SurveyWorkView.ModeChanged -= value;
      }
    }

    #endregion Public Events

    #region Class Constructor

    public SurveyView()
    {
      m_CanExport = false;
      m_GroupingType = GroupingType.Ssid;

      // The ProjectManagement is created and its events are wired before InitializeComponent; it
      // can only be given to SurveyWorkView afterwards, because that field is null until the
      // designer code runs.
      m_ProjectManagement = new ProjectManagement();
      m_ProjectManagement.CurrentProjectChanging += this.ProjectManagement_CurrentProjectChanging;
      m_ProjectManagement.CurrentProjectChanged += this.ProjectManagement_CurrentProjectChanged;
      m_ProjectManagement.CurrentZoneChanging += this.ProjectManagement_CurrentZoneChanging;
      m_ProjectManagement.CurrentZoneChanged += this.ProjectManagement_CurrentZoneChanged;
      m_ProjectManagement.CurrentSnapshotChanged += this.ProjectManagement_CurrentSnapshotChanged;

      // ResizeRedraw repaints the whole control on every resize, and the other two flags paint
      // through an off-screen buffer inside WM_PAINT, which avoids flicker while resizing.
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

      InitializeComponent();

      // Must follow InitializeComponent, which is what creates SurveyWorkView.
      SurveyWorkView.ProjectManagement = m_ProjectManagement;
      SurveyWorkView.DataChangedNotification += this.DataChangedNotificationHandler;
      SurveyWorkView.CalibrationPointsChanged += this.calibrationPointsChangedHandler;
      SurveyWorkView.ProgressChanged += this.SurveyWorkView_ProgressChanged;
      SurveyWorkView.ModeChanged += this.SurveyWorkView_ModeChanged;
      SurveyWorkView.IsBusyChanged += this.SurveyWorkView_IsBusyChanged;
      SurveyWorkView.HighlightedBssidChanged += this.SurveyWorkView_HighlightedBssidChanged;

      // DPI scaling assumes the designer laid out at 96 DPI: at 144 DPI an 18-pixel row becomes
      // 144 * 18 / 96 = 27 pixels, and the indent of 16 becomes 24.
      // The screen's graphics: this.CreateGraphics() would make the window before the view has a
      // parent, and Mono never shows such a window once it has been hidden.
      using (var graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
      {
        this.NetworksTreeView.ItemHeight = (int)(graphics.DpiY * 18 / 96);
        this.NetworksTreeView.Indent = (int)(graphics.DpiY * 16 / 96);
        // Splitter minimums are scaled horizontally with DpiX from the designer values, and the
        // float result is truncated: a minimum of 150 at 120 DPI gives 120 * 150 / 96 = 187.5,
        // stored as 187.
        this.splitContainer1.Panel1MinSize = (int)(graphics.DpiX * this.splitContainer1.Panel1MinSize / 96);
        this.splitContainer1.Panel2MinSize = (int)(graphics.DpiX * this.splitContainer1.Panel2MinSize / 96);
      }

      AdjustLegendPictureBox();
      // Starts in Empty mode, which shows the recent projects list and hides the networks tree and
      // work footer; the setter also refreshes the recent project buttons from settings.
      this.ViewMode = Mode.Empty;

      this.ProgressView.Caption = Lang.SRV_SPIN_WORKING;
      this.ProgressView.Message = Lang.SRV_SPIN_REBUILDING_VISUALIZATION;
      this.buttonSurveySettingsBack.Text = Lang.SRV_BTN_BACK;
      this.buttonSurveySettingsContinue.Text = Lang.SRV_BTN_CONTINUE;
      this.m_NoNetworks_Label.Text = Lang.SRV_NO_NETWORKS;
      this.m_ClickToScan_Label.Text = Lang.SRV_STARTING_HINT;
      this.m_CreateProject_Button.Text = Lang.SRV_BTN_CREATE_NEW_PROJECT;
      this.m_OpenProject_Button.Text = Lang.SRV_BTN_OPEN_SAVED_PROJECT;
      this.m_RecentProjects_Label.Text = Lang.SRV_RECENT_PROJECTS;
      // The inner Format puts the product name into the localized description, and the outer one
      // appends the pattern, giving a filter of the form "description|*.netspw".
      this.m_Project_OpenFileDialog.Filter = String.Format("{0}|*.netspw", String.Format(Lang.GLOB_SURVEY_PROJECT_FILE_FILTER, Lang.GLOB_PRODUCT_NAME));
      this.m_OpenSampleProject_0_Button.Text = Lang.SRV_FIRST_SAMPLE_PROJECT_NAME;
      this.m_OpenSampleProject_1_Button.Text = Lang.SRV_SECOND_SAMPLE_PROJECT_NAME;
      // Starts with the meters text; entering Calibration mode replaces it according to
      // Settings.Default.ViewUnits.
      this.m_CalibrationUnits_Button.Text = Lang.GLOB_METERS;
      this.m_Metets_MenuItem.Text = Lang.GLOB_METERS;
      this.m_Feet_MenuItem.Text = Lang.GLOB_FEET;
      this.m_StopResume_Button.Text = Lang.SRV_BTN_RESUME;
      this.m_Undo_Button.Text = Lang.SRV_BTN_UNDO;
      this.m_VisualizationType_Button.Text = Lang.SRV_CMB_RSSI;
      this.m_Passive_MenuItem.Text = Lang.SRV_CMB_PASSIVE_VISUALIZATIONS;
      this.m_Signal_MenuItem.Text = Lang.SRV_CMB_RSSI;
      this.m_Sir_MenuItem.Text = Lang.SRV_CMB_SIR;
      this.m_AccessPointQuantity_MenuItem.Text = Lang.SRV_CMB_ACCESS_POINTS_QUANTITY;
      this.m_BandCoverage_MenuItem.Text = Lang.SRV_CMB_BAND_COVERAGE;
      this.m_PhyModeCoverage_MenuItem.Text = Lang.SRV_CMB_PHY_MODE_COVERAGE;

      this.m_Active_MenuItem.Text = Lang.SRV_CMB_ACTIVE_VISUALIZATIONS;
      this.m_DownloadSpeed_MenuItem.Text = Lang.SRV_CMB_DOWNLOAD_SPEED;
      this.m_UploadSpeed_MenuItem.Text = Lang.SRV_CMB_UPLOAD_SPEED;
      this.m_WirelessTransmitRate_MenuItem.Text = Lang.SRV_CMB_WIRELESS_TRANSMIT_RATE;

      this.m_Troubleshootings_MenuItem.Text = Lang.SRV_CMB_TROUBLESHOOTING_VISUALIZATIONS;
      this.m_LowSignal_MenuItem.Text = Lang.SRV_CMB_LOW_RSSI;
      this.m_OverlappingChannels_MenuItem.Text = Lang.SRV_CMB_OVERLAPPING_CHANNELS;
      this.m_LowDownloadSpeed_MenuItem.Text = Lang.SRV_CMB_LOW_DOWNLOAD_SPEED;
      this.m_LowUploadSpeed_MenuItem.Text = Lang.SRV_CMB_LOW_UPLOAD_SPEED;

      // Each sample button carries the SampleProject value it stands for, the enum that
      // LoadSurveyFromData checks and loads.
      this.m_OpenSampleProject_0_Button.Tag = SampleProject.HomeOfficeAndFamilySpace;
      this.m_OpenSampleProject_1_Button.Tag = SampleProject.SingleFamilyHouse;

      // Visualization items carry their VisualizationType in Tag; SetProject matches these Tags
      // against the saved visualization to pick the button text. The Passive, Active and
      // Troubleshootings header items get no Tag here, so SetProject's null check passes over
      // them.
      this.m_Signal_MenuItem.Tag = VisualizationType.Signal;
      this.m_Sir_MenuItem.Tag = VisualizationType.SignalToInterferenceRatio;
      this.m_AccessPointQuantity_MenuItem.Tag = VisualizationType.AccessPointCoverage;
      this.m_BandCoverage_MenuItem.Tag = VisualizationType.BandCoverage;
      this.m_PhyModeCoverage_MenuItem.Tag = VisualizationType.PhyModeCoverage;

      this.m_DownloadSpeed_MenuItem.Tag = VisualizationType.HttpsDownload;
      this.m_UploadSpeed_MenuItem.Tag = VisualizationType.HttpsUpload;
      this.m_WirelessTransmitRate_MenuItem.Tag = VisualizationType.WirelessTransmitRate;

      this.m_LowSignal_MenuItem.Tag = VisualizationType.LowSignal;
      this.m_OverlappingChannels_MenuItem.Tag = VisualizationType.OverlappingChannels;

      this.m_LowDownloadSpeed_MenuItem.Tag = VisualizationType.LowHttpsDownload;
      this.m_LowUploadSpeed_MenuItem.Tag = VisualizationType.LowHttpsUpload;
    }

    #endregion Class Constructor

    #region Private Members

    #region Protected Methods

    /// <summary>
    /// Handles Ctrl shortcuts after base.OnKeyDown has raised KeyDown: plus zooms in, minus zooms
    /// out and 0 fits the plan, each on either the main keyboard or the numeric keypad.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs args)
    {
      base.OnKeyDown(args);

      if (args.Control)
      {
        switch (args.KeyCode)
        {
          case Keys.Oemplus:
          case Keys.Add:
            SurveyWorkView.ZoomIn();
            break;

          case Keys.OemMinus:
          case Keys.Subtract:
            SurveyWorkView.ZoomOut();
            break;

          case Keys.D0:
          case Keys.NumPad0:
            SurveyWorkView.ZoomFit();
            break;

          case Keys.Z:
            // Undo is allowed only while the work view is scanning, so Ctrl+Z during calibration
            // does nothing.
            if (SurveyWorkView.Mode == SurveyWorkView.ViewMode.Scan)
            {
              SurveyWorkView.Undo();
            }
            break;
        }
      }
    }

    #endregion Protected Methods
    /// <summary>
    /// The null-conditional call makes raising safe when no one has subscribed.
    /// </summary>
    private void OnHasSurveyChanged(EventArgs e)
    {
      this.HasSurveyChanged?.Invoke(this, e);
    }
    private void OnCanExportChanged(EventArgs e)
    {
      this.CanExportChanged?.Invoke(this, e);
    }

    #endregion Private Members

    #region Public Members

    #region Public Properties

    /// <summary>
    /// The setter rebuilds the networks list from the current snapshot only when the grouping
    /// really changes, so setting the same value again costs nothing.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public GroupingType NetworksGroupingType
    {
      get { return this.m_GroupingType; }
      set
      {
        if (this.m_GroupingType != value)
        {
          this.m_GroupingType = value;
          this.UpdateListWithData(this.m_ProjectManagement.CurrentSnapshot, null);
        }
      }
    }

    /// <summary>
    /// No state of its own: reads and writes go to the scanner held by SurveyWorkView.
    /// </summary>
    [Browsable(false)]
    public WlanScanner WlanScanner
    {
      get
      {
        return this.SurveyWorkView.WlanScanner;
      }
      set
      {
        this.SurveyWorkView.WlanScanner = value;
      }
    }

    [Browsable(false)]
    public ProjectManagement ProjectManagement
    {
      get { return this.m_ProjectManagement; }
    }
    public bool HasSurvey
    {
      get { return this.m_HasSurvey; }
    }
    [Browsable(false)]
    public bool CanExport
    {
      get { return this.m_CanExport; }
      set
      {
        if (this.m_CanExport != value)
        {
          this.m_CanExport = value;
          this.OnCanExportChanged(EventArgs.Empty);
        }
      }
    }
    public bool IsWorkViewBusy
    {
      get { return this.SurveyWorkView.IsBusy; }
    }
    /// <summary>
    /// The setter has no equality check, so assigning the current mode applies all visibility again
    /// and resets SurveyWorkView.Mode where that mode sets it. Empty leaves the work view's mode
    /// untouched; SurveySettings and Calibration set it to Calibration, and Work sets it to Scan.
    /// </summary>
    [Browsable(false)]
    public Mode ViewMode
    {
      get { return this.m_ViewMode; }
      set
      {
        this.m_ViewMode = value;
        switch (this.m_ViewMode)
        {
          case Mode.Empty:
            this.AdjustOpenRecentProjectButtons();
            this.footerPanel.Hide();
            this.NetworksTreeView.Hide();
            this.m_RecentProjectsLayout_TableLayoutPanel.Show();
            this.SnapshotsWorkViewLayout.Hide();
            this.SurveySnapshotListControl.Enabled = false;
            this.ZoneCreationPage.Hide();
            this.footerPanelSurveySettings.Show();
            this.CalibrationLabel.Hide();
            this.CalibrationNumericUpDown.Hide();
            this.m_CalibrationUnits_Button.Hide();
            this.buttonSurveySettingsBack.Hide();
            this.buttonSurveySettingsContinue.Hide();
            this.sidebarFooterPanel.Show();
            this.sidebarFooterWorkView.Hide();
            break;
          case Mode.SurveySettings:
            this.AdjustOpenRecentProjectButtons();
            this.ZoneCreationPage.Show();
            // Reads ZoneCreationPage.Appearance, so callers must set Appearance before switching
            // mode; CreateProject sets ForProject first, which keeps Back hidden for a new
            // project.
            this.buttonSurveySettingsBack.Visible = (this.ZoneCreationPage.Appearance == ZoneCreationPageControl.AppearanceType.ForZone);
            this.footerPanel.Hide();
            this.NetworksTreeView.Hide();
            this.m_RecentProjectsLayout_TableLayoutPanel.Show();
            this.SnapshotsWorkViewLayout.Hide();
            this.SurveySnapshotListControl.Enabled = false;
            this.footerPanelSurveySettings.Show();
            this.CalibrationLabel.Hide();
            this.CalibrationNumericUpDown.Hide();
            this.m_CalibrationUnits_Button.Hide();
            this.buttonSurveySettingsContinue.Show();
            this.sidebarFooterPanel.Show();
            this.sidebarFooterWorkView.Hide();
            this.SurveyWorkView.Mode = SurveyWorkView.ViewMode.Calibration;
            break;
          case Mode.Calibration:
            // ViewUnits 0 selects the meters text; any other value selects feet.
            m_CalibrationUnits_Button.Text = (Settings.Default.ViewUnits == 0) ? Lang.GLOB_METERS : Lang.GLOB_FEET;
            this.footerPanel.Hide();
            this.NetworksTreeView.Hide();
            this.m_RecentProjectsLayout_TableLayoutPanel.Show();
            this.SnapshotsWorkViewLayout.Show();
            this.SurveySnapshotListControl.Enabled = false;
            this.ZoneCreationPage.Hide();
            this.CalibrationLabel.Show();
            this.CalibrationNumericUpDown.Show();
            this.m_CalibrationUnits_Button.Show();
            this.buttonSurveySettingsContinue.Show();
            this.footerPanelSurveySettings.Show();
            this.sidebarFooterPanel.Show();
            this.sidebarFooterWorkView.Hide();
            this.SurveyWorkView.Mode = SurveyWorkView.ViewMode.Calibration;
            this.buttonSurveySettingsBack.Show();
            break;
          case Mode.Work:
            this.footerPanel.Show();
            this.NetworksTreeView.Show();
            this.m_RecentProjectsLayout_TableLayoutPanel.Hide();
            this.SnapshotsWorkViewLayout.Show();
            this.SurveySnapshotListControl.Enabled = true;
            this.ZoneCreationPage.Hide();
            this.footerPanelSurveySettings.Hide();
            this.sidebarFooterPanel.Show();
            this.sidebarFooterWorkView.Show();
            // Scan is also the only work view mode in which OnKeyDown lets Ctrl+Z undo.
            this.SurveyWorkView.Mode = SurveyWorkView.ViewMode.Scan;
            this.buttonSurveySettingsBack.Hide();
            break;
        }
      }
    }

    /// <summary>
    /// Can differ from ViewMode: after a failed file load ViewMode is Empty while this reports
    /// Calibration.
    /// </summary>
    public SurveyWorkView.ViewMode WorkMode
    {
      get { return this.SurveyWorkView.Mode; }
    }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// On activation, refreshes the recent project buttons when they are on screen (Empty or
    /// SurveySettings) and rebuilds the networks list. Returns true for any activation; for
    /// deactivation it returns true only when the work view is not busy, so a deactivate call while
    /// it is busy yields false.
    /// </summary>
    public bool Activate(bool activate)
    {
      if (activate)
      {
        if ((this.m_ViewMode == Mode.Empty) || (this.m_ViewMode == Mode.SurveySettings))
        {
          this.AdjustOpenRecentProjectButtons();
        }

        this.UpdateListWithData(m_ProjectManagement.CurrentSnapshot, null);
      }

      return (activate || !SurveyWorkView.IsBusy);
    }

    /// <summary>
    /// Rebuilds the heatmap and overlay images so that changed settings show on the plan.
    /// </summary>
    public void PerformSettingsChanged()
    {
      this.SurveyWorkView.UpdateHeatmap();
      this.SurveyWorkView.UpdateOverlayImages();
    }

    /// <summary>
    /// When RecentFiles is null nothing changes and the buttons keep their previous state. Entry i
    /// goes to button i and only the first ten entries are used; a file that no longer exists hides
    /// its button but keeps its slot. With three entries and the second file deleted, buttons 0 and
    /// 2 show, and 1 and 3 to 9 are hidden. Visible buttons show the file name, keep the full path
    /// in Tag and show it as the tooltip.
    /// </summary>
    public void AdjustOpenRecentProjectButtons()
    {
      if (Settings.Default.RecentFiles != null)
      {
        NetSpot.Controls.Button[] buttons = new NetSpot.Controls.Button[]
        {
          this.m_OpenRecentProject_0_Button,
          this.m_OpenRecentProject_1_Button,
          this.m_OpenRecentProject_2_Button,
          this.m_OpenRecentProject_3_Button,
          this.m_OpenRecentProject_4_Button,
          this.m_OpenRecentProject_5_Button,
          this.m_OpenRecentProject_6_Button,
          this.m_OpenRecentProject_7_Button,
          this.m_OpenRecentProject_8_Button,
          this.m_OpenRecentProject_9_Button,
        };
        for (int i = 0; i < buttons.Length; i++)
        {
          var button = buttons[i];
          if (i < Settings.Default.RecentFiles.Count)
          {
            var filepath = Settings.Default.RecentFiles[i];
            if (File.Exists(filepath))
            {
              button.Visible = true;
              button.Text = Path.GetFileName(filepath);
              button.Tag = filepath;
              this.m_RecentProjects_ToolTip.SetToolTip(button, filepath);
            }
            else
            {
              button.Visible = false;
            }
          }
          else
          {
            button.Visible = false;
          }
        }
      }
    }

    /// <summary>
    /// Starts a fresh project: the zone page is reset and prepared for a project, and its zone name
    /// comes from GetRevisedName on the new project. Appearance is set before ViewMode because the
    /// SurveySettings case reads it.
    /// </summary>
    public void CreateProject()
    {
      this.m_ProjectManagement.CurrentProject = new Project();
      this.ZoneCreationPage.Reset();
      this.ZoneCreationPage.Appearance = ZoneCreationPageControl.AppearanceType.ForProject;
      this.ZoneCreationPage.ZoneName = this.m_ProjectManagement.CurrentProject.GetRevisedName(Lang.SRV_DEFAULT_ZONE_NAME);

      ViewMode = Mode.SurveySettings;
    }

    /// <summary>
    /// Returns false, leaving the project open, while the work view is busy. With unsaved changes
    /// and the feature check passing, the user is asked first: Yes saves and closes only if saving
    /// succeeds (a cancelled Save As dialog counts as failure), No closes without saving, and
    /// Cancel keeps the project. If the feature check fails, no question is asked and the project
    /// is closed.
    /// </summary>
    public bool CloseProject()
    {
      bool result = true;

      if (this.SurveyWorkView.IsBusy)
      {
        result = false;
      }
      else if (this.m_ProjectManagement.CurrentProject != null && this.m_ProjectManagement.CurrentProject.HasChanges && Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
      {
        DialogResult answer = MsgBox.Show(
          this.ParentForm,
          MsgBox.IconType.Question,
          Lang.SRV_MB_CAPT_PROJECT_HAS_CHANGES,
          Lang.SRV_MB_PROJECT_HAS_CHANGES,
          MsgBox.Buttons.YesNoCancel);
        if (answer != DialogResult.Cancel)
        {
          if (answer == DialogResult.Yes)
          {
            result = SaveSurvey();
          }
        }
        else
        {
          result = false;
        }
      }
      if (result)
      {
        this.m_ProjectManagement.CurrentProject = null;
      }

      return result;
    }

    /// <summary>
    /// FileName is read before the result is checked, but it is used only after OK. A loaded survey
    /// must close first, and a false answer from CloseProject stops the open.
    /// </summary>
    public void OpenProject()
    {
      DialogResult Result = this.m_Project_OpenFileDialog.ShowDialog();
      String FileName = this.m_Project_OpenFileDialog.FileName;

      if (Result == DialogResult.OK)
      {
        if ((!this.m_HasSurvey) || (this.CloseProject()))
        {
          this.LoadSurveyFromFile(FileName);
          // LoadSurveyFromFile is async void and returns at its first await, so this line runs as
          // soon as loading has started, before the file's content is known to be supported.
          ProjectManagement.AddRecentProjectFile(FileName);
        }
      }
    }

    /// <summary>
    /// Being async void, callers cannot await it or catch its exceptions. The wait dialog covers
    /// the asynchronous open. A null project shows an error and returns to Empty mode with the work
    /// view set to Calibration; otherwise SetProject shows it.
    /// </summary>
    public async void LoadSurveyFromFile(string filepath)
    {
      WaitForm.InvokeDialog(this.ParentForm, Lang.SRV_SPIN_WAIT, Lang.SRV_SPIN_PROJECT_LOADING);
      Project project = await ProjectManagement.OpenProjectAsync(filepath);
      WaitForm.HideDialog();
      if (project == null)
      {
        MsgBox.Show(
          this.ParentForm,
          MsgBox.IconType.Error,
          Lang.SRV_MB_CAPT_FILE_NOT_SUPPORTED,
          Lang.SRV_MB_FILE_NOT_SUPPORTED,
          MsgBox.Buttons.Ok);
        this.ViewMode = Mode.Empty;
        this.SurveyWorkView.Mode = SurveyWorkView.ViewMode.Calibration;
      }
      else
      {
        this.SetProject(project);
      }
    }

    /// <summary>
    /// The enum value is checked before any dialog appears, so an undefined value throws at once.
    /// Failure handling matches LoadSurveyFromFile, except that the work view's mode is left as it
    /// was.
    /// </summary>
    public async void LoadSurveyFromData(SampleProject type)
    {
      if (!Enum.IsDefined(typeof(SampleProject), type))
      {
        throw new InvalidEnumArgumentException("type", (int)type, typeof(SampleProject));
      }

      WaitForm.InvokeDialog(this.ParentForm, Lang.SRV_SPIN_WAIT, Lang.SRV_SPIN_PROJECT_LOADING);
      Project project = await ProjectManagement.OpenSampleProjectAsync(type);
      WaitForm.HideDialog();
      if (project == null)
      {
        MsgBox.Show(
          this.ParentForm,
          MsgBox.IconType.Error,
          Lang.SRV_MB_CAPT_FILE_NOT_SUPPORTED,
          Lang.SRV_MB_FILE_NOT_SUPPORTED,
          MsgBox.Buttons.Ok);
        this.ViewMode = Mode.Empty;
      }
      else
      {
        this.SetProject(project);
      }
    }

    /// <summary>
    /// Returns true without saving when there is no project or the feature check fails. A project
    /// with no file path, or one marked legacy, goes through SaveSurveyAs; otherwise it is saved in
    /// place, and only on success is HasChanges cleared and the path put in the recent list.
    /// </summary>
    public bool SaveSurvey()
    {
      bool result = true;

      if (m_ProjectManagement.CurrentProject != null && Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
      {
        if ((this.m_ProjectManagement.CurrentProject.FilePath == null) || (this.m_ProjectManagement.CurrentProject.IsLegacy))
        {
          result = this.SaveSurveyAs();
        }
        else
        {
          result = ProjectManagement.SaveProject(this.m_ProjectManagement.CurrentProject);
          if (result)
          {
            this.m_ProjectManagement.CurrentProject.HasChanges = false;
            ProjectManagement.AddRecentProjectFile(this.m_ProjectManagement.CurrentProject.FilePath);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// The dialog opens in the project's folder with its current file name, or offers the project
    /// name for a never-saved project. Cancelling returns false. FilePath, HasChanges and the
    /// recent list are updated only after SaveProject reports success, so a failed save leaves the
    /// old path.
    /// </summary>
    public bool SaveSurveyAs()
    {
      bool result = true;

      if (this.m_ProjectManagement.CurrentProject != null && Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
      {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Filter = String.Format("{0}|*.netspw", String.Format(Lang.GLOB_SURVEY_PROJECT_FILE_FILTER, Lang.GLOB_PRODUCT_NAME));
        dialog.DefaultExt = "netspw";
        if (m_ProjectManagement.CurrentProject.FilePath != null)
        {
          dialog.InitialDirectory = Path.GetDirectoryName(this.m_ProjectManagement.CurrentProject.FilePath);
          dialog.FileName = Path.GetFileName(this.m_ProjectManagement.CurrentProject.FilePath);
        }
        else
        {
          dialog.FileName = this.m_ProjectManagement.CurrentProject.Name;
        }

        if (dialog.ShowDialog() == DialogResult.OK)
        {
          result = ProjectManagement.SaveProject(this.m_ProjectManagement.CurrentProject, dialog.FileName);
          if (result)
          {
            this.m_ProjectManagement.CurrentProject.FilePath = dialog.FileName;
            this.m_ProjectManagement.CurrentProject.HasChanges = false;
            ProjectManagement.AddRecentProjectFile(dialog.FileName);
          }
        }
        else
        {
          result = false;
        }
      }

      return result;
    }

    #endregion Public Methods

    #endregion Public Members

    /// <summary>
    /// Indexes zone 0 and snapshot 0 directly, so the project must have at least one zone and that
    /// zone at least one snapshot. Project, zone and snapshot are assigned in that order, each from
    /// the one before.
    /// </summary>
    private void SetProject(Project project)
    {
      this.m_ProjectManagement.CurrentProject = project;
      this.m_ProjectManagement.CurrentZone = this.m_ProjectManagement.CurrentProject[0];
      this.m_ProjectManagement.CurrentSnapshot = this.m_ProjectManagement.CurrentZone[0];
      this.AdjustZoneListControls();
      this.AdjustSnapshotListControls();

      VisualizationType currentVisType = (VisualizationType)Settings.Default.Visualization;
      // A saved visualization that is not resolved for this feature falls back to Signal and is
      // written back to settings; sample projects skip the check and keep any saved visualization.
      if ((!this.m_ProjectManagement.CurrentProject.IsSampleProject) && (!Program.Base.Activator.IsFeatureResolved(AppFeature.SurveyVisualizationsSwitchingPossibility, currentVisType)))
      {
        currentVisType = VisualizationType.Signal;
        Settings.Default.Visualization = (int)currentVisType;
        Settings.Default.Save();
      }

      // Copies the text of the item whose Tag matches the chosen visualization; if none matches,
      // the button keeps its previous text.
      foreach (NetSpot.Controls.MenuItem item in this.m_VisualizationType_ContextMenuStrip.Items)
      {
        if ((item.Tag != null) && ((VisualizationType)item.Tag == currentVisType))
        {
          this.m_VisualizationType_Button.Text = item.Text;
        }
      }
      // With the project in place, the legend, networks tree, heatmap and overlays are refreshed,
      // and the plan is zoomed to fit.
      AdjustLegendPictureBox();
      this.NetworksTreeView.Invalidate();
      this.SurveyWorkView.UpdateHeatmap();
      this.SurveyWorkView.UpdateOverlayImages();
      this.SurveyWorkView.ZoomFit();
    }
  }
}
