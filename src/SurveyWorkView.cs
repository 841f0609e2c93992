/*
 * Hosts an interactive WinForms map view for a Wi-Fi survey. It draws the survey map with overlay
 * and heat-map images and converts between screen and map coordinates through an exponential zoom
 * power and a view origin. Mouse input becomes scan points, calibration points, marker drags and
 * info balloons. A click on empty map in Scan mode creates a pending vertex and starts a scan
 * thread that repeats WLAN scans, may add active HTTP measurements, and stores the result in
 * SurveyData. Overlays and heat maps render on pool tasks behind locks, while OnPaint only draws
 * the latest images.
 */
namespace NetSpot
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Drawing.Imaging;
  using System.Linq;
  using System.Net;
  using System.Text;
  using System.Threading;
  using System.Threading.Tasks;
  using System.Windows.Forms;

  using NativeWifi;

  using NetSpot.Core.Activation;
  using NetSpot.Core.Diagnostics;
  using NetSpot.Core.Survey;
  using NetSpot.Localization;
  using NetSpot.Survey;
  using NetSpot.Survey.Active;
  using NetSpot.Survey.II;
  using NetSpot.Wlan;

  using NetSpotWiFi;

  /// <summary>
  /// The Survey Work View control.
  /// </summary>
  public class SurveyWorkView : UserControl
  {
    /// <summary>
    /// Control size at the previous OnSizeChanged; the difference to the new size is halved and fed
    /// to UpdateViewOrigin so the view stays centred while resizing.
    /// </summary>
    private Size m_ControlSize = Size.Empty;
    /// <summary>
    /// Map-space point shown at the control's top-left corner; ToScreenCoords subtracts it before
    /// scaling. It goes negative when a map smaller than the client area is centred.
    /// </summary>
    private Point m_ViewOrigin = Point.Empty;
    /// <summary>
    /// Zoom is exponential: factor = m_ZoomBase ^ m_ZoomPower, so each whole power step scales by
    /// 1.25; power 2 gives 1.5625 and power -1 gives 0.8.
    /// </summary>
    private double m_ZoomBase = 1.25;
    /// <summary>
    /// Current zoom exponent; it starts at 0 (factor 1) and only ZoomTo changes it, clamped between
    /// GetPrefferedMinZoomPower and GetPrefferedMaxZoomPower.
    /// </summary>
    private double m_ZoomPower;
    /// <summary>
    /// Map size in logical pixels, copied from SurveyData.MapSize; zoom limits, view clamping and
    /// point clamping all derive from it, and it is Empty while there is no survey data.
    /// </summary>
    private Size m_CanvasSize = Size.Empty;
    /// <summary>
    /// Working map positions of the dragged access point, scan point and calibration point:
    /// DragLoad seeds them, DragContinue and DragEnd move them, DragSave writes them back and
    /// resets them, and OnPaint draws the ghost marker at them.
    /// </summary>
    private Point m_AccessPointOrigin = Point.Empty;
    private Point m_ScanPointOrigin = Point.Empty;
    private Point m_CalibrationPointOrigin;

    /// <summary>
    /// Kind of object the current drag moves; None means no drag is in progress, and DragBegin only
    /// starts a new drag while it is None.
    /// </summary>
    private DragTargetType m_DragTargetType = DragTargetType.None;
    /// <summary>
    /// Drag payload matching m_DragTargetType: a BSSID string for AccessPoint, a Vertex for
    /// ScanPoint, a boxed index 0 or 1 for CalibrationPoint, and null for View.
    /// </summary>
    private object m_DragTarget = null;
    /// <summary>
    /// Target position when the drag began; each move adds the whole mouse offset since the press
    /// to this fixed start, so rounding errors do not accumulate over many moves.
    /// </summary>
    private Point m_DragTargetPosition = Point.Empty;
    /// <summary>
    /// Screen location of the press that started the drag; offsets are measured from it.
    /// </summary>
    private Point m_DragMousePosition = Point.Empty;
    /// <summary>
    /// Becomes true on the first mouse move of a drag; DragEnd hands it to OnMouseUp, which treats
    /// a press and release without movement as a click.
    /// </summary>
    private bool m_IsDragged = false;
    /// <summary>
    /// Map position under the cursor, refreshed on each non-drag mouse move and set to null when
    /// the cursor leaves the control.
    /// </summary>
    private Point? m_HoveredMapPosition = Point.Empty;
    private ViewMode m_Mode = ViewMode.Scan;
    private ProjectManagement m_ProjectManagement = null;
    private SurveyData m_SurveyData = null;
    /// <summary>
    /// Result of the last completed scan; it is reset to null whenever data changes, a scan starts
    /// or is cancelled, or Undo runs, so listeners only see a fresh result.
    /// </summary>
    private WlanScanResult m_LastWlanScanResult = null;

    /// <summary>
    /// Failed scans tolerated within one scan round before the retry/cancel box is shown;
    /// successful scans do not reset the failure count.
    /// </summary>
    private const int MAX_ERROR_COUNT = 3;
    private WlanScanner m_WlanScanner = null;
    /// <summary>
    /// Thread running ScanFunction; Undo interrupts it to abort a scan.
    /// </summary>
    private Thread m_Scanner = null;
    /// <summary>
    /// True only while ScanFunction runs; it is written on the scan thread and read on the UI
    /// thread to refuse a second scan and to keep the view in Scan mode.
    /// </summary>
    private bool m_IsBusy = false;
    /// <summary>
    /// Successful scans in the current round; UpdateScanMarkerImage turns it into the progress arc.
    /// </summary>
    private int m_SuccessScanCount = 0;

    /// <summary>
    /// Pending scan point: set by a click, drawn with the animated marker, consumed by
    /// SetScanResult. Setting it to null cancels the scan, since ScanFunction checks it before each
    /// scan.
    /// </summary>
    private Vertex m_ScanVertex;
    /// <summary>
    /// Rendered heat map sized to the map; null means not rendered yet or failed, which OnPaint
    /// shows as a grey veil.
    /// </summary>
    private Image m_VisualizationImage = null;
    /// <summary>
    /// Overlay rendered at the zoomed screen size of the whole map; UpdateOverays replaces it and
    /// disposes the old one on the UI thread.
    /// </summary>
    private Image m_OverlayImage = null;
    /// <summary>
    /// Token source of the newest overlay request; it is cancelled before the next request starts
    /// so queued, stale renders are skipped.
    /// </summary>
    private CancellationTokenSource m_LastOverlayTaskCancellationTokenSource;
    /// <summary>
    /// Serializes overlay renders so only one runs at a time.
    /// </summary>
    private readonly object m_OverlaysSyncRoot = new object();
    private readonly object m_ThreadSyncRoot = new object();

    // fields of heatmap render process
    private readonly object _surveyDataLocker = new object();
    /// <summary>
    /// True while a heat-map render holds m_HeatmapSyncRoot; the cancel flag below is read by
    /// Painter_RenderProgressChanged and handed back to the painter.
    /// </summary>
    private volatile bool m_IsHeatmapRendering = false;
    private volatile bool m_IsHeatmapRenderingCancelled = false;
    /// <summary>
    /// Held for the whole of one heat-map render.
    /// </summary>
    private readonly object m_HeatmapSyncRoot = new object();
    /// <summary>
    /// Second lock taken by at most one render request waiting behind the running one; further
    /// requests give up instead of queuing.
    /// </summary>
    private volatile object m_WaitHeatmapSyncRoot = new object();

    // fields of blinking scan point marker
    private Image ScanMarkerImage = null;

    /// <summary>
    /// UI timer with a 20 ms interval (about 50 ticks per second) that advances the scan marker
    /// animation; StartScan starts it and the scan end paths stop it.
    /// </summary>
    private System.Windows.Forms.Timer ScanMarkerTimer = null;
    /// <summary>
    /// When true the marker shows a rotating spinner (active HTTP measurements) instead of the
    /// scan-count progress arc.
    /// </summary>
    private bool IsActiveScanMarkerStyle;
    /// <summary>
    /// Animation phases in the range 0 to 1: blink steps 0.04 per tick (25 ticks, about 0.5 s per
    /// pulse), spinner 0.02 per tick (about 1 s per turn), and bar progress eases toward 1 within
    /// the current scan.
    /// </summary>
    private float ScanMarkerBlinkProgress;
    private float ScanMarkerBarProgress;
    private float ScanMarkerSpinnerProgress;

    // highlighted via Network list
    private string m_HighlightedBssid = null;

    /// <summary>
    /// Grid built by InitInfoPopup; rows with index 0 are painted as a centred title by
    /// InfoGrid_CellPainting.
    /// </summary>
    private DataGridView m_InfoGrid;

    /// <summary>
    /// Changes heat map calibration points.
    /// </summary>
    /// <param name="aCalibrationPoints"> The new calibration points.</param>
    public delegate void CalibrationPointsChangedDelegate(Point?[] aCalibrationPoints);

    /// <summary>
    /// Notifies that survey data has been changed.
    /// </summary>
    public delegate void DataChangedDelegate();

    /// <summary>
    /// Mouse means the user pressed the left button; Cmd means a drag started from the scan point
    /// balloon's relocate command. DragHitTest uses the cause to pick targets.
    /// </summary>
    private enum DragCauseType
    {
      Mouse,
      Cmd
    }
    /// <summary>
    /// What a drag moves; DragLoad, DragSave, DragContinue, DragEnd and OnPaint each branch on it.
    /// </summary>
    private enum DragTargetType
    {
      None,
      View,
      AccessPoint,
      ScanPoint,
      CalibrationPoint
    }

    /// <summary>
    /// The work modes of the view.
    /// </summary>
    public enum ViewMode
    {
      /// <summary>
      /// Placing scan points and scanning.
      /// </summary>
      Scan,

      /// <summary>
      /// Showing the heat map.
      /// </summary>
      Visualization,

      /// <summary>
      /// Placing the calibration line.
      /// </summary>
      Calibration
    }

    /// <summary>
    /// The scan point marker setting (Settings.ScanPointMarkerType).
    /// </summary>
    public enum MarkerType
    {
      /// <summary>
      /// Values mirror ScanPointMarkerStyle so the stored setting can be cast to either enum.
      /// </summary>
      WithoutMerkers = ScanPointMarkerStyle.None,
      SimpleMarkers = ScanPointMarkerStyle.Simple,
      DetailedMarkers = ScanPointMarkerStyle.Detailed
    }

      /// <summary>
      /// Initializes a new instance of the <see cref="SurveyWorkView"/> class.
      /// </summary>
      public SurveyWorkView()
      {
          // Creates the component container and the balloon before the info grid is configured.
          this.InitializeComponent();
          this.InitInfoPopup();

          // Double buffering avoids flicker, since every paint redraws the tiled background, map
          // and overlays; ResizeRedraw repaints the whole control on resize.
          this.DoubleBuffered = true;
          this.ResizeRedraw = true;

          this.m_SurveyData = null;

          // The marker timer is created here but left stopped; StartScan starts it when a scan
          // begins.
          this.ScanMarkerTimer = new System.Windows.Forms.Timer();
          this.ScanMarkerTimer.Interval = 20;
          this.ScanMarkerTimer.Tick += this.ScanMarkerTimer_Tick;
      }

      /// <summary>
      /// Occurs when <see cref="Mode"/> property value was changed.
      /// </summary>
      public event EventHandler ModeChanged;

      /// <summary>
      /// Gets or sets active control mode.
      /// </summary>
      [Browsable(false)]
      [DefaultValue(ViewMode.Scan)]
      public ViewMode Mode
      {
          get { return this.m_Mode; }

          set
          {
              // Setting the current mode again is not ignored: ModeChanged is always raised, and
              // for Visualization the heat map is also rendered again, with ModeChanged raised
              // before and after starting that render.
              if (this.m_Mode == value)
              {
                  if (value == ViewMode.Visualization)
                  {
                      this.OnModeChanged(EventArgs.Empty);
                      this.UpdateHeatmap();
                  }

                  this.OnModeChanged(EventArgs.Empty);

                  return;
              }

              // Leaving Scan mode while a scan is running is refused silently: the mode stays Scan
              // and no event is raised. From any other mode the change is always applied.
              if ((this.m_Mode != ViewMode.Scan) || !this.m_IsBusy)
              {
                  this.m_Mode = value;

                  // Entering Visualization queues a fresh heat-map render; the view shows a grey
                  // veil until it arrives.
                  if (this.m_Mode == ViewMode.Visualization)
                  {
                      this.UpdateHeatmap();
                  }

                  if (this.m_Mode == ViewMode.Scan)
                  {
                      // Going back to Scan asks a running heat-map render to stop; the painter
                      // sees the flag through the next RenderProgressChanged callback.
                      if (this.m_IsHeatmapRendering)
                      {
                          this.m_IsHeatmapRenderingCancelled = true;
                      }
                  }

                  this.OnModeChanged(EventArgs.Empty);

                  // Scan and Visualization use different overlays, so the overlay is rebuilt after
                  // every mode change.
                  this.UpdateOverlayImages();
              }
          }
      }

      private void OnModeChanged(EventArgs args)
      {
        ModeChanged?.Invoke(this, args);
      }

      /// <summary>
      /// Occurs when survey data has been changed.
      /// </summary>
      public event DataChangedDelegate DataChangedNotification;

      /// <summary>
      /// Gets a value of the project management object.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public ProjectManagement ProjectManagement
      {
          get { return this.m_ProjectManagement; }

          set
          {
              // Moves the snapshot-change subscription from the old instance to the new one so
              // only the current project management object notifies this view.
              if (this.m_ProjectManagement != value)
              {
                  if (this.m_ProjectManagement != null)
                  {
                      this.m_ProjectManagement.CurrentSnapshotChanged -= this.ProjectManagement_CurrentSnapshotChanged;
                  }

                  this.m_ProjectManagement = value;

                  if (this.m_ProjectManagement != null)
                  {
                      this.m_ProjectManagement.CurrentSnapshotChanged += this.ProjectManagement_CurrentSnapshotChanged;
                  }
              }
          }
      }

      /// <summary>
      /// Gets or sets a survey data.
      /// </summary>
      [Browsable(false)]
      [DefaultValue(null)]
      public SurveyData SurveyData
      {
          get { return this.m_SurveyData; }

          set
          {
              // Only a different instance resets the view; assigning the same object again keeps
              // images, calibration points and zoom.
              if (this.m_SurveyData != value)
              {
          lock (_surveyDataLocker)
          {

            // Overlay and heat map belong to the old map and are disposed; no new heat map is
            // queued here, only the overlay.
            if (this.m_OverlayImage != null)
            {
              this.m_OverlayImage.Dispose();
              this.m_OverlayImage = null;
            }

            if (this.m_VisualizationImage != null)
            {
              this.m_VisualizationImage.Dispose();
              this.m_VisualizationImage = null;
            }

            // Calibration points are in the old map's coordinates, so both are cleared and
            // subscribers get the empty pair.
            this.m_CalibrationPoints[0] = this.m_CalibrationPoints[1] = null;
            this.CalibrationPointsChanged?.Invoke(this.m_CalibrationPoints);

            this.m_SurveyData = value;
            // Canvas size is set before ZoomFit because zoom limits and centring are computed from
            // it; with null data it becomes Empty and no zoom or overlay work is done.
            this.m_CanvasSize = (this.m_SurveyData == null) ? Size.Empty : this.m_SurveyData.MapSize;

            if (this.m_SurveyData != null)
            {
              // Fits the new map first so the overlay is rendered at the resulting zoom.
              this.ZoomFit();
              this.UpdateOverlayImages();
            }

            this.m_LastWlanScanResult = null;
            DataChangedNotification?.Invoke();
          }
        }
      }
    }
      /// <summary>
      /// The two calibration points in map coordinates; index 0 is placed first, null means not
      /// placed, and a third click is ignored until one is cleared.
      /// </summary>
      private Point?[] m_CalibrationPoints = new Point?[2];

    /// <summary>
    /// Gets last scan result.
    /// </summary>
    [Browsable(false)]
    public WlanScanResult LastWlanScanResult
    {
      get { return this.m_LastWlanScanResult; }
    }

      /// <summary>
      /// Cancels the running scan or removes the last scan point.
      /// </summary>
      public void Undo()
      {
          // During a scan, Thread.Interrupt raises ThreadInterruptedException on the scan thread
          // at its next blocking wait, such as its Thread.Sleep, and ScanFunction catches it;
          // clearing the vertex also makes the scan loop stop and SetScanResult skip.
          if (this.m_IsBusy)
          {
              this.m_Scanner.Interrupt();
              this.m_ScanVertex = null;
          }
          else
          {
              // With no scan running, null is passed to SurveyData.RemovePoint.
              this.m_SurveyData.RemovePoint(null);
          }

          this.UpdateOverlayImages();

          this.m_LastWlanScanResult = null;
          DataChangedNotification?.Invoke();
      }

      /// <summary>
      /// Sets the map scale from the real length of the calibration line.
      /// </summary>
      /// <param name="real">Distance between dots, in meters.</param>
      /// <returns>Whether or not the scale was set.</returns>
      public bool SetCalibrationLineRealLength(double real)
      {
          // Requires survey data and both calibration points; otherwise the scale is left
          // unchanged and false is returned.
          if (this.m_SurveyData == null || !this.m_CalibrationPoints[0].HasValue || !this.m_CalibrationPoints[1].HasValue)
          {
              return false;
          }

          // Pixels per meter is the straight pixel distance divided by the real length: points
          // (0,0) and (300,400) are 500 px apart, so 10 m gives 50. A real length of 0 gives
          // infinity, not an exception, since this is double division.
          var pFirst = this.m_CalibrationPoints[0].Value;
          var pSecond = this.m_CalibrationPoints[1].Value;

          // Set the number of pixels per meter
          this.m_SurveyData.PixelsPerMeter = (float)(Math.Sqrt(Math.Pow(pFirst.X - pSecond.X, 2) + Math.Pow(pFirst.Y - pSecond.Y, 2)) / real);
          return true;
      }

      private void ProjectManagement_CurrentSnapshotChanged(object sender, System.EventArgs args)
      {
      }

    /// <summary>
    /// Occurs when the <see cref="IsBusy"/> property has been changed.
    /// </summary>
    public event EventHandler IsBusyChanged;

    /// <summary>
    /// Gets or sets WLAN scanner object.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WlanScanner WlanScanner
    {
        get { return m_WlanScanner; }
        set { m_WlanScanner = value; }
    }

    /// <summary>
    /// Gets a value indicating what is wireless scanner busy.
    /// </summary>
    [Browsable(false)]
    public bool IsBusy
    {
      get { return m_IsBusy; }
    }

      private void StartScan()
      {
          // Loops until a scanner exists: Retry asks the main form to create one and checks again,
          // while Cancel drops the pending vertex and clears the last result.
          while (this.m_WlanScanner == null)
          {
              if (this.ShowScanFailedMsgBox())
              {
                  ((NetSpotMainForm)this.ParentForm).InitializeWlanScanner();
              }
              else
              {
                  this.m_ScanVertex = null;
                  this.m_LastWlanScanResult = null;
                  DataChangedNotification?.Invoke();
                  break;
              }
          }

          // A scan starts only with a scanner and no scan running; the marker is reset and drawn
          // once before the timer and the scan thread start.
          if ((this.m_WlanScanner != null) && !this.m_IsBusy)
          {
              this.ScanMarkerBlinkProgress = 0f;
              this.ScanMarkerSpinnerProgress = 0f;
              this.UpdateScanMarkerImage();
              this.ScanMarkerTimer.Start();
              this.m_Scanner = new Thread(this.ScanFunction);
              this.m_Scanner.Start();

              this.m_LastWlanScanResult = null;
              DataChangedNotification?.Invoke();
          }
      }

      /// <summary>
      /// Runs on the scan thread, so IsBusyChanged and DataChangedNotification are raised off the
      /// UI thread here.
      /// </summary>
      private void ScanFunction()
      {
          try
          {
              this.m_IsBusy = true;
              this.OnIsBusyChanged(EventArgs.Empty);

              WlanScanResult wsResult;
              bool suitableScanCompleted;
              // The outer loop repeats the whole round, passive scans included, when an active
              // measurement fails and the user chooses Retry.
              do
              {
                  suitableScanCompleted = true;
                  this.m_SuccessScanCount = 0;
                  this.ScanMarkerBarProgress = 0f;
                  this.IsActiveScanMarkerStyle = false;
                  int errorCount = 0;
                  var networks = new List<WlanNetworkData>();
                  // Collects SurveyScanCount successful scans, appending every scan's networks to
                  // one list for a single WlanScanResult; with a count of 3 the loop runs until
                  // three non-null results, and failures do not count.
                  while (this.m_SuccessScanCount < Properties.Settings.Default.SurveyScanCount)
                  {
                      // A null vertex means the scan was cancelled elsewhere, for example by Undo;
                      // the partial list is still turned into a result below, which SetScanResult
                      // then ignores.
                      if (this.m_ScanVertex == null)
                      {
                          break;
                      }

                      // After three failures in the round the user decides: Retry restarts the
                      // round from zero, and Cancel stops the animation, drops the vertex and
                      // returns; a disposed control returns at once.
                      if (errorCount >= MAX_ERROR_COUNT)
                      {
                          if (this.IsDisposed)
                          {
                              return;
                          }

                          if (this.ShowScanFailedMsgBox()) // Try scan again.
                          {
                              errorCount = 0;
                              this.m_SuccessScanCount = 0;
                              this.ScanMarkerBarProgress = 0f;
                              networks = new List<WlanNetworkData>();
                          }
                          else // Cancel scan.
                          {
                              this.ScanMarkerTimer.Stop();
                              this.m_ScanVertex = null;
                              this.Invalidate();
                              this.m_LastWlanScanResult = null;
                              this.DataChangedNotification?.Invoke();
                              return;
                          }
                      }

                      // Try to Scan
                      List<WlanNetworkData> scanResult;
                      // A thrown scan error is logged and counted exactly like a null result.
                      try
                      {
                          scanResult = m_WlanScanner.Scan();
                      }
                      catch (Exception ex)
                      {
                          scanResult = null;
                          Program.Debugger.Log(ImportanceType.Warning, ex, "Scan error.");
                      }

                      if (scanResult == null)
                      {
                          errorCount++;
                      }
                      else
                      {
                          networks.AddRange(scanResult);
                          this.m_SuccessScanCount++;
                          // Resets the easing bar so the arc restarts its creep toward the next
                          // whole scan; with 4 scans, 2 done and the bar at 0.5, the arc covers (2
                          // + 0.5) / 4 = 0.625 of the circle, 225 degrees.
                          this.ScanMarkerBarProgress = 0f;
                      }

                      // Pause between scans; it is also the usual point where an Undo interrupt
                      // lands.
                      Thread.Sleep(250);
                  }

                  wsResult = new WlanScanResult(networks);
                  // Active measurements run only when the survey lists active scan profiles and
                  // the activator resolves the feature; the marker switches to the spinner while
                  // they run.
                  if (this.m_SurveyData.ActiveScanProfiles.Count != 0 && Program.Base.Activator.IsFeatureResolved(AppFeature.SurveyActiveScanPossibility, new object[0]))
                  {
                      this.IsActiveScanMarkerStyle = true;
                      try
                      {
                          this.ActiveScan(wsResult);
                      }
                      catch (WebException ex)
                      {
                          // A WebException from a measurement shows its type and message; Retry
                          // repeats the whole round and Cancel abandons the scan.
                          if (this.ShowScanFailedMsgBox(ex.GetType().Name, ex.Message))
                          {
                              suitableScanCompleted = false;
                          }
                          else
                          {
                              this.ScanMarkerTimer.Stop();
                              this.m_ScanVertex = null;
                              this.Invalidate();
                              this.m_LastWlanScanResult = null;
                              this.DataChangedNotification?.Invoke();
                              return;
                          }
                      }
                      catch (RedirectException ex2)
                      {
                          // A redirect whose absolute http or https URI is known is passed to
                          // Process.Start, then the same Retry/Cancel choice is offered.
                          var portalUri = ex2.ResponseUri;
                          if (portalUri != null && portalUri.IsAbsoluteUri
                              && (portalUri.Scheme == Uri.UriSchemeHttp || portalUri.Scheme == Uri.UriSchemeHttps))
                          {
                              Process.Start(portalUri.AbsoluteUri);
                          }
                          if (this.ShowScanFailedMsgBox()) // Try to scan again.
                          {
                              suitableScanCompleted = false;
                          }
                          else                             // Cancel scan.
                          {
                              this.ScanMarkerTimer.Stop();
                              this.m_ScanVertex = null;
                              this.Invalidate();
                              this.m_LastWlanScanResult = null;
                              this.DataChangedNotification?.Invoke();
                              return;
                          }
                      }
                  }
              }
              while (!suitableScanCompleted);

              // The loop only ends when a round was suitable, so the result is stored and the
              // overlay rebuilt once.
              this.SetScanResult(wsResult);
              this.UpdateOverlayImages();
          }
          catch (ThreadInterruptedException)
          {
              // An interrupt from Undo ends here with nothing stored; Undo has already cleared the
              // vertex.
              this.ScanMarkerTimer.Stop();
          }
          finally
          {
              // Runs on every exit, cancel returns included, so IsBusy is cleared and its event
              // raised.
              this.m_IsBusy = false;
              this.OnIsBusyChanged(EventArgs.Empty);
          }
      }

      /// <summary>
      /// Two passes: saved profiles whose name is in ActiveScanProfiles are connected by profile,
      /// then the remaining names are tried as open networks. Each connection that reports
      /// Connected runs a download and an upload test and reads the link rate, and the values go
      /// into every network in the result with that SSID.
      /// </summary>
      private void ActiveScan(WlanScanResult wsResult)
      {
          var httpScanComponent = new HttpScanComponent();
          var selectedNames = new List<string>();
          try
          {
              foreach (WlanApi.WlanProfileInfo wpInfo in this.m_WlanScanner.Interface.GetProfiles())
              {
                  if (this.m_SurveyData.ActiveScanProfiles.Contains(wpInfo.profileName))
                  {
                      // Connection uses the saved profile, any BSS type and a timeout argument of
                      // 3000; the name is recorded so the second pass skips it.
                      this.m_WlanScanner.Interface.ConnectSynchronously(
                          WlanApi.WlanConnectionMode.Profile, WlanApi.Dot11BssType.Any, wpInfo.profileName, 3000);
                      selectedNames.Add(wpInfo.profileName);

                      // Measurements
                      if (this.m_WlanScanner.Interface.InterfaceState == WlanApi.WlanInterfaceState.Connected)
                      {
                          long download = httpScanComponent.Download(Properties.Settings.Default.DownloadSpeedTestUrl, Properties.Settings.Default.DownloadPackageSize);
                          long upload = httpScanComponent.Upload(Properties.Settings.Default.UploadSpeedTestUrl, Properties.Settings.Default.UploadPackageSize);
                          // The WLAN API reports txRate in kbps, so multiplying by 1000 gives bits
                          // per second: 54000 becomes 54,000,000.
                          long transmitRate = this.m_WlanScanner.Interface.CurrentConnection.wlanAssociationAttributes.txRate * 1000u;
                          foreach (WlanNetwork network in wsResult.GetNetworksBySsid(wpInfo.profileName))
                          {
                              network.HttpDownloadBitsPerSec = download;
                              network.HttpUploadBitsPerSec = upload;
                              network.TransmitRateBitsPerSec = transmitRate;
                          }
                      }

                      Thread.Sleep(50);
                  }
              }

              // Second pass covers configured names with no saved profile on this interface.
              foreach (string name in m_SurveyData.ActiveScanProfiles)
              {
                  if (!selectedNames.Contains(name))
                  {
                      try
                      {
                          // The SSID goes into a fixed 32-byte buffer with its UTF-8 length; a
                          // name longer than 32 bytes makes CopyTo throw, which the inner catch
                          // logs before the next name is tried.
                          var ssid = new WlanApi.Dot11Ssid { SSID = new byte[32] };
                          var ssidBytes = Encoding.UTF8.GetBytes(name);
                          ssidBytes.CopyTo(ssid.SSID, 0);
                          ssid.SSIDLength = (uint)ssidBytes.Length;
                          this.m_WlanScanner.Interface.ConnectSynchronously(
                              WlanApi.WlanConnectionMode.DiscoveryUnsecure, WlanApi.Dot11BssType.Infrastructure, ssid, 0, 3000);
                          selectedNames.Add(name);

                          // Measurements
                          if (this.m_WlanScanner.Interface.InterfaceState == WlanApi.WlanInterfaceState.Connected)
                          {
                              long download = httpScanComponent.Download(Properties.Settings.Default.DownloadSpeedTestUrl, Properties.Settings.Default.DownloadPackageSize);
                              long upload = httpScanComponent.Upload(Properties.Settings.Default.UploadSpeedTestUrl, Properties.Settings.Default.UploadPackageSize);
                              long transmitRate = this.m_WlanScanner.Interface.CurrentConnection.wlanAssociationAttributes.txRate * 1000u;
                              foreach (WlanNetwork network in wsResult.GetNetworksBySsid(name))
                              {
                                  network.HttpDownloadBitsPerSec = download;
                                  network.HttpUploadBitsPerSec = upload;
                                  network.TransmitRateBitsPerSec = transmitRate;
                              }
                          }

                          Thread.Sleep(50);
                      }
                      catch (RedirectException)
                      {
                          throw;
                      }
                      catch (Exception ex)
                      {
                          Program.Debugger.Log(ImportanceType.Warning, ex, "Unable to connect to open network.");
                      }
                  }
              }
          }
          catch (RedirectException)
          {
              throw;
          }
          catch (WebException)
          {
              throw;
          }
          catch (ThreadInterruptedException)
          {
              throw;
          }
          catch (Exception ex)
          {
              Program.Debugger.Log(ImportanceType.Warning, ex, "Active scan error.");
          }
      }

      private void SetScanResult(WlanScanResult result)
      {
          // Does nothing when the vertex was cleared by a cancel.
          if (this.m_ScanVertex != null)
          {
              // The result becomes the vertex weight before the vertex is added to the survey.
              this.m_ScanVertex.Weight = result;
              bool isSuccess;
              try
              {
                  if (this.m_SurveyData != null)
                  {
                      this.m_SurveyData.AddPoint(this.m_ScanVertex);

                      string alias;
                      // Copies aliases from the global registry for BSSIDs that have none in this
                      // survey yet; existing survey aliases are kept.
                      foreach (WlanNetwork network in result.NetworkList)
                      {
                          alias = AliasRegistry.Default[network.BSSID];
                          if (!this.m_SurveyData.AliasList.ContainsKey(network.BSSID) && alias != null)
                          {
                              this.m_SurveyData.AliasList.Add(network.BSSID, alias);
                          }
                      }

                      this.SelectKnownNetworks(result);
                  }

                  isSuccess = true;
              }

              catch (Exception ex)
              {
                  // Any failure is logged; the vertex is still dropped and the timer stopped, but
                  // LastWlanScanResult is not published.
                  isSuccess = false;
                  Program.Debugger.Log(ImportanceType.Warning, ex);
              }

              // Stops the animation and clears the pending vertex whether or not storing
              // succeeded.
              this.ScanMarkerTimer.Stop();
              this.m_ScanVertex = null;

              if (isSuccess)
              {
                  this.m_LastWlanScanResult = result;
                  DataChangedNotification?.Invoke();
              }
          }
      }

      /// <summary>
      /// Auto-selects networks whose SSID equals a saved profile name, provided the BSSID is not
      /// selected yet and the activator allows selected count + 1 networks; with 4 selected it asks
      /// for 5.
      /// </summary>
      private void SelectKnownNetworks(WlanScanResult rs)
      {
          WlanApi.WlanProfileInfo[] profiles = this.m_WlanScanner.GetProfiles();
          this.m_SurveyData.GetFullNetworkList();

          if (profiles != null)
          {
              foreach (WlanApi.WlanProfileInfo profile in profiles)
              {
                  foreach (WlanNetwork network in rs.GetNetworksBySsid(profile.profileName))
                  {
                      if (!this.m_SurveyData.SelectedBssids.Contains(network.BSSID)
                          && Program.Base.Activator.IsFeatureResolved(AppFeature.SurveyNetworkSelectingPossibility, new object[] { this.m_SurveyData.SelectedBssids.Count + 1 }))
                      {
                          this.m_SurveyData.SelectedBssids.Add(network.BSSID);
                      }
                  }
              }
          }
      }

      private bool ShowScanFailedMsgBox(string exception = null, string reason = null)
      {
          // Invoke blocks the scan thread until the UI thread has shown the box and returned the
          // answer.
          if (this.InvokeRequired)
          {
              Func<string, string, bool> func = this.ShowScanFailedMsgBox;
              return (bool)this.Invoke(func, exception, reason);
          }

          // Without details, the box reports that no wireless interface could scan.
          if (exception == null && reason == null)
          {
            exception = "InvalidOperationException";
            reason = Lang.SRV_NO_INTERFACES_SCAN_ERROR_REASON;
          }

          // True only when the user chooses Retry; any other button, closing included, means
          // cancel.
          bool result = MsgBox.Show(
            this.ParentForm, MsgBox.IconType.Warning,
              Lang.SRV_MB_CAPT_SCAN_ERROR, Lang.SRV_MB_SCAN_ERROR, MsgBox.Buttons.RetryCancel,
              true, exception, reason, true, UriList.UT_USER_GUIDE, true)
            == DialogResult.Retry;
          return result;
      }

      private void OnIsBusyChanged(EventArgs args)
      {
        IsBusyChanged?.Invoke(this, args);
      }

    /// <summary>
    /// Occurs when busy progress has been changed.
    /// </summary>
    public event ProgressChangedEventHandler ProgressChanged;

    /// <summary>
    /// Update heat map.
    /// </summary>
    public void UpdateHeatmap()
    {
      // Only renders in Visualization mode with data; clearing the image first makes OnPaint show
      // the grey veil until the new render arrives.
      if (this.m_Mode == ViewMode.Visualization && this.m_SurveyData != null)
      {
        this.m_VisualizationImage = null;
        Task.Factory.StartNew(this.UpdateHeatmapThreadFunc);
      }
    }

    /// <summary>
    /// Runs on a pool task. The painter's progress event is hooked for the render and unhooked in
    /// finally, so progress and cancellation reach this view only during the call.
    /// </summary>
    private void UpdateHeatmapThreadFunc()
    {
      try
      {
        Program.Base.Painter.RenderProgressChanged += this.Painter_RenderProgressChanged;

        // Three cases: lock free, take it and render; lock busy with no waiter, become the waiter,
        // cancel the running render and block until it ends; lock and wait lock both busy, acquire
        // nothing and skip, since the waiter will render with current settings.
        if (!Monitor.TryEnter(this.m_HeatmapSyncRoot) && Monitor.TryEnter(this.m_WaitHeatmapSyncRoot))
        {
          this.m_IsHeatmapRenderingCancelled = true;
          Monitor.Enter(this.m_HeatmapSyncRoot);
          Monitor.Exit(this.m_WaitHeatmapSyncRoot);
        }

        // Only a request that holds the render lock renders; a skipped request falls through to
        // finally.
        if (Monitor.IsEntered(this.m_HeatmapSyncRoot))
        {
          this.m_IsHeatmapRendering = true;
          // Clears the cancel flag left by the waiter handoff so this render is not stopped at
          // once.
          this.m_IsHeatmapRenderingCancelled = false;

                // Prepare visualization algorithm info.
                VisualizationParameters cmd;
                var settings = Properties.Settings.Default;
                VisualizationType cType = (VisualizationType)settings.Visualization;
          switch (cType)
          {
            case VisualizationType.Signal:
              cmd = new RangeVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualRssiMin, settings.VisualRssiMax, 1);
              break;

            case VisualizationType.SignalToInterferenceRatio:
              cmd = new RangeVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualSirMin, settings.VisualSirMax, 1);
              break;

            // Throughput limits are divided by 10^6, and the last argument is one hundredth of the
            // scaled span: min 0 and max 100,000,000 give 0, 100 and 1. Signal and SIR pass 1
            // instead.
            case VisualizationType.HttpsDownload:
              cmd = new RangeVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualDownloadMin / Math.Pow(10, 6), settings.VisualDownloadMax / Math.Pow(10, 6), (settings.VisualDownloadMax - settings.VisualDownloadMin) / Math.Pow(10, 8));
              break;

            case VisualizationType.HttpsUpload:
              cmd = new RangeVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualUploadMin / Math.Pow(10, 6), settings.VisualUploadMax / Math.Pow(10, 6), (settings.VisualUploadMax - settings.VisualUploadMin) / Math.Pow(10, 8));
              break;

            case VisualizationType.WirelessTransmitRate:
              cmd = new RangeVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualTransmitRateMin / Math.Pow(10, 6), settings.VisualTransmitRateMax / Math.Pow(10, 6), (settings.VisualTransmitRateMax - settings.VisualTransmitRateMin) / Math.Pow(10, 8));
              break;

            // Coverage views take a single RSSI threshold from settings instead of a range.
            case VisualizationType.AccessPointCoverage:
              cmd = new CoverageVisualizationParameters(cType, SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.AccessPointCoverageRssi);
              break;

            case VisualizationType.BandCoverage:
              cmd = new CoverageVisualizationParameters(cType, SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.BandCoverageRssi);
              break;

            case VisualizationType.PhyModeCoverage:
              cmd = new CoverageVisualizationParameters(cType, SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.PhyModeCoverageRssi);
              break;

            // Troubleshooting views take a critical and an acceptable level; speeds are scaled by
            // 10^6 like the range views.
            case VisualizationType.LowSignal:
              cmd = new TroubleshootingVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualRssiCritical, settings.VisualRssiAcceptable);
              break;

            case VisualizationType.OverlappingChannels:
              cmd = new TroubleshootingVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualSirCritical, settings.VisualSirAcceptable);
              break;

            case VisualizationType.LowHttpsDownload:
              cmd = new TroubleshootingVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualDownloadCritical / Math.Pow(10, 6), settings.VisualDownloadAcceptable / Math.Pow(10, 6));
              break;

            case VisualizationType.LowHttpsUpload:
              cmd = new TroubleshootingVisualizationParameters(cType, this.SurveyData.SelectedBssids, settings.IsBgGrayedOut, settings.VisualUploadCritical / Math.Pow(10, 6), settings.VisualUploadAcceptable / Math.Pow(10, 6));
              break;

            default:
              // An unknown visualization type throws, which the catch below logs and shows as a
              // missing heat map.
              throw new ArgumentOutOfRangeException("type", cType, @"The parameter value is out of range.");
          }

          // call heatmap render
          var heat = Program.Base.Painter.RenderHeatmapImage(this.SurveyData.MapSize, this.SurveyData, cmd, Program.Base.Painter.GetRegionScale(this.SurveyData, 2));
          if (heat != null)
          {
            this.m_VisualizationImage = new Bitmap(heat, m_SurveyData.MapSize);
          }
          else
          {
            this.m_VisualizationImage = null;
          }

          this.m_IsHeatmapRendering = false;

          this.Invalidate();
        }
      }
      catch (Exception ex)
      {
        // On failure the image is dropped and the flag cleared so the view repaints with the grey
        // veil.
        Program.Debugger.Log(ImportanceType.Warning, ex);

        this.m_VisualizationImage = null;
        this.m_IsHeatmapRendering = false;

        this.Invalidate();
      }
      finally
      {
        // Only releases the lock when this request took it, since a skipped request also reaches
        // finally.
        if (Monitor.IsEntered(this.m_HeatmapSyncRoot))
        {
          Monitor.Exit(this.m_HeatmapSyncRoot);
        }

        Program.Base.Painter.RenderProgressChanged -= this.Painter_RenderProgressChanged;
      }
    }

    /// <summary>
    /// Raised on the render thread; the painter's fraction 0..1 is scaled to percent (0.42 becomes
    /// 42), and the cancel flag is handed back so a mode switch or newer request can stop the
    /// render.
    /// </summary>
    private void Painter_RenderProgressChanged(object sender, ProgressChangedCancelEventArgs args)
    {
      var pcArgs = new ProgressChangedEventArgs(
        (int)(100 * args.ProgressPercentage),
        null);
      OnProgressChanged(pcArgs);
      args.IsCancelled = this.m_IsHeatmapRenderingCancelled;
    }

      /// <summary>
      /// Updates overlay images.
      /// </summary>
      public Task UpdateOverlayImages()
      {
          // Cancelling the previous source makes a queued overlay task skip its work; StartNew
          // with an already cancelled token does not run the lambda at all.
          if (this.m_LastOverlayTaskCancellationTokenSource != null)
          {
              this.m_LastOverlayTaskCancellationTokenSource.Cancel();
          }

          this.m_LastOverlayTaskCancellationTokenSource = new CancellationTokenSource();
          var token = this.m_LastOverlayTaskCancellationTokenSource.Token;
          // Returns the task so callers can wait for the overlay; each call supersedes all earlier
          // ones.
          return Task.Factory.StartNew(() => this.UpdateOverays(token), token);
      }

      private void UpdateOverays(CancellationToken token)
      {
          // The token is checked after the lock is taken, so requests that queued behind a running
          // render are dropped when a newer one exists; three quick zoom steps render at most the
          // running one and the last.
          lock (this.m_OverlaysSyncRoot)
          {
              if (!token.IsCancellationRequested)
              {
                  if (this.m_SurveyData == null)
                  {
                      this.Invalidate();
                  }
                  else
                  {
                      // DPI factor relative to 96 dpi: a 144 dpi screen gives 1.5, which the
                      // painter uses to scale marker sizes.
                      float dpiFactor = 1f;
                      // The screen's graphics: on this pool thread this.CreateGraphics() would make
                      // the view's window here, where Mono never paints it.
                      using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
                      {
                          dpiFactor = graphics.DpiX / 96;
                      }

                      // The overlay covers the whole map at screen scale, not only the visible
                      // part: an 800x600 map at power 2 (factor 1.5625) gives 1250x938.
                      var imageSize = this.ToScreenCoords(this.m_SurveyData.MapSize);
                      var bssids = new List<string>();
                      var bandBssids = new List<string>();

                      bssids.AddRange(this.m_SurveyData.SelectedBssids);
                      // In multi-floor mode band BSSIDs come from the current floor; otherwise
                      // both lists are the same list object.
                      if (Properties.Settings.Default.IsMultifloorModeEnabled)
                      {
                          bandBssids = this.m_ProjectManagement.GetCurrentFloorBssids();
                      }
                      else
                      {
                          bandBssids = bssids;
                      }

                      // Kept so it can be disposed once a different image has replaced it.
                      var previousOverlay = m_OverlayImage;
                      switch (this.m_Mode)
                      {
                          case ViewMode.Scan:
                              m_OverlayImage = Program.Base.Painter.GetScanOverlayImage(imageSize, this.SurveyData, (ScanPointMarkerStyle)Properties.Settings.Default.ScanPointMarkerType, bssids, WlanNetwork.FieldType.RSSI, Properties.Settings.Default.IsPathVisible, this.GetZoomFactor(), dpiFactor);
                              break;

                          case ViewMode.Visualization:
                              // With access point markers hidden both lists become null, so the
                              // painter draws no markers.
                              if (!Properties.Settings.Default.IsAccessPointMarkersVisible)
                              {
                                  bssids = null;
                                  bandBssids = null;
                              }

                              // Metric shown next to markers follows the heat-map type; Signal,
                              // coverage and low-signal views keep RSSI.
                              WlanNetwork.FieldType field = WlanNetwork.FieldType.RSSI;
                              switch ((VisualizationType)Properties.Settings.Default.Visualization)
                              {
                                  case VisualizationType.SignalToInterferenceRatio:
                                  case VisualizationType.OverlappingChannels:
                                      field = WlanNetwork.FieldType.SIR;
                                      break;

                                  case VisualizationType.HttpsDownload:
                                  case VisualizationType.LowHttpsDownload:
                                      field = WlanNetwork.FieldType.HttpDownloadSpeed;
                                      break;

                                  case VisualizationType.HttpsUpload:
                                  case VisualizationType.LowHttpsUpload:
                                      field = WlanNetwork.FieldType.HttpUploadSpeed;
                                      break;

                                  case VisualizationType.WirelessTransmitRate:
                                      field = WlanNetwork.FieldType.TransmitRate;
                                      break;
                              }

                              m_OverlayImage = Program.Base.Painter.GetVisualizationOverlayImage(imageSize, this.SurveyData, bssids, bandBssids, this.m_HighlightedBssid, (double)Properties.Settings.Default.AccessPointMarkersRssiMin, true, (ScanPointMarkerStyle)Properties.Settings.Default.ScanPointMarkerType, this.m_SurveyData.SelectedBssids, field, Properties.Settings.Default.IsPathVisible, this.GetZoomFactor(), dpiFactor);
                              break;
                      }

                      // The replaced image is disposed on the UI thread, so OnPaint never draws it after disposal.
                      if (previousOverlay != null && previousOverlay != m_OverlayImage)
                      {
                          this.BeginInvoke((Action)previousOverlay.Dispose);
                      }
                  }
              }
          }

          // Repaints even when the request was skipped, so the view shows whatever overlay is
          // current.
          this.Invalidate();
      }

      private void OnProgressChanged(ProgressChangedEventArgs args)
      {
        ProgressChanged?.Invoke(this, args);
      }

    /// <summary>
    /// Occurs when highlighted BSSID was changed.
    /// </summary>
    public event EventHandler HighlightedBssidChanged;

    /// <summary>
    /// Occurs when calibration points were changed.
    /// </summary>
    public event CalibrationPointsChangedDelegate CalibrationPointsChanged;

    /// <summary>
    /// Gets or sets highlighted BSSID.
    /// </summary>
    [Browsable(false)]
    public string HighlightedBssid
    {
      get
      {
        return this.m_HighlightedBssid;
      }

      set
      {
        // Setting the same BSSID again does nothing; a change rebuilds the overlay and then raises
        // the event.
        if (this.m_HighlightedBssid != value)
        {
          this.m_HighlightedBssid = value;
          this.UpdateOverlayImages();
          this.OnHighlightedBssidChanged(EventArgs.Empty);
        }
      }
    }

      /// <summary>
      /// Runs from StartScan on the scan-starting thread and from each timer tick on a pool task;
      /// it builds a fresh marker bitmap from the animation fields and invalidates only where it is
      /// drawn.
      /// </summary>
      private void UpdateScanMarkerImage()
      {
          float dpiFactorXY = 1;
          // The screen's graphics, as this also runs on pool threads (see UpdateOverays).
          using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
          {
              dpiFactorXY = Math.Min(graphics.DpiX, graphics.DpiY) / 96;
          }

          // The marker is 20 px at 96 dpi; at 1.5 it is 30 px, in a 31x31 bitmap so the ellipse
          // edge is not clipped.
          int size = (int)(20.0f * dpiFactorXY);
          Bitmap temp = new Bitmap(size + 1, size + 1, PixelFormat.Format32bppPArgb);
          using (var graphics = Graphics.FromImage(temp))
          {
              graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
              RectangleF r = new Rectangle(0, 0, size, size);
              // Layers: a light grey disk, a white disk inset by one scaled pixel, then a red
              // pulsing disk.
              graphics.FillEllipse(Brushes.LightGray, r);
              int offset = (int)(-1.0f * dpiFactorXY);
              r.Inflate(offset, offset);
              graphics.FillEllipse(Brushes.White, r);
              offset = (int)(-2.0f * dpiFactorXY);
              r.Inflate(offset, offset);
              // The red disk grows with the blink phase: for size 20, maxOffset is 7, the rect
              // after the insets is 14 wide, and blink 0.5 gives offset 3 - 7 = -4, so the disk is
              // 6 px wide.
              int maxOffset = size / 2 - (int)(3.0f * dpiFactorXY);
              offset = (int)(this.ScanMarkerBlinkProgress * maxOffset) - maxOffset;
              r.Inflate(offset, offset);
              // At blink 0 the red rect shrinks to width 0, so filling is skipped rather than
              // drawing a degenerate ellipse.
              if (r.Width != 0 && r.Height != 0)
              {
                  graphics.FillEllipse(Brushes.Red, r);
              }

              r = new Rectangle(0, 0, size, size);
              offset = (int)(-2.0f * dpiFactorXY);
              r.Inflate(offset, offset);
              Pen pen = new Pen(Color.FromArgb(40, 145, 245), 2.0f * dpiFactorXY);
              float sweep;
              // Active style draws a fixed 80 degree arc rotating with the spinner phase;
              // otherwise the arc starts at the top (-90 degrees) and sweeps clockwise in
              // proportion to finished scans plus the easing bar.
              if (this.IsActiveScanMarkerStyle)
              {
                  sweep = 360 * this.ScanMarkerSpinnerProgress;
                  graphics.DrawArc(pen, r, sweep, 80.0f);
              }
              else
              {
                  sweep = (this.m_SuccessScanCount + this.ScanMarkerBarProgress) / Properties.Settings.Default.SurveyScanCount;
                  graphics.DrawArc(pen, r, -90.0f, 360 * sweep);
              }
          }

          this.ScanMarkerImage = temp;

          // Invalidates only the marker square centred on the vertex; without a vertex the whole
          // view is invalidated.
          if (this.m_ScanVertex != null)
          {
              Point p = new Point((int)Math.Round(this.m_ScanVertex.X), (int)Math.Round(this.m_ScanVertex.Y));
              p = this.ToScreenCoords(p);
              int barSize = size + 1;
              System.Drawing.Rectangle rect = new System.Drawing.Rectangle(p.X - barSize / 2, p.Y - (barSize / 2), barSize, barSize);
              this.Invalidate(rect);
          }
          else
          {
              this.Invalidate();
          }
      }

      private void ScanMarkerTimer_Tick(object sender, EventArgs e)
      {
          // Blink and spinner wrap around at 1 with the modulo, so the animation loops.
          this.ScanMarkerBlinkProgress = (this.ScanMarkerBlinkProgress + 0.04f) % 1.0f;
          this.ScanMarkerSpinnerProgress = (this.ScanMarkerSpinnerProgress + 0.02f) % 1.0f;

          // The bar covers one twentieth of the remaining gap each tick: 0, 0.05, 0.0975, and
          // after 20 ticks about 0.64; it never reaches 1, so the arc only completes a scan's
          // share when m_SuccessScanCount grows.
          this.ScanMarkerBarProgress += (1.0f - this.ScanMarkerBarProgress) / 20.0f;

          // The bitmap is rebuilt on a pool task so the 20 ms timer does not draw on the UI
          // thread.
          var task = new Task(() => this.UpdateScanMarkerImage());
          task.Start();
      }

      private void OnHighlightedBssidChanged(EventArgs args)
      {
        HighlightedBssidChanged?.Invoke(this, args);
      }

      /// <summary>
      /// Shows context menu for <see cref="VisualizationParameters"/> at a point.
      /// </summary>
      /// <param name="location">Point at which menu should be shown, in client coordinates.</param>
      private void ShowVisualizationBalloon(Point location)
      {
          // A click while the balloon is open only closes it.
          if (this.m_UniversalBalloon.IsVisible)
          {
              this.m_UniversalBalloon.Hide();
              return;
          }

          if (this.m_ProjectManagement.CurrentSnapshot != null)
          {
              // Access point markers take precedence over the heat map; the last hit BSSID is
              // highlighted.
              var bssids = this.GetHittedBssids(location);
              if (bssids.Count != 0)
              {
                  this.ShowAccessPointBalloon(location, bssids);
                  this.HighlightedBssid = bssids[bssids.Count - 1];
                  return;
              }

              // Heat-map values are only offered inside the surveyed region; the click position is
              // scaled by the same factor the region was built with before the visibility test.
              PointF logicLoc = this.ToLogicCoords(location);
              WlanScanResult result;
              var scale = (float)Program.Base.Painter.GetRegionScale(this.m_ProjectManagement.CurrentSnapshot, 1);
              if (Program.Base.Painter.GetSurveyedRegion(this.m_ProjectManagement.CurrentSnapshot, scale).IsVisible(scale * logicLoc.X, scale * logicLoc.Y))
              {
                  result = this.m_ProjectManagement.CurrentSnapshot.GetValueForLocation(new Vector(logicLoc.X, logicLoc.Y));
              }
              else
              {
                  result = null;
              }

              if (result != null)
              {
                  this.ShowHeatmapBalloon(location, result);
              }
          }
      }

      /// <summary>
      /// Gets the BSSIDs of the access point markers at a point.
      /// </summary>
      /// <param name="point">Point at which bssids should be found.</param>
      /// <returns>collection of the hit BSSIDs.</returns>
      private List<string> GetHittedBssids(Point point)
      {
          // Returns an empty list when access point markers are hidden.
          var bssids = new List<string>();

          if (Properties.Settings.Default.IsAccessPointMarkersVisible)
          {
              var selectedBssids = this.m_SurveyData.SelectedBssids;
              var apLocations = this.m_SurveyData.GetAccessPointsLocationsFor(selectedBssids);

              System.Drawing.Rectangle apRect = new System.Drawing.Rectangle();
              // The hit box is the 29x32 access point icon anchored bottom-centre on the AP
              // position: an AP at screen (100,200) hits x 86..114 and y 168..199.
              apRect.Size = Properties.Resources.Srv_AccessPoint_29x32.Size;
              foreach (var apLocation in apLocations)
              {
                  // Only selected BSSIDs whose location weight reaches the marker RSSI minimum are
                  // tested, matching the markers the overlay draws.
                  if (selectedBssids.Contains(apLocation.Key))
                  {
                      double apRss = (double)apLocation.Value.Weight;
                      if (Properties.Settings.Default.AccessPointMarkersRssiMin <= apRss)
                      {
                          var apLogicLocation = new Point((int)Math.Round(apLocation.Value.X), (int)Math.Round(apLocation.Value.Y));
                          var apScreenLocation = this.ToScreenCoords(apLogicLocation);
                          apRect.Location = new System.Drawing.Point(apScreenLocation.X - (apRect.Width / 2), apScreenLocation.Y - apRect.Height);
                          if (apRect.Contains(point))
                          {
                              bssids.Add(apLocation.Key);
                          }
                      }
                  }
              }
          }

          return bssids;
      }

      /// <summary>
      /// Shows context menu for <see cref="VisualizationParameters"/> at a point.
      /// </summary>
      /// <param name="location">Point at which menu should be shown, in client coordinates.</param>
      /// <param name="result">Wlan Network collection WlanNetwork.</param>
      private void ShowHeatmapBalloon(Point location, WlanScanResult result)
      {

          // Header and sort key both follow the current heat-map type; coverage and low-signal
          // views show RSSI.
          var visType = (VisualizationType)Properties.Settings.Default.Visualization;

          // Prepare items
          var items = new List<Tuple<string, string>>(result.NetworkList.Count);
          string columnHeader;
          switch (visType)
          {
              case VisualizationType.Signal:
              case VisualizationType.AccessPointCoverage:
              case VisualizationType.BandCoverage:
              case VisualizationType.PhyModeCoverage:
              case VisualizationType.LowSignal:
                  columnHeader = string.Format(Lang.SRV_POP_RSSI_INFO, Lang.GLOB_DBM);
                  break;

              case VisualizationType.SignalToInterferenceRatio:
              case VisualizationType.OverlappingChannels:
                  columnHeader = string.Format(Lang.SRV_POP_SIR_INFO, Lang.GLOB_DB);
                  break;

              case VisualizationType.HttpsDownload:
              case VisualizationType.LowHttpsDownload:
                  columnHeader = string.Format(Lang.SRV_POP_DOWNLOAD_SPEED_INFO, Lang.GLOB_MBPS);
                  break;

              case VisualizationType.HttpsUpload:
              case VisualizationType.LowHttpsUpload:
                  columnHeader = string.Format(Lang.SRV_POP_UPLOAD_SPEED_INFO, Lang.GLOB_MBPS);
                  break;

              case VisualizationType.WirelessTransmitRate:
                  columnHeader = string.Format(Lang.SRV_POP_WIRELESS_TRANSMIT_RATE_INFO, Lang.GLOB_MBPS);
                  break;

              default:
                  columnHeader = null;
                  break;
          }

          // Sorts the result's network list in place, highest value first, so the balloon lists
          // the strongest entries on top.
          switch (visType)
          {

              case VisualizationType.Signal:
              case VisualizationType.AccessPointCoverage:
              case VisualizationType.BandCoverage:
              case VisualizationType.PhyModeCoverage:
              case VisualizationType.LowSignal:
                  result.NetworkList.Sort((n1, n2) => n2.Rssi.CompareTo(n1.Rssi));
                  break;

              case VisualizationType.SignalToInterferenceRatio:
              case VisualizationType.OverlappingChannels:
                  result.NetworkList.Sort((n1, n2) => n2.Sir.CompareTo(n1.Sir));
                  break;

              case VisualizationType.HttpsDownload:
              case VisualizationType.LowHttpsDownload:
                  result.NetworkList.Sort((n1, n2) => n2.HttpDownloadBitsPerSec.CompareTo(n1.HttpDownloadBitsPerSec));
                  break;

              case VisualizationType.HttpsUpload:
              case VisualizationType.LowHttpsUpload:
                  result.NetworkList.Sort((n1, n2) => n2.HttpUploadBitsPerSec.CompareTo(n1.HttpUploadBitsPerSec));
                  break;

              case VisualizationType.WirelessTransmitRate:
                  result.NetworkList.Sort((n1, n2) => n2.TransmitRateBitsPerSec.CompareTo(n1.TransmitRateBitsPerSec));
                  break;
          }

          // Only selected networks are listed; the label is the survey alias, else the SSID, else
          // the BSSID when the SSID is blank.
          foreach (WlanNetwork network in result.NetworkList)
          {
              if (this.m_SurveyData.SelectedBssids.Contains(network.BSSID))
              {
                  string name;
                  if (!this.m_ProjectManagement.CurrentSnapshot.AliasList.TryGetValue(network.BSSID, out name))
                  {
                      if (string.IsNullOrWhiteSpace(network.SSID))
                      {
                          name = network.BSSID;
                      }
                      else
                      {
                          name = network.SSID;
                      }
                  }

                  string value;
                  switch (visType)
                  {

                      case VisualizationType.Signal:
                      case VisualizationType.AccessPointCoverage:
                      case VisualizationType.BandCoverage:
                      case VisualizationType.PhyModeCoverage:
                      case VisualizationType.LowSignal:
                          // RSSI and SIR are shown with no decimals; speeds and rate are divided
                          // by 10^6 with two decimals, so 54,000,000 becomes 54.00.
                          value = network.Rssi.ToString("F0");
                          break;

                      case VisualizationType.SignalToInterferenceRatio:
                      case VisualizationType.OverlappingChannels:
                          value = network.Sir.ToString("F0");
                          break;

                      case VisualizationType.HttpsDownload:
                      case VisualizationType.LowHttpsDownload:
                          value = (network.HttpDownloadBitsPerSec / Math.Pow(10, 6)).ToString("F2");
                          break;

                      case VisualizationType.HttpsUpload:
                      case VisualizationType.LowHttpsUpload:
                          value = (network.HttpUploadBitsPerSec / Math.Pow(10, 6)).ToString("F2");
                          break;

                      case VisualizationType.WirelessTransmitRate:
                          value = (network.TransmitRateBitsPerSec / Math.Pow(10, 6)).ToString("F2");
                          break;

                      default:
                          value = null;
                          break;
                  }

                  items.Add(Tuple.Create(name, value));
              }
          }
          // With no selected networks the control shows the localized empty text.
          var contentControl = new HeatmapContextControl(items);

          // Configure and show balloon
          contentControl.Caption = columnHeader;
          contentControl.EmptyString = Lang.SRV_POP_NO_NETWORKS;
          var p = this.PointToScreen(location);
          this.m_UniversalBalloon.Content = contentControl;
          this.m_UniversalBalloon.Show(p);
      }

    /// <summary>
    /// Shows context menu for <see cref="VisualizationParameters"/> at a point.
    /// </summary>
    /// <param name="location">Point at which menu should be shown, in client coordinates.</param>
    /// <param name="bssids">Collection of the bssids for balloon.</param>
    private void ShowAccessPointBalloon(Point location, List<string> bssids)
    {
      // One item per network in the full list whose BSSID was hit, with its alias (null when none)
      // and whether it has a manually placed location.
      var items = new List<Tuple<WlanNetwork, string, bool>>();

      string alias;
      bool isLocated;
      foreach (WlanNetwork network in this.m_ProjectManagement.CurrentSnapshot.GetFullNetworkList())
      {
        if (bssids.Contains(network.BSSID))
        {
          isLocated = this.m_ProjectManagement.CurrentSnapshot.AccessPointLocations.ContainsKey(network.BSSID);
          this.m_ProjectManagement.CurrentSnapshot.AliasList.TryGetValue(network.BSSID, out alias);
          items.Add(Tuple.Create(network, alias, isLocated));
        }
      }

      // The balloon's commands call back to highlight a network or toggle its manual position.
      AccessPointContextControl contentControl = new AccessPointContextControl(items);
      contentControl.HighlightRequested += this.AccessPointContextControl_HighlightRequested;
      contentControl.ManualPositioningChanged += this.AccessPointContextControl_ManualPositioningChanged;

      var p = this.PointToScreen(location);
      this.m_UniversalBalloon.Content = contentControl;
      this.m_UniversalBalloon.Show(p);
    }

    private void AccessPointContextControl_HighlightRequested(object sender, WlanNetworkEventArgs args)
    {
      this.HighlightedBssid = args.Network.BSSID;
    }

      private void AccessPointContextControl_ManualPositioningChanged(object sender, WlanNetworkEventArgs args)
      {
          // Toggles manual placement: an existing manual location is removed, the balloon closed
          // and the overlay rebuilt; otherwise the AP is pinned at its currently computed
          // location.
          var apLocations = this.m_ProjectManagement.CurrentSnapshot.AccessPointLocations;
          var apName = args.Network.BSSID;

          if (apLocations.ContainsKey(apName))
          {
              apLocations.Remove(apName);
              m_ProjectManagement.CurrentSnapshot.HasChanges = true;
              this.m_UniversalBalloon.Hide();
              this.UpdateOverlayImages();
              return;
          }

          // Computes the location for this BSSID alone and stores it as a manual position.
          var result = this.m_ProjectManagement.CurrentSnapshot.GetAccessPointsLocationsFor(Enumerable.Repeat(apName, 1))[apName];
          apLocations.Add(apName, new PointF((float)result.X, (float)result.Y));
          m_ProjectManagement.CurrentSnapshot.HasChanges = true;
      }

      private void UniversalBalloon_Closing(object sender, ToolStripDropDownClosingEventArgs args)
      {
          // Typical way of canceling balloon close: detect it  in "args" and set "Cancel" property to true.
          // Existing Cancel state could be checked with "CloseReason" property. 
          // In balloon closing below patch used to avoid balloon autoclose after clicking to heatmap or scanpoint,
          // it works while no mouse button other than the left one is pressed
          if (args.CloseReason == ToolStripDropDownCloseReason.AppClicked && (Control.MouseButtons | MouseButtons.Left) == MouseButtons.Left)
          {
              // Cancels closing only when the click lands on the visible part of the map, the map
              // rectangle in screen coordinates intersected with the client area.
              Point test = this.PointToClient(Control.MousePosition);
              System.Drawing.Rectangle rect = new System.Drawing.Rectangle(System.Drawing.Point.Empty, this.m_SurveyData.MapSize);
              rect = this.ToScreenCoords(rect);
              rect.Intersect(this.ClientRectangle);
              if (rect.Contains(test))
              {
                  args.Cancel = true;
              }
          }
      }

    private void ShowScanPointBalloon(Point location, Vertex vertex)
    {
      // The vertex rides in Tag so the relocate and remove handlers can get it back from the
      // sender.
      ScanPointContextControl content = new ScanPointContextControl
      {
        Margin = System.Windows.Forms.Padding.Empty,
        Tag = vertex
      };
      content.RelocateRequested += this.ScanPointContextControl_RelocateRequested;
      content.RemoveRequested += this.ScanPointContextControl_RemoveRequested;

      Point p = this.PointToScreen(location);
      this.m_UniversalBalloon.Content = content;
      this.m_UniversalBalloon.Show(p);
    }

    private void ScanPointContextControl_RelocateRequested(object sender, EventArgs args)
    {
      // Starts a command drag at the vertex's screen position; DragHitTest finds the scan point
      // there, later mouse moves drag it, and releasing the left button stores it.
      var vertex = (Vertex)((ScanPointContextControl)sender).Tag;
      var screenPoint = this.ToScreenCoords(new Point((int)vertex.X, (int)vertex.Y));

      this.DragBegin(screenPoint, DragCauseType.Cmd);
      this.m_UniversalBalloon.Hide();
      this.Invalidate();
    }

      private void ScanPointContextControl_RemoveRequested(object sender, EventArgs args)
      {
          // Removes the point from the current snapshot, then refreshes heat map and overlay and
          // notifies listeners.
          var vertex = (Vertex)((ScanPointContextControl)sender).Tag;
          this.m_ProjectManagement.CurrentSnapshot.RemovePoint(vertex);
          this.m_UniversalBalloon.Hide();
          this.UpdateHeatmap();
          this.UpdateOverlayImages();
          DataChangedNotification?.Invoke();
      }

    private void InitInfoPopup()
    {
      float dpiFactorXY;
      // The screen's graphics: this.CreateGraphics() would make the window before the view has a
      // parent, and Mono never shows such a window once it has been hidden.
      using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
      {
        // Uses the smaller of the two DPI axes so the scaled grid is not stretched on screens with
        // unequal DPI.
        dpiFactorXY = Math.Min(graphics.DpiX, graphics.DpiY) / 96;
      }

      this.m_InfoGrid = new DataGridView();
      // The grid is 235x200 with 20 px rows at 96 dpi, multiplied by the DPI factor.
      this.m_InfoGrid.Size = new Size((int)(235 * dpiFactorXY), (int)(200 * dpiFactorXY));
      this.m_InfoGrid.BackgroundColor = System.Drawing.Color.White;
      this.m_InfoGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.m_InfoGrid.RowHeadersVisible = false;
      this.m_InfoGrid.Columns.Add("m_Info_NameColumn", string.Empty);
      this.m_InfoGrid.Columns.Add("m_Info_ValueColumn", string.Empty);
      this.m_InfoGrid.RowTemplate.Height = (int)(20 * dpiFactorXY);
      this.m_InfoGrid.ColumnHeadersVisible = false;
      this.m_InfoGrid.AllowUserToResizeColumns = false;
      this.m_InfoGrid.AllowUserToResizeRows = false;
      this.m_InfoGrid.AllowUserToAddRows = false;
      this.m_InfoGrid.ReadOnly = true;
      this.m_InfoGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      // Selection colours equal the normal colours, so selecting a row shows no highlight.
      this.m_InfoGrid.RowsDefaultCellStyle.SelectionBackColor = Color.White;
      this.m_InfoGrid.RowsDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
      this.m_InfoGrid.RowsDefaultCellStyle.BackColor = Color.White;
      this.m_InfoGrid.GridColor = Color.White;
      this.m_InfoGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.m_InfoGrid.ShowCellToolTips = true;
      this.m_InfoGrid.AutoSize = false;

      this.m_InfoGrid.CellPainting += this.InfoGrid_CellPainting;
    }

    private void InfoGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      // Row 0 is painted as a title centred across the full grid width, and Handled stops the
      // default cell painting; other rows paint normally.
      if (e.RowIndex == 0)
      {
        e.PaintBackground(e.ClipBounds, false);
        if (e.Value is string str)
        {
          using (var brush = new SolidBrush(e.CellStyle.ForeColor))
          {
            using (var format = new StringFormat())
            {
              Rectangle rect = e.ClipBounds;
              rect.X = 0;
              rect.Width = this.m_InfoGrid.Width;
              format.Alignment = StringAlignment.Center;
              e.Graphics.DrawString(str, e.CellStyle.Font, brush, rect, format);
            }
          }
        }

        e.Handled = true;
      }
    }

    private double GetZoomFactor()
    {
      // Worked values: power 0 gives 1, power 2 gives 1.5625, power -3 gives 0.512.
      return Math.Pow(this.m_ZoomBase, this.m_ZoomPower);
    }

    private double GetPrefferedMinZoomPower(Size canvas)
    {
      // Smallest power still showing the map at half the client size along its tighter axis:
      // client 800x600 and canvas 1600x1200 give ratios 0.25, so power ln 0.25 / ln 1.25, about
      // -6.21.
      SizeF screen = new SizeF(this.ClientSize.Width / 2, this.ClientSize.Height / 2);
      return Math.Log(Math.Max(screen.Width / canvas.Width, screen.Height / canvas.Height)) / Math.Log(this.m_ZoomBase);
    }

    private double GetPrefferedMaxZoomPower(Size canvas)
    {
      // Largest allowed power: 2, factor 1.5625.
      return 2;
    }

    private double GetFitZoomPower(Size canvas)
    {
      // Power at which the whole map just fits: client 800x600 and canvas 1000x1000 give min(0.8,
      // 0.6) = 0.6, so power about -2.29.
      return Math.Log(Math.Min((double)this.ClientSize.Width / canvas.Width, (double)this.ClientSize.Height / canvas.Height)) / Math.Log(this.m_ZoomBase);
    }

    private Point ToLogicCoords(Point point)
    {
      double zoomFactor = this.GetZoomFactor();
      // Screen to map: divide by the zoom factor and add the view origin, rounding to whole map
      // pixels.
      double x = m_ViewOrigin.X + (point.X / zoomFactor);
      double y = m_ViewOrigin.Y + (point.Y / zoomFactor);
      return new Point((int)Math.Round(x), (int)Math.Round(y));
    }

    private Size ToLogicCoords(Size size)
    {
      double zoomFactor = this.GetZoomFactor();
      double width = size.Width / zoomFactor;
      double height = size.Height / zoomFactor;
      return new Size((int)Math.Round(width), (int)Math.Round(height));
    }

    private Rectangle ToLogicCoords(Rectangle rect)
    {
      float zoomFactor = (float)this.GetZoomFactor();
      float x = this.m_ViewOrigin.X + (rect.X / zoomFactor);
      float y = this.m_ViewOrigin.Y + (rect.Y / zoomFactor);
      float width = rect.Width / zoomFactor;
      float height = rect.Height / zoomFactor;
      return new Rectangle((int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(width), (int)Math.Round(height));
    }

    private Point ToScreenCoords(Point point)
    {
      double zoomFactor = this.GetZoomFactor();
      // Map to screen: subtract the view origin and multiply by the zoom factor, rounding to whole
      // screen pixels.
      double width = zoomFactor * (point.X - this.m_ViewOrigin.X);
      double height = zoomFactor * (point.Y - this.m_ViewOrigin.Y);
      return new Point((int)Math.Round(width), (int)Math.Round(height));
    }

    private Size ToScreenCoords(Size size)
    {
      double zoomFactor = this.GetZoomFactor();
      double width = zoomFactor * size.Width;
      double height = zoomFactor * size.Height;
      return new Size((int)Math.Round(width), (int)Math.Round(height));
    }

    private System.Drawing.Rectangle ToScreenCoords(System.Drawing.Rectangle rect)
    {
      double zoomFactor = this.GetZoomFactor();
      double x = zoomFactor * (rect.X - m_ViewOrigin.X);
      double y = zoomFactor * (rect.Y - m_ViewOrigin.Y);
      double width = zoomFactor * rect.Width;
      double height = zoomFactor * rect.Height;
      return new System.Drawing.Rectangle((int)Math.Round(x), (int)Math.Round(y), (int)Math.Round(width), (int)Math.Round(height));
    }

    private void DrawImage(Graphics graphics, Image image, Point origin, Size size)
    {
      // Maps a map-space rectangle to screen and stretches the image into it; the overlay is
      // already screen-sized, so it is drawn at about 1:1.
      var rect = new System.Drawing.Rectangle(origin, size);
      rect = this.ToScreenCoords(rect);
      graphics.DrawImage(image, rect);
    }

    private void ZoomTo(double power, Point magnetic)
    {
      double zprmin = this.GetPrefferedMinZoomPower(this.m_CanvasSize);
      double zprmax = this.GetPrefferedMaxZoomPower(this.m_CanvasSize);
      // Clamps the requested power to [min, max]; if min exceeds max for a small map, the Math.Max
      // makes min win.
      double zpr = Math.Max(zprmin, Math.Min(power, zprmax));
      if (this.m_ZoomPower != zpr)
      {
        // Keeps the map point under 'magnetic' fixed: it is converted to map space before the zoom
        // change and back to screen after, and the difference shifts the view.
        Point target = this.ToLogicCoords(magnetic);
        this.m_ZoomPower = zpr;
        target = this.ToScreenCoords(target);
        Size offset = new Size(magnetic.X - target.X, magnetic.Y - target.Y);
        this.UpdateViewOrigin(offset);
        this.UpdateOverlayImages();
        this.Invalidate();
      }
    }

    private void UpdateViewOrigin(Size offset)
    {
      double zpfit = this.GetFitZoomPower(this.m_CanvasSize);
      // At or below the fit power the map is centred: canvas 1000x1000 in an 800x600 client at
      // factor 0.6 gives x = (1000 - 1333) / 2 = -166 and y = 0.
      if (this.m_ZoomPower <= zpfit)
      {
        double zoomFactor = this.GetZoomFactor();
        this.m_ViewOrigin = new Point(
          (int)((m_CanvasSize.Width - (ClientSize.Width / zoomFactor)) / 2),
          (int)((m_CanvasSize.Height - (ClientSize.Height / zoomFactor)) / 2));
      }
      else
      {
        // Above fit, the screen offset is converted to map units and subtracted, then clamped so
        // map edges do not pass the client edges; the margins allow centring along an axis where
        // the map is narrower.
        offset = this.ToLogicCoords(offset);

        Size clientSize = this.ToLogicCoords(this.ClientSize);
        int marginX = Math.Max(0, (clientSize.Width - this.m_CanvasSize.Width) / 2);
        int marginY = Math.Max(0, (clientSize.Height - this.m_CanvasSize.Height) / 2);
        int x = Math.Max(0 - marginX, Math.Min(this.m_ViewOrigin.X - offset.Width, this.m_CanvasSize.Width - clientSize.Width + marginX));
        int y = Math.Max(0 - marginY, Math.Min(this.m_ViewOrigin.Y - offset.Height, this.m_CanvasSize.Height - clientSize.Height + marginY));
        m_ViewOrigin = new Point(x, y);
      }

      this.Invalidate();
    }

    /// <summary>
    /// Zooms the view in around its center.
    /// </summary>
    public void ZoomIn()
    {
      // Zooms around the client centre; Math.Round snaps to whole powers, so from -2.29 ZoomIn
      // goes to -1.
      Point logicalTarget = new Point(
        ClientRectangle.X + (ClientRectangle.Width / 2),
        ClientRectangle.Y + (ClientRectangle.Height / 2));

      double zpr = Math.Round(this.m_ZoomPower + 1);
      this.ZoomTo(zpr, logicalTarget);
    }

    /// <summary>
    /// Zooms the view out around its center.
    /// </summary>
    public void ZoomOut()
    {
      Point logicalTarget = new Point(
        ClientRectangle.X + (ClientRectangle.Width / 2),
        ClientRectangle.Y + (ClientRectangle.Height / 2));

      // Rounds after stepping, so from -2.29 ZoomOut goes to -3.
      double zpr = Math.Round(this.m_ZoomPower - 1);
      this.ZoomTo(zpr, logicalTarget);
    }

    /// <summary>
    /// Zooms the view so that the map fits into it.
    /// </summary>
    public void ZoomFit()
    {
      // When the power already equals the fit power, ZoomTo returns without changing the view.
      double zpr = this.GetFitZoomPower(this.m_CanvasSize);
      this.ZoomTo(zpr, Point.Empty);
    }

    private void DragHitTest(Point location, DragCauseType cause, out DragTargetType type, out object target)
    {
      // Tests run in order and the first match wins: calibration points, scan points, access
      // points, then the view itself.
      type = DragTargetType.None;
      target = null;
      if ((type == DragTargetType.None)
        && (this.m_Mode == ViewMode.Calibration) && (cause == DragCauseType.Mouse))
      {
        double zoomFactor = this.GetZoomFactor();
        // Hit radius is 12 screen pixels converted to map units: at factor 2 a point within 6 map
        // pixels is hit, and point 0 is tested before point 1.
        double hitRadius = 12 / zoomFactor;
        Point p = this.ToLogicCoords(location);
        for (int i = 0; i < 2; i += 1)
        {
          if (this.m_CalibrationPoints[i].HasValue)
          {
            Vector v = new Vector(this.m_CalibrationPoints[i].Value.X - p.X, this.m_CalibrationPoints[i].Value.Y - p.Y);
            if (v.Length <= hitRadius)
            {
              type = DragTargetType.CalibrationPoint;
              target = i;
              break;
            }
          }
        }
      }


      // Scan points are only draggable through the balloon's relocate command, never by a direct
      // mouse press.
      if ((type == DragTargetType.None)
        && (this.m_Mode == ViewMode.Scan) && (cause == DragCauseType.Cmd))
      {
        double zoomFactor = this.GetZoomFactor();
        double hitRadius = 12 / zoomFactor;
        Point p = this.ToLogicCoords(location);
        Vector v = new Vector(p.X, p.Y);
        var vertex = m_ProjectManagement.CurrentSnapshot.GetVertexIn(v, hitRadius);
        if (vertex != null)
        {
          type = DragTargetType.ScanPoint;
          target = vertex;
        }
      }
      // Only access points with a manually placed location can be dragged.
      if ((type == DragTargetType.None)
          && (this.m_Mode == ViewMode.Visualization) && (cause == DragCauseType.Mouse))
      {
        var apNames = GetHittedBssids(location);
        foreach (var apName in apNames)
        {
          if (this.m_ProjectManagement.CurrentSnapshot.AccessPointLocations.ContainsKey(apName))
          {
            type = DragTargetType.AccessPoint;
            target = apName;
            break;
          }
        }
      }

      // Any mouse press inside the client area that hit nothing else pans the view; a command
      // press that hit nothing leaves the type None.
      if (type == DragTargetType.None)
      {
        if (this.ClientRectangle.Contains(location) && cause == DragCauseType.Mouse)
        {
          type = DragTargetType.View;
          target = null;
        }
      }
    }


    private void DragLoad(DragTargetType type, object target)
    {
      // Copies the target's stored position into its working field, truncating fractional
      // coordinates.
      if (type == DragTargetType.AccessPoint)
      {
        var apName = (string)target;
        var apLocation = this.m_ProjectManagement.CurrentSnapshot.AccessPointLocations[apName];
        this.m_AccessPointOrigin = new Point((int)apLocation.X, (int)apLocation.Y);
      }
      else if (type == DragTargetType.ScanPoint)
      {
        var vertex = (Vertex)target;
        this.m_ScanPointOrigin = new Point((int)vertex.X, (int)vertex.Y);
      }
      else if (type == DragTargetType.CalibrationPoint)
      {
        var index = (int)target;
        PointF calibrationLocation = this.m_CalibrationPoints[index].Value;
        this.m_CalibrationPointOrigin = new Point((int)calibrationLocation.X, (int)calibrationLocation.Y);
      }
    }

    private void DragSave(DragTargetType type, object target)
    {
      // Writes the final working position back to the snapshot, marks it changed and clears the
      // working field.
      if (type == DragTargetType.AccessPoint)
      {
        var apName = (string)target;
        this.m_ProjectManagement.CurrentSnapshot.AccessPointLocations[apName] = m_AccessPointOrigin;
        this.m_ProjectManagement.CurrentSnapshot.HasChanges = true;
        this.m_AccessPointOrigin = Point.Empty;
        this.UpdateOverlayImages();
      }
      else if (type == DragTargetType.ScanPoint)
      {
        var vertex = (Vertex)target;
        var vector = new Vector(m_ScanPointOrigin.X, m_ScanPointOrigin.Y);

        // Relocating a scan point refreshes the heat map, which only renders in Visualization
        // mode, and the overlay.
        this.m_ProjectManagement.CurrentSnapshot.RelocatePoint(vertex, vector);
        this.m_ProjectManagement.CurrentSnapshot.HasChanges = true;
        this.m_ScanPointOrigin = Point.Empty;

        this.UpdateHeatmap();
        this.UpdateOverlayImages();
      }
      else if (type == DragTargetType.CalibrationPoint)
      {
        var index = (int)target;
        // Stores the calibration point and tells subscribers about the new pair.
        this.m_CalibrationPoints[index] = this.m_CalibrationPointOrigin;
        this.m_CalibrationPointOrigin = Point.Empty;
        this.UpdateOverlayImages();
        CalibrationPointsChanged?.Invoke(this.m_CalibrationPoints);
      }
    }

    private void DragBegin(Point location, DragCauseType cause)
    {
      // A press during an active drag is ignored, so a command drag is not replaced by a mouse
      // drag.
      if (this.m_DragTargetType == DragTargetType.None)
      {
        this.DragHitTest(location, cause, out this.m_DragTargetType, out this.m_DragTarget);
        this.DragLoad(this.m_DragTargetType, this.m_DragTarget);
        // Records the target's starting position so DragContinue and DragEnd can add the total
        // offset to it.
        switch (this.m_DragTargetType)
        {
          case DragTargetType.View:
            this.m_DragTargetPosition = this.m_ViewOrigin;
            break;
          case DragTargetType.AccessPoint:
            this.m_DragTargetPosition = this.m_AccessPointOrigin;
            break;
          case DragTargetType.ScanPoint:
            this.m_DragTargetPosition = this.m_ScanPointOrigin;
            break;
          case DragTargetType.CalibrationPoint:
            this.m_DragTargetPosition = this.m_CalibrationPointOrigin;
            break;
        }


        this.m_DragMousePosition = location;
        this.m_IsDragged = false;
      }
    }

    private void DragContinue(Point location)
    {
      if (this.m_DragTargetType != DragTargetType.None)
      {
        // The offset is the total mouse movement since the press in map units: at factor 2, 40
        // screen pixels right becomes 20 map pixels.
        Size offset = new Size(location.X - m_DragMousePosition.X, location.Y - m_DragMousePosition.Y);
        offset = this.ToLogicCoords(offset);
        switch (this.m_DragTargetType)
        {
          case DragTargetType.View:
          {
            Size clientSize = this.ToLogicCoords(this.ClientSize);
            int marginX = Math.Max(0, (clientSize.Width - this.m_CanvasSize.Width) / 2);
            int marginY = Math.Max(0, (clientSize.Height - this.m_CanvasSize.Height) / 2);
            // Panning subtracts the offset so the map follows the mouse; the clamp matches
            // UpdateViewOrigin.
            int x = Math.Max(0 - marginX, Math.Min(this.m_DragTargetPosition.X - offset.Width, this.m_CanvasSize.Width - clientSize.Width + marginX));
            int y = Math.Max(0 - marginY, Math.Min(this.m_DragTargetPosition.Y - offset.Height, this.m_CanvasSize.Height - clientSize.Height + marginY));
            this.m_ViewOrigin = new Point(x, y);
          }

            break;
          case DragTargetType.AccessPoint:
          {
            // Dragged points add the offset and stay inside [0, canvas size] on each axis.
            int x = Math.Max(0, Math.Min(this.m_DragTargetPosition.X + offset.Width, this.m_CanvasSize.Width));
            int y = Math.Max(0, Math.Min(this.m_DragTargetPosition.Y + offset.Height, this.m_CanvasSize.Height));
            this.m_AccessPointOrigin = new Point(x, y);
          }

            break;
          case DragTargetType.ScanPoint:
          {
            int x = Math.Max(0, Math.Min(this.m_DragTargetPosition.X + offset.Width, this.m_CanvasSize.Width));
            int y = Math.Max(0, Math.Min(this.m_DragTargetPosition.Y + offset.Height, this.m_CanvasSize.Height));
            this.m_ScanPointOrigin = new Point(x, y);
          }

            break;
          case DragTargetType.CalibrationPoint:
          {
            int x = Math.Max(0, Math.Min(this.m_DragTargetPosition.X + offset.Width, this.m_CanvasSize.Width));
            int y = Math.Max(0, Math.Min(this.m_DragTargetPosition.Y + offset.Height, this.m_CanvasSize.Height));
            this.m_CalibrationPointOrigin = new Point(x, y);
          }

            break;
        }

        this.m_IsDragged = true;
        this.Invalidate();
      }
    }

    private void DragEnd(Point location, out bool dragged)
    {
      // Reports whether the mouse moved; a press and release without movement saves nothing and
      // only resets the drag state.
      dragged = this.m_IsDragged;
      if (this.m_DragTargetType != DragTargetType.None)
      {
        if (this.m_IsDragged)
        {
          // The final position is recomputed from the release point with the same clamps as
          // DragContinue before it is saved.
          Size offset = new Size(location.X - m_DragMousePosition.X, location.Y - m_DragMousePosition.Y);
          offset = this.ToLogicCoords(offset);
          switch (this.m_DragTargetType)
          {
            case DragTargetType.View:
            {
              Size clientSize = this.ToLogicCoords(this.ClientSize);
              int marginX = Math.Max(0, (clientSize.Width - this.m_CanvasSize.Width) / 2);
              int marginY = Math.Max(0, (clientSize.Height - this.m_CanvasSize.Height) / 2);
              int x = Math.Max(0 - marginX, Math.Min(this.m_DragTargetPosition.X - offset.Width, this.m_CanvasSize.Width - clientSize.Width + marginX));
              int y = Math.Max(0 - marginY, Math.Min(this.m_DragTargetPosition.Y - offset.Height, this.m_CanvasSize.Height - clientSize.Height + marginY));
              this.m_ViewOrigin = new Point(x, y);
            }

              break;
            case DragTargetType.AccessPoint:
            {
              int x = Math.Max(0, Math.Min(this.m_DragTargetPosition.X + offset.Width, this.m_CanvasSize.Width));
              int y = Math.Max(0, Math.Min(this.m_DragTargetPosition.Y + offset.Height, this.m_CanvasSize.Height));
              this.m_AccessPointOrigin = new Point(x, y);
            }

              break;
            case DragTargetType.ScanPoint:
            {
              int x = Math.Max(0, Math.Min(this.m_DragTargetPosition.X + offset.Width, this.m_CanvasSize.Width));
              int y = Math.Max(0, Math.Min(this.m_DragTargetPosition.Y + offset.Height, this.m_CanvasSize.Height));
              this.m_ScanPointOrigin = new Point(x, y);
            }

              break;
            case DragTargetType.CalibrationPoint:
            {
              int x = Math.Max(0, Math.Min(this.m_DragTargetPosition.X + offset.Width, this.m_CanvasSize.Width));
              int y = Math.Max(0, Math.Min(this.m_DragTargetPosition.Y + offset.Height, this.m_CanvasSize.Height));
              this.m_CalibrationPointOrigin = new Point(x, y);
            }

              break;
          }

          this.DragSave(this.m_DragTargetType, this.m_DragTarget);
          this.Invalidate();
        }

        // Drag state is reset in every case so the next press can start a new drag.
        this.m_DragTargetType = DragTargetType.None;
        this.m_DragTarget = null;
        this.m_DragTargetPosition = Point.Empty;
        this.m_DragMousePosition = Point.Empty;
        this.m_IsDragged = false;
      }
    }

    /// <summary>
    /// Raises the <see cref="Control.Paint"/> event.
    /// </summary>
    /// <param name="args">
    /// A <see cref="System.Windows.Forms.PaintEventArgs"/> that contains the event data.
    /// </param>
    protected override void OnPaint(PaintEventArgs args)
    {
      base.OnPaint(args);

      // DPI factors relative to 96; below 150% the small marker images are used, otherwise the
      // double-size ones.
      var dpiFactor = new PointF(args.Graphics.DpiX / 96f, args.Graphics.DpiY / 96f);
      bool isLowDpi = Math.Max(dpiFactor.X, dpiFactor.Y) < 1.5f;
      var state = args.Graphics.Save();

      args.Graphics.SmoothingMode = SmoothingMode.HighQuality;

      // Tiled background first, then the map, then mode-specific layers, and finally the ghost of
      // any dragged marker on top.
      using (var brush = new TextureBrush(Properties.Resources.Srv_WorkBackground_670x516))
      {
        args.Graphics.FillRectangle(brush, this.ClientRectangle);
      }

      if (this.m_SurveyData != null)
      {
        this.DrawImage(args.Graphics, this.m_SurveyData.MapImage, Point.Empty, this.m_SurveyData.MapSize);
        if (this.m_Mode == ViewMode.Visualization)
        {
          if (this.m_VisualizationImage != null)
          {
            this.DrawImage(args.Graphics, this.m_VisualizationImage, Point.Empty, this.m_SurveyData.MapSize);
          }
          else
          {
            // A 50% grey veil over the whole client area stands in for the heat map while it is
            // missing, rendering or failed.
            using (var brush = new SolidBrush(Color.FromArgb(128, Color.Gray.R, Color.Gray.G, Color.Gray.B)))
            {
              args.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
          }

          if (this.m_OverlayImage != null)
          {
            this.DrawImage(args.Graphics, this.m_OverlayImage, Point.Empty, this.m_SurveyData.MapSize);
          }
        }
        else if (this.m_Mode == ViewMode.Calibration)
        {
          Image pic = isLowDpi ? Properties.Resources.Srv_Point_12x18 : Properties.Resources.Srv_Point_24x36;
          if (this.m_CalibrationPoints[0].HasValue)
          {
            Point p1, p2;
            p1 = this.ToScreenCoords(this.m_CalibrationPoints[0].Value);
            if (this.m_CalibrationPoints[1].HasValue)
            {
              p2 = this.ToScreenCoords(this.m_CalibrationPoints[1].Value);
              // The calibration line is three strokes, a dark halo 5 wide, white 4 wide and steel
              // blue 2 wide, each scaled by the horizontal DPI factor.
              using (var outerPen = new Pen(Color.FromArgb(100, Color.Black), 5 * dpiFactor.X))
              {
                args.Graphics.DrawLine(outerPen, p1, p2);
              }

              using (var outerPen = new Pen(Color.White, 4 * dpiFactor.X))
              {
                args.Graphics.DrawLine(outerPen, p1, p2);
              }

              using (var outerPen = new Pen(Color.SteelBlue, 2 * dpiFactor.X))
              {
                args.Graphics.DrawLine(outerPen, p1, p2);
              }

              // Pins are placed so the point lies 19/24 of the way down the image: a 12x18 pin is
              // drawn 6 px left and 14 px above it. The second pin is drawn first so the first one
              // ends up on top.
              p2 = new Point(p2.X - (pic.Width / 2), p2.Y - (19 * pic.Height / 24));
              args.Graphics.DrawImage(pic, new System.Drawing.Rectangle(p2, pic.Size));
            }

            p1 = new Point(p1.X - (pic.Width / 2), p1.Y - (19 * pic.Height / 24));
            args.Graphics.DrawImage(pic, new System.Drawing.Rectangle(p1, pic.Size));
          }
        }
        else if (this.m_Mode == ViewMode.Scan)
        {
          if (this.m_OverlayImage != null)
          {
            this.DrawImage(args.Graphics, this.m_OverlayImage, Point.Empty, this.m_SurveyData.MapSize);
          }

          if ((this.m_ScanVertex != null) && this.ScanMarkerImage != null)
          {
            Image pic = this.ScanMarkerImage;
            Point loc = new Point((int)this.m_ScanVertex.X, (int)this.m_ScanVertex.Y);
            loc = this.ToScreenCoords(loc);
            // The scan marker is centred on the pending vertex.
            loc = new Point((loc.X - (pic.Width / 2)), (loc.Y - (pic.Height / 2)));
            var rect = new System.Drawing.Rectangle(loc, pic.Size);
            args.Graphics.DrawImage(pic, rect);
          }
        }

        if (this.m_DragTargetType == DragTargetType.AccessPoint)
        {
          Image pic = isLowDpi ? Properties.Resources.Srv_AccessPointTransparent_29x32 : Properties.Resources.Srv_AccessPointTransparent_58x64;
          Point loc = this.ToScreenCoords(this.m_AccessPointOrigin);
          // The access point ghost is anchored bottom-centre, the same as its hit box in
          // GetHittedBssids.
          loc = new Point((loc.X - (pic.Width / 2)), (loc.Y - pic.Height));
          var rect = new System.Drawing.Rectangle(loc, pic.Size);
          args.Graphics.DrawImage(pic, rect);
        }
        else if (this.m_DragTargetType == DragTargetType.ScanPoint)
        {
          Point loc = this.ToScreenCoords(this.m_ScanPointOrigin);
          Image pic;
          switch ((ScanPointMarkerStyle)Properties.Settings.Default.ScanPointMarkerType)
          {
            case ScanPointMarkerStyle.Simple:
            default:
              pic = isLowDpi ? Properties.Resources.Srv_PointTransparent_12x18 : Properties.Resources.Srv_PointTransparent_24x36;
              loc = new Point((loc.X - (pic.Width / 2)), (loc.Y - (19 * pic.Height / 24)));
              break;

            case ScanPointMarkerStyle.Detailed:
              pic = isLowDpi ? Properties.Resources.Srv_DetailedPointTransparent_32x41 : Properties.Resources.Srv_DetailedPointTransparent_64x82;
              // Detailed markers sit with the point 21/24 of the way down the image.
              loc = new Point((loc.X - (pic.Width / 2)), (loc.Y - (21 * pic.Height / 24)));
              break;
          }

          var rect = new System.Drawing.Rectangle(loc, pic.Size);
          args.Graphics.DrawImage(pic, rect);
        }
        else if (this.m_DragTargetType == DragTargetType.CalibrationPoint)
        {
          Image pic = isLowDpi ? Properties.Resources.Srv_PointTransparent_12x18 : Properties.Resources.Srv_PointTransparent_24x36;
          Point loc = this.ToScreenCoords(this.m_CalibrationPointOrigin);
          loc = new Point((loc.X - (pic.Width / 2)), (loc.Y - (19 * pic.Height / 24)));
          var rect = new System.Drawing.Rectangle(loc, pic.Size);
          args.Graphics.DrawImage(pic, rect);
        }
      }

      args.Graphics.Restore(state);
    }

    /// <summary>
    /// Raises the <see cref="Control.MouseDown"/> event.
    /// </summary>
    /// <param name="args">
    /// A <see cref="System.Windows.Forms.MouseEventArgs"/> that contains the event data.
    /// </param>
    protected override void OnMouseDown(MouseEventArgs args)
    {
      base.OnMouseDown(args);
      // Only the left button starts a drag; any button closes the balloon, so the click's release
      // can open a fresh one.
      if (args.Button == MouseButtons.Left)
      {
        this.DragBegin(args.Location, DragCauseType.Mouse);
      }

      this.m_UniversalBalloon.Hide();
    }

    /// <summary>
    /// Raises the <see cref="Control.MouseMove"/> event.
    /// </summary>
    /// <param name="args">
    /// A <see cref="System.Windows.Forms.MouseEventArgs"/> that contains the event data.
    /// </param>
    protected override void OnMouseMove(MouseEventArgs args)
    {
      base.OnMouseMove(args);
      // Hover position is only updated when not dragging; during a drag moves go to DragContinue.
      if (this.m_DragTargetType == DragTargetType.None)
      {
        this.m_HoveredMapPosition = this.ToLogicCoords(args.Location);
        this.OnHoveredMapPositionChanged(EventArgs.Empty);
      }
      else
      {
        this.DragContinue(args.Location);
      }
    }

    /// <summary>
    /// Raises the <see cref="Control.MouseLeave"/> event.
    /// </summary>
    /// <param name="args">
    /// A <see cref="System.EventArgs"/> that contains the event data.
    /// </param>
    protected override void OnMouseLeave(EventArgs args)
    {
      base.OnMouseLeave(args);
      // Leaving the control clears the hover position unless a drag is running, so a drag can
      // leave and re-enter.
      if (this.m_DragTargetType == DragTargetType.None)
      {
        this.m_HoveredMapPosition = null;
        this.OnHoveredMapPositionChanged(EventArgs.Empty);
      }
    }

      /// <summary>
      /// Raises the <see cref="Control.MouseUp"/> event.
      /// </summary>
      /// <param name="args">
      /// A <see cref="System.Windows.Forms.MouseEventArgs"/> that contains the event data.
      /// </param>
      protected override void OnMouseUp(MouseEventArgs args)
      {
          base.OnMouseUp(args);
          // Only left-button releases act; a release that ended a real drag does nothing more.
          if (args.Button == MouseButtons.Left)
          {
              bool isDragged;
              DragEnd(args.Location, out isDragged);
              if (!isDragged)
              {
                  // In Calibration a click inside the map fills the first empty slot; with both
                  // points placed the click is ignored, and the method returns in all cases.
                  if (this.m_Mode == ViewMode.Calibration)
                  {
                      var p = ToLogicCoords(args.Location);
                      var rect = new System.Drawing.Rectangle(System.Drawing.Point.Empty, this.m_CanvasSize);
                      if (rect.Contains(p))
                      {
                          for (int i = 0; i < 2; i += 1)
                          {
                              if (!this.m_CalibrationPoints[i].HasValue)
                              {
                                  this.m_CalibrationPoints[i] = p;
                                  this.Invalidate();
                                  CalibrationPointsChanged.Invoke(m_CalibrationPoints);
                                  break;
                              }
                          }
                      }

                      return;
                  }

                  if (this.m_Mode == ViewMode.Scan)
                  {
                      double zoomFactor = this.GetZoomFactor();
                      var logicLocation = this.ToLogicCoords(args.Location);
                      Vector v = new Vector(logicLocation.X, logicLocation.Y);
                      // A click within 12 screen pixels of an existing scan point opens its
                      // balloon instead of creating a new point.
                      var vertex = m_ProjectManagement.CurrentSnapshot.GetVertexIn(v, 12 / zoomFactor);
                      if (vertex != null)
                      {
                          this.ShowScanPointBalloon(args.Location, vertex);
                          return;
                      }

                      // A new scan point needs the activator to allow one more point, no running
                      // scan, and a click inside the map; the vertex is drawn at once, then the
                      // scan starts.
                      if (Program.Base.Activator.UsingFeature(AppFeature.SurveyScanPointCreationPossibility, new object[] { m_ProjectManagement.CurrentSnapshot.ScanPointCount + 1 })
                        && !this.m_IsBusy)
                      {
                          System.Drawing.Rectangle surveyedArea = new System.Drawing.Rectangle(System.Drawing.Point.Empty, this.m_CanvasSize);
                          if (surveyedArea.Contains(logicLocation))
                          {
                              m_ScanVertex = new Vertex(v, null);
                              this.Invalidate();
                              this.StartScan();
                              return;
                          }
                      }
                  }
                  // show dropdown info panel
                  else if (this.m_Mode == ViewMode.Visualization)
                  {
                      // In Visualization a click opens the access point or heat-map balloon for
                      // that spot.
                      this.ShowVisualizationBalloon(args.Location);
                  }
              }
          }
      }

    /// <summary>
    /// Raises the <see cref="Control.MouseWheel"/> event.
    /// </summary>
    /// <param name="args">
    /// A <see cref="System.Windows.Forms.MouseEventArgs"/> that contains the event data.
    /// </param>
    protected override void OnMouseWheel(MouseEventArgs args)
    {
      base.OnMouseWheel(args);
      if (args.Delta != 0)
      {
        // One power step per event in the wheel's direction, whatever the delta size, snapped to a
        // whole power and centred on the cursor.
        double zpr = Math.Round(this.m_ZoomPower + Math.Sign(args.Delta));
        this.ZoomTo(zpr, args.Location);
      }
    }

      /// <summary>
      /// Raises the <see cref="Control.KeyDown"/> event and handles zoom and undo shortcuts.
      /// </summary>
      /// <param name="args">
      /// A <see cref="System.Windows.Forms.KeyEventArgs"/> that contains the event data.
      /// </param>
      protected override void OnKeyDown(KeyEventArgs args)
      {
          base.OnKeyDown(args);
          // Ctrl shortcuts: plus zooms in, minus zooms out, 0 fits the map, and Z undoes only in
          // Scan mode.
          if (args.Control)
          {
              switch (args.KeyCode)
              {
                  case Keys.Oemplus:
                  case Keys.Add:
                      this.ZoomIn();
                      break;
                  case Keys.OemMinus:
                  case Keys.Subtract:
                      this.ZoomOut();
                      break;
                  case Keys.D0:
                  case Keys.NumPad0:
                      this.ZoomFit();
                      break;
                  case Keys.Z:
                      if (m_Mode == ViewMode.Scan)
                      {
                          Undo();
                      }
                      break;
              }

          }
      }
      /// <summary>
      /// Raises the <see cref="Control.SizeChanged"/> event.
      /// </summary>
      /// <param name="args">
      /// A <see cref="System.EventArgs"/> that contains the event data.
      /// </param>
      protected override void OnSizeChanged(EventArgs args)
    {
      base.OnSizeChanged(args);
      // Half the size change is passed as the offset so the view stays centred: growing 200 px
      // wide at factor 1 moves the origin 100 map pixels left. On the first call the previous size
      // is Empty, so the offset is half the full size.
      Size offset = new Size((this.Width - m_ControlSize.Width) / 2, (this.Height - m_ControlSize.Height) / 2);
      this.UpdateViewOrigin(offset);
      this.m_ControlSize = this.Size;
    }

    /// <summary>
    /// Raises the <see cref="E:HoveredMapPositionChanged" /> event.
    /// </summary>
    /// <param name="args">
    /// A <see cref="EventArgs" /> that contains the event data.
    /// </param>
    /// <exception cref="ArgumentNullException">args is null.</exception>
    protected virtual void OnHoveredMapPositionChanged(EventArgs args)
    {
      // Null args are rejected before the event is raised.
      if (args == null)
      {
        throw new ArgumentNullException("args", "The parameter value is null.");
      }

      HoveredMapPositionChanged?.Invoke(this, args);
    }

    /// <summary>
    /// Gets the map position under the cursor, or null when the cursor is outside the control.
    /// </summary>
    public Point? HoveredMapPosition
    {
      get { return this.m_HoveredMapPosition; }
    }

    /// <summary>
    /// Occurs when hovered map position was changed.
    /// </summary>
    public event EventHandler HoveredMapPositionChanged;

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="System.Windows.Forms.Control"/> and
    /// its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">
    /// true to release both managed and unmanaged resources; false to release only unmanaged
    /// resources.
    /// </param>
    [SuppressMessage("Microsoft.Usage", "CA2213", Justification = "Not owned.")]
    protected override void Dispose(bool disposing)
    {
      // Disposing the container also disposes the balloon, which was created with it.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Shared popup for access point, heat-map and scan point content; each Show call replaces its
    /// content.
    /// </summary>
    private Controls.Balloon m_UniversalBalloon;

    /// <summary>
    /// Creates the balloon inside the component container and sets AutoScaleMode to None, so DPI
    /// scaling comes only from the manual DPI factors used in this view.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();

      // pop-up contol
      this.m_UniversalBalloon = new NetSpot.Controls.Balloon(this.components);
      this.SuspendLayout();

      // m_UniversalBalloon
      this.m_UniversalBalloon.ArrowSize = 15;
      this.m_UniversalBalloon.BackColor = System.Drawing.Color.White;
      this.m_UniversalBalloon.Opacity = 0.95D;
      this.m_UniversalBalloon.Padding = new System.Windows.Forms.Padding(5);
      this.m_UniversalBalloon.Closing += this.UniversalBalloon_Closing;

      // control

      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.DoubleBuffered = true;
      this.Name = "SurveyWorkView";
      this.Size = new System.Drawing.Size(527, 325);

      this.ResumeLayout(false);
        }
    }
}
