/*
 * Shows the Wi-Fi networks found by periodic scans in a virtual-mode grid and keeps their checked,
 * selected and connected state in step with a details window. Scanner events are moved onto the UI
 * thread, and ProcessScanResult merges each result into Networks, which is keyed by BSSID.
 * UpdateRows then appends new networks to Rows, sorts or filters Rows, restores the selection,
 * auto-checks networks and refreshes the connected network. The grid holds no data of its own: it
 * asks for every cell through Grid_CellValueNeeded, using a row index into Rows. Any change to the
 * order of Rows therefore changes what is drawn, and must be followed by SelectRow and an
 * invalidate. Check, selection and connection changes raise this control's events so that
 * listeners such as the details tabs can react.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using NetSpot.Controls;
using NetSpot.Core.Activation;
using NetSpot.Discover.Components;
using NetSpot.Discover.Details;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Wlan;

namespace NetSpot.Discover {
  /// <summary>
  /// The grid hands its column rules and row colouring to this control, and the same object is the
  /// comparer passed to Rows.Sort, so sorting reads SortColumn and SortDirection at call time.
  /// </summary>
  public class DiscoverView : UserControl, IColumnBehaviorProvider, IRowAppearanceProvider, IComparer<Network>,
    INetworksProvider {
    #region Constants
    /// <summary>
    /// Each switch on a grid column compares the column's Name with these strings, so each value
    /// must equal the Name that InitializeComponent gives the column.
    /// </summary>
    private const string CUSTOM_ORDER_COLUMN  = "CustomOrderColumn";
    private const string SELECTION_COLUMN     = "SelectionColumn";
    private const string ICON_COLUMN          = "IconColumn";
    private const string SSID_COLUMN          = "SsidColumn";
    private const string BSSID_COLUMN         = "BssidColumn";
    private const string ALIAS_COLUMN         = "AliasColumn";
    private const string GRAPH_COLUMN         = "GraphColumn";
    private const string SIGNAL_COLUMN        = "SignalColumn";
    private const string PERCENTAGE_COLUMN    = "PercentageColumn";
    private const string MIN_COLUMN           = "MinColumn";
    private const string MAX_COLUMN           = "MaxColumn";
    private const string AVERAGE_COLUMN       = "AverageColumn";
    private const string LEVEL_COLUMN         = "LevelColumn";
    private const string BAND_COLUMN          = "BandColumn";
    private const string CHANNEL_COLUMN       = "ChannelColumn";
    private const string WIDTH_COLUMN         = "WidthColumn";
    private const string VENDOR_COLUMN        = "VendorColumn";
    private const string SECURITY_COLUMN      = "SecurityColumn";
    private const string MODE_COLUMN          = "ModeColumn";
    private const string TIME_COLUMN          = "TimeColumn";
    private const string FILL_COLUMN          = "FillColumn";

    /// <summary>
    /// Shown in the signal and percentage cells when the signal equals -96, the value that
    /// Grid_CellValueNeeded treats as "no signal" and as the floor of the graph.
    /// </summary>
    private const string NO_SIGNAL            = "-";
    private const string SIGNAL_FORMAT        = "#0";
    private const string PERCENTAGE_FORMAT    = "#0";
    private const string BAND_FORMAT          = "0.#";
    /// <summary>
    /// The channel cell is CHANNEL_FORMAT(channel, suffix), where the suffix is
    /// SECONDARY_CHANNEL_FORMAT(sign, |offset|). For example, channel 6 with secondary -2 gives "-
    /// 2" and then "6 - 2". With secondary 0 the suffix is empty, giving "6 ".
    /// </summary>
    private const string CHANNEL_FORMAT       = "{0} {1}";
    private const string SECONDARY_CHANNEL_FORMAT = "{0} {1}";
    private const string WIDTH_FORMAT         = "{0} {1}";
    private const string SECONDARY_WIDTH_FORMAT = "{0} {1}";
    private const string PLUS                 = "+";
    private const string MINUS                = "-";

    private const string NO_VENDOR            = "-";
    #endregion
    #region Properties
    /// <summary>
    /// Set by each constructor call, so it refers to the most recently constructed view.
    /// </summary>
    public static DiscoverView Instance;

    /// <summary>
    /// Builds a new list from the dictionary values on every read. Callers get a snapshot in
    /// dictionary order, not in grid order.
    /// </summary>
    IReadOnlyList<Network> INetworksProvider.Networks { get { return Networks.Values.ToList(); } }

    /// <summary>
    /// Every network seen since construction, keyed by BSSID. The code here only adds entries. A
    /// network that leaves the air stays here and is marked absent.
    /// </summary>
    public Dictionary<string, Network> Networks { get; } = new Dictionary<string, Network>();
    /// <summary>
    /// Display order of the grid: grid row i shows Rows[i]. FilterRows may replace this list with
    /// the one the filter returns.
    /// </summary>
    private List<Network> Rows = new List<Network>();
    private Network SelectedNetwork;
    private Network ConnectedNetwork;
    private string SortColumn;
    private ListSortDirection SortDirection;
    /// <summary>
    /// Number of rows the current filter marks as discarded, as reported by the filter. The stat
    /// label subtracts it from Rows.Count.
    /// </summary>
    private int DiscardedRowCount;
    /// <summary>
    /// Kept in step by ToggleRow and ToggleRows. UpdateToggleHeaderCellState compares it with
    /// Rows.Count to choose the header check state.
    /// </summary>
    private int CheckedRowCount;
    private Filter FilterComponent = new Filter();
    /// <summary>
    /// Set when starting an alias edit paused a running scan, so that ending the edit resumes it.
    /// It is not touched when the scan was already stopped.
    /// </summary>
    private bool IsScanned;

    /// <summary>
    /// Forwards to the scanner component's provider. ResumePauseBtn_ToggledChanged asks the main
    /// form to create one when it is still null.
    /// </summary>
    public WlanScanner WlanScanner {
      get { return Scanner.Provider; }
      set { Scanner.Provider = value; }
    }
    public DetailsForm DetailsWindow { get; }
    #endregion
    #region Scan Statistics
    /// <summary>
    /// Incremented once per processed scan result. A value of 0 means no result has arrived yet,
    /// which UpdateViewport uses to choose between the no-connection screen and the grid.
    /// </summary>
    public int LastScanNumber { get; private set; }
    public TimeSpan LastUpdateTime { get; private set; }
    #endregion
    #region Events
    public event NetworkEventHandler NetworkChecked;
    public event NetworkEventHandler NetworkUnchecked;
    public event NetworkEventHandler NetworkSelected;
    public event NetworkEventHandler NetworkUnselected;
    public event NetworkEventHandler NetworkConnected;
    public event NetworkEventHandler NetworkDisconnected;
    #endregion
    #region DPI Scaling
    /// <summary>
    /// ScaleFactor is recomputed in OnLoad as current DPI divided by design DPI, for example 144/96
    /// = 1.5. These fields are static, so every instance shares the last computed values.
    /// </summary>
    public static PointF DevelopmentDpi = new PointF(96f, 96f); // Values at which controls were designed.
    public static PointF CurrentDpi = DevelopmentDpi;
    public static PointF ScaleFactor = new PointF(1f, 1f); // CurrentDpi / DevelopmentDpi
    #endregion
    /// <summary>
    /// InitializeComponent must run first because it creates the columns and buttons that the
    /// localized texts are written to. The scanner and clock handlers are attached last, after the
    /// grid has its behavior and appearance providers.
    /// </summary>
    public DiscoverView() {
      Instance = this;
      InitializeComponent(); // Fill controls with DEFAULT values
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      // Setup localized texts of controls
      SelectionColumn.ToolTipText = Lang.DSCV_COL_TIP_CHOICE;
      IconColumn.ToolTipText = Lang.DSCV_COL_TIP_ICON;
      SsidColumn.HeaderText = Lang.DSCV_COL_SSID;
      SsidColumn.ToolTipText = Lang.DSCV_COL_TIP_SSID;
      BssidColumn.HeaderText = Lang.DSCV_COL_BSSID;
      BssidColumn.ToolTipText = Lang.DSCV_COL_TIP_BSSID;
      AliasColumn.HeaderText = Lang.DSCV_COL_ALIAS;
      AliasColumn.ToolTipText = Lang.DSCV_COL_TIP_ALIAS;
      GraphColumn.HeaderText = Lang.DSCV_COL_GRAPH;
      GraphColumn.ToolTipText = Lang.DSCV_COL_TIP_GRAPH;
      SignalColumn.HeaderText = Lang.DSCV_COL_RSSI;
      SignalColumn.ToolTipText = string.Format(Lang.DSCV_COL_TIP_RSSI, Lang.GLOB_DBM);
      PercentageColumn.HeaderText = Lang.DSCV_COL_PERCENTAGE;
      PercentageColumn.ToolTipText = Lang.DSCV_COL_TIP_PERCENTAGE;
      MinColumn.HeaderText = Lang.DSCV_COL_MIN;
      MinColumn.ToolTipText = string.Format(Lang.DSCV_COL_TIP_MIN, Lang.GLOB_DBM);
      MaxColumn.HeaderText = Lang.DSCV_COL_MAX;
      MaxColumn.ToolTipText = string.Format(Lang.DSCV_COL_TIP_MAX, Lang.GLOB_DBM);
      AverageColumn.HeaderText = Lang.DSCV_COL_AVERAGE;
      AverageColumn.ToolTipText = string.Format(Lang.DSCV_COL_TIP_AVERAGE, Lang.GLOB_DBM);
      LevelColumn.HeaderText = Lang.DSCV_COL_LEVEL;
      LevelColumn.ToolTipText = Lang.DSCV_COL_TIP_LEVEL;
      BandColumn.HeaderText = Lang.DSCV_COL_BAND;
      BandColumn.ToolTipText = string.Format(Lang.DSCV_COL_TIP_BAND, Lang.GLOB_GHZ);
      ChannelColumn.HeaderText = Lang.DSCV_COL_CHANNEL;
      ChannelColumn.ToolTipText = Lang.DSCV_COL_TIP_CHANNEL;
      WidthColumn.HeaderText = Lang.DSCV_COL_WIDTH;
      WidthColumn.ToolTipText = Lang.DSCV_COL_TIP_WIDTH;
      VendorColumn.HeaderText = Lang.DSCV_COL_VENDOR;
      VendorColumn.ToolTipText = Lang.DSCV_COL_TIP_VENDOR;
      SecurityColumn.HeaderText = Lang.DSCV_COL_SECURITY_MODE;
      SecurityColumn.ToolTipText = Lang.DSCV_COL_TIP_SECURITY_MODE;
      ModeColumn.HeaderText = Lang.DSCV_COL_PHY_MODE;
      ModeColumn.ToolTipText = Lang.DSCV_COL_TIP_PHY_MODE;
      TimeColumn.HeaderText = Lang.DSCV_COL_TIME;
      TimeColumn.ToolTipText = Lang.DSCV_COL_TIP_TIME;

      ResumePauseBtn.Text = Lang.DSCV_BTN_RESUME;
      DetailsBtn.Text = Lang.DSCV_BTN_DETAILS;
      ScanIntervalLabel.Text = Lang.DSCV_SCAN_INTERVAL;
      FilterLabel.Text = Lang.DSCV_FILTER;
      Sec5MenuItem.Text = string.Format(Lang.DSCV_CMB_SCAN_INTERVAL, 5, Lang.GLOB_SEC);
      Sec10MenuItem.Text = string.Format(Lang.DSCV_CMB_SCAN_INTERVAL, 10, Lang.GLOB_SEC);
      Sec30MenuItem.Text = string.Format(Lang.DSCV_CMB_SCAN_INTERVAL, 30, Lang.GLOB_SEC);
      Min1MenuItem.Text = string.Format(Lang.DSCV_CMB_SCAN_INTERVAL, 1, Lang.GLOB_MIN);

      // Sorting starts on BSSID in descending order, the defaults that the interface methods below
      // return.
      SortColumn = ((IColumnBehaviorProvider)this).GetDefaultSortColumnName();
      SortDirection = ((IColumnBehaviorProvider)this).GetDefaultSortDirection();
      Grid.ColumnBehavior = this;
      Grid.RowAppearance = this;
      DetailsWindow = new DetailsForm();
      Scanner.ConnectedNetworkBssidChanged += Scanner_ConnectedNetworkBssidChanged;
      Scanner.ScanSuccess += Scanner_ScanSuccess;
      Scanner.ScanInterrupted += Scanner_ScanInterrupted;
      Clock.Tick += Clock_Tick;
    }
    #region IColumnBehaviorProvider Implementation
    string IColumnBehaviorProvider.GetDefaultSortColumnName() {
      return BSSID_COLUMN;
    }
    ListSortDirection IColumnBehaviorProvider.GetDefaultSortDirection() {
      return ListSortDirection.Descending;
    }
    /// <summary>
    /// The sort indicator is shown only while the filter pattern is empty, since a non-empty
    /// pattern lets the filter decide the row order.
    /// </summary>
    bool IColumnBehaviorProvider.IsSortColumnVisible() {
      return FilterComponent.LastPattern == string.Empty;
    }
    bool IColumnBehaviorProvider.CanSortByColumn(string name) {
      // The hidden order column, the checkbox column, the icon column and the fill column are
      // excluded from sorting. The other Can* methods below use the same exclusion list.
      return name != CUSTOM_ORDER_COLUMN && name != SELECTION_COLUMN && name != ICON_COLUMN && name != FILL_COLUMN;
    }
    void IColumnBehaviorProvider.SortByColumn(string name, ListSortDirection direction) {
      SortRows(name, direction);
    }
    bool IColumnBehaviorProvider.CanResizeColumn(string name) {
      return name != CUSTOM_ORDER_COLUMN && name != SELECTION_COLUMN && name != ICON_COLUMN && name != FILL_COLUMN;
    }
    bool IColumnBehaviorProvider.CanReorderColumn(string name) {
      return name != CUSTOM_ORDER_COLUMN && name != SELECTION_COLUMN && name != ICON_COLUMN && name != FILL_COLUMN;
    }
    bool IColumnBehaviorProvider.CanReplaceColumn(string name) {
      return name != CUSTOM_ORDER_COLUMN && name != SELECTION_COLUMN && name != ICON_COLUMN && name != FILL_COLUMN;
    }
    bool IColumnBehaviorProvider.CanOpenContextMenuOnColumn(string name) {
      return name != CUSTOM_ORDER_COLUMN && name != SELECTION_COLUMN && name != ICON_COLUMN && name != FILL_COLUMN;
    }
    bool IColumnBehaviorProvider.CanBeColumnShownInContextMenu(string name) {
      return name != CUSTOM_ORDER_COLUMN && name != SELECTION_COLUMN && name != ICON_COLUMN && name != FILL_COLUMN;
    }
    /// <summary>
    /// SSID and BSSID are added to the exclusion list here, so those two columns can never be
    /// hidden.
    /// </summary>
    bool IColumnBehaviorProvider.CanHideColumn(string name) {
      return name != CUSTOM_ORDER_COLUMN && name != SELECTION_COLUMN && name != ICON_COLUMN && name != SSID_COLUMN &&
        name != BSSID_COLUMN && name != FILL_COLUMN;
    }
    #endregion
    #region IRowAppearanceProvider Implementation
    /// <summary>
    /// The index is a grid row index, which is also the index into Rows.
    /// </summary>
    bool IRowAppearanceProvider.IsRowDiscarded(int index) {
      return Rows[index].IsDiscarded;
    }
    /// <summary>
    /// Selected rows keep their original colour. Absent rows that are not discarded turn gray.
    /// Connected rows that are present turn green. The absent check comes first, so a connected but
    /// absent row is gray, and an absent, discarded row keeps its original colour.
    /// </summary>
    Color IRowAppearanceProvider.GetModifiedForegroundColorForRow(int index, Color original) {
      Network row = Rows[index];
      if (!row.IsSelected) {
        if (row.IsAbsent) {
          if (!row.IsDiscarded)
            return Color.FromArgb(255, 120, 120, 120);
        }
        else if (row.IsConnected) {
          return Color.FromArgb(255, 80, 160, 0);
        }
      }
      return original;
    }
    #endregion
    #region Public Methods
    /// <summary>
    /// Called when the view is shown (true) or left (false). Showing resumes scanning only if the
    /// scanner is ready. Leaving closes the details window, saves the checked BSSIDs and pauses.
    /// The method returns true in both cases.
    /// </summary>
    public bool Activate(bool state) {
      if (state) {
        if (Scanner.Ready) {
          ResumePauseBtn.Toggled = true;
        }
      }
      else {
        TryCloseDetails();
        SaveCheckedNetworkKeys();
        ResumePauseBtn.Toggled = false;
      }
      return true;
    }
    public void PerformSettingsChanged() {
      RestoreScanInterval();
    }
    /// <summary>
    /// Goes through a click on the toggle button, so the start runs through the same path as a user
    /// click. Nothing happens if the button is already toggled.
    /// </summary>
    public void StartScan() {
      if (!this.ResumePauseBtn.Toggled) {
        this.ResumePauseBtn.PerformClick();
      }
    }
    public void StopScan() {
      if (this.ResumePauseBtn.Toggled) {
        this.ResumePauseBtn.PerformClick();
      }
    }
    #endregion
    #region Private Methods
    /// <summary>
    /// Runs on the UI thread, because Scanner_ScanSuccess invokes it. Known BSSIDs are updated and
    /// new ones are added with a colour chosen by the current count, so colours follow discovery
    /// order. Afterwards, any network whose scan number is behind the current one was missing from
    /// this result and is marked absent. Example: A is seen in scan 1 but not in scan 2, so after
    /// scan 2 its number 1 is below 2 and A becomes absent.
    /// </summary>
    private void ProcessScanResult(WlanScanResult results) {
      this.LastScanNumber++;
      // The result time, converted by Clock, becomes the right edge of every graph cell and the
      // time stamp of this scan's history entries.
      this.LastUpdateTime = Clock.FromUtcDateTime(results.Time);
      foreach (var network in results.NetworkList) {
        var key = network.BSSID;
        Network row;
        if (this.Networks.TryGetValue(key, out row)) {
          row.Update(network, this.LastScanNumber, this.LastUpdateTime);
        }
        else {
          this.Networks.Add(
            key,
            new Network(key, network, Utilities.ColorForIndex(this.Networks.Count), this.LastScanNumber, this.LastUpdateTime)
          );
        }
      }
      foreach (var pair in this.Networks) {
        if (pair.Value.LastScanNumber < this.LastScanNumber) {
          pair.Value.UpdateAsAbsent(this.LastScanNumber, this.LastUpdateTime);
        }
      }
      // UpdateRows must come before the details refresh, so the details tabs see the new rows, the
      // new check states and the connected network.
      this.UpdateRows();
      // Update Details:
      this.DetailsWindow.SignalsTab.UpdateView();
      this.DetailsWindow.TabularDataTab.UpdateView();
      this.DetailsWindow.Channel2Tab.Channel2Graphs.UpdateView();
      this.DetailsWindow.Channel5Tab.Channel5Graphs.UpdateView();
    }
    /// <summary>
    /// Marks a pause on every network so that graphs drop to the floor at that point. Only the
    /// signals tab is refreshed.
    /// </summary>
    private void ProcessScanPause() {
      foreach (var pair in this.Networks) {
        pair.Value.SetPause();
      }
      this.UpdateRows();
      // Update Details:
      this.DetailsWindow.SignalsTab.UpdateView();
    }
    /// <summary>
    /// Returns true when the user picks Retry. Setting Toggled to that result restarts scanning
    /// through ResumePauseBtn_ToggledChanged on Retry and leaves it paused on Cancel.
    /// </summary>
    private bool ShowScanErrorForm(string exception, string reason) {
      this.TryCloseDetails();
      var result =
        System.Windows.Forms.DialogResult.Retry == MsgBox.Show(
          this.ParentForm,
          MsgBox.IconType.Warning,
          Lang.DSCV_MB_CAPT_SCAN_ERROR,
          Lang.DSCV_MB_SCAN_ERROR,
          MsgBox.Buttons.RetryCancel,
          true, exception, reason, true, UriList.UT_USER_GUIDE, true
        );
      this.UpdateViewport();
      this.ResumePauseBtn.Toggled = result;
      return result;
    }
    /// <summary>
    /// Looks up the connected BSSID among Rows. Networks are compared by reference: the old one is
    /// cleared and reported as disconnected before the new one is set and reported as connected. If
    /// no row matches, the field becomes null and only the disconnect event is raised.
    /// </summary>
    private void UpdateConnectedNetwork() {
      var bssid = Scanner.GetConnectedNetworkBssid();
      var connectedNetwork = this.Rows.Find(o => o.Bssid == bssid);
      if (connectedNetwork != this.ConnectedNetwork) {
        if (this.ConnectedNetwork != null) {
          this.ConnectedNetwork.IsConnected = false;
          this.OnNetworkDisconnected(new NetworkEventArgs(this.ConnectedNetwork));
        }
        this.ConnectedNetwork = connectedNetwork;
        if (this.ConnectedNetwork != null) {
          this.ConnectedNetwork.IsConnected = true;
          this.OnNetworkConnected(new NetworkEventArgs(this.ConnectedNetwork));
        }
      }
    }
    /// <summary>
    /// The order of steps matters. New networks are appended first, and RowCount is updated so the
    /// grid knows the new size. Rows are then sorted or filtered, and the selection is restored by
    /// key because indices have moved. Auto-checking happens after the reorder because ToggleRow
    /// takes an index, which IndexOf reads from the final order.
    /// </summary>
    private void UpdateRows() {
      var checkNetworks = new List<Network>();
      foreach (var pair in this.Networks) {
        // A network joins Rows only once, at the first UpdateRows after it appears in Networks. It
        // is auto-checked at that point if its SSID is familiar to the scanner or its BSSID was
        // saved as checked.
        if (!this.Rows.Contains(pair.Value)) {
          this.Rows.Add(pair.Value);
          if (
            Scanner.IsFamiliarSsid(pair.Value.Ssid) ||
            this.IsNetworkWasCheckedPreviousTime(pair.Key)
          ) {
            checkNetworks.Add(pair.Value);
          }
        }
      }
      // In virtual mode, RowCount is the only link between the grid and Rows, and it must match
      // Rows.Count before any cell is requested.
      this.Grid.RowCount = this.Rows.Count;
      this.UpdateViewport();
      this.UpdateDetailsBtn();
      this.UpdateFilterBox();
      this.UpdateFilterStatLabel();
      this.UpdateToggleHeaderCellState();
      if (this.FilterComponent.Enabled) {
        this.FilterRows(this.FilterComponent.LastPattern);
      }
      else {
        this.Rows.Sort(this);
        this.SelectRow(this.SelectedNetwork?.Key);
      }
      foreach (var network in checkNetworks) {
        this.ToggleRow(this.Rows.IndexOf(network));
      }
      this.UpdateConnectedNetwork();
      this.Grid.Invalidate();
    }
    /// <summary>
    /// With a filter active, clearing the filter text triggers FilterBox_TextChanged, which filters
    /// and sorts again using the new SortColumn and SortDirection. Otherwise Rows is sorted here
    /// directly.
    /// </summary>
    private void SortRows(string column, ListSortDirection direction) {
      this.SortColumn = column;
      this.SortDirection = direction;
      if (this.FilterComponent.Enabled) {
        this.FilterBox.Text = string.Empty;
      }
      else {
        this.Rows.Sort(this);
        this.SelectRow(this.SelectedNetwork?.Key);
        this.Grid.Invalidate();
      }
    }
    /// <summary>
    /// TryFilterAndSort returns both a reordered list and the number of rows it discards. When it
    /// returns false, the existing rows are just sorted. The view scrolls back to the top because
    /// the old scroll position no longer points to the same rows.
    /// </summary>
    private void FilterRows(string pattern) {
      if (this.FilterComponent.TryFilterAndSort(this.Rows, pattern, out var list, out var count)) {
        this.Rows = list;
      }
      else {
        this.Rows.Sort(this);
      }
      this.SelectRow(this.SelectedNetwork?.Key);
      this.DiscardedRowCount = count;
      this.UpdateFilterStatLabel();
      this.Grid.FirstDisplayedScrollingRowIndex = 0;
      this.Grid.Invalidate();
    }
    /// <summary>
    /// The index is a grid row index into Rows. The method flips IsChecked, adjusts
    /// CheckedRowCount, raises the matching event, recomputes the header's three-state box and
    /// repaints only that checkbox cell.
    /// </summary>
    private void ToggleRow(int index) {
      var row = this.Rows[index];
      if (row.IsChecked) {
        this.CheckedRowCount--;
        row.IsChecked = false;
        this.OnNetworkUnchecked(new NetworkEventArgs(row));
      }
      else {
        this.CheckedRowCount++;
        row.IsChecked = true;
        this.OnNetworkChecked(new NetworkEventArgs(row));
      }
      this.UpdateToggleHeaderCellState();
      this.Grid.InvalidateCell(this.Grid.Columns[SELECTION_COLUMN].Index, index);
    }
    /// <summary>
    /// A Checked header unchecks all rows. Unchecked or Indeterminate checks all rows. Only rows
    /// whose state actually changes raise an event and move CheckedRowCount.
    /// </summary>
    private void ToggleRows() {
      var headerCell = this.Grid.Columns[SELECTION_COLUMN].HeaderCell as CheckBoxHeaderCell;
      bool check;
      switch (headerCell.CheckBoxState) {
      case CheckState.Checked:
        headerCell.CheckBoxState = CheckState.Unchecked;
        check = false;
        break;
      default:
        headerCell.CheckBoxState = CheckState.Checked;
        check = true;
        break;
      }
      for (int i = 0; i < this.Rows.Count; i++) {
        var row = this.Rows[i];
        if (row.IsChecked) {
          if (!check) {
            this.CheckedRowCount--;
            row.IsChecked = false;
            this.OnNetworkUnchecked(new NetworkEventArgs(row));
          }
        }
        else {
          if (check) {
            this.CheckedRowCount++;
            row.IsChecked = true;
            this.OnNetworkChecked(new NetworkEventArgs(row));
          }
        }
      }
      this.Grid.InvalidateColumn(this.Grid.Columns[SELECTION_COLUMN].Index);
    }
    /// <summary>
    /// Selects by key, not by index, so the same network stays selected after a reorder. A null or
    /// unknown key clears the selection. With scroll set, the grid scrolls by the smallest amount
    /// needed to show the row.
    /// </summary>
    public void SelectRow(string key, bool scroll = false) {
      var row = key == null ? null : this.Rows.Find(o => o.Key == key);
      if (row != null) {
        int i = this.Rows.IndexOf(row);
        this.Grid.ClearSelection(); // Mono keeps the row at the old index selected too
        this.Grid.Rows[i].Selected = true;
        if (scroll) {
          int firstVisibleRow = this.Grid.FirstDisplayedScrollingRowIndex;
          // The minus one makes first + visibleRowsCount the index of the last visible row.
          // Example: with first = 10 and 8 rows displayed, rows 10 to 17 are visible. Selecting
          // row 20 moves first to 13, and selecting row 5 moves first to 5.
          int visibleRowsCount = this.Grid.DisplayedRowCount(false) - 1;
          if (i < firstVisibleRow) {
            this.Grid.FirstDisplayedScrollingRowIndex -= firstVisibleRow - i;
          }
          else if (firstVisibleRow + visibleRowsCount < i) {
            this.Grid.FirstDisplayedScrollingRowIndex += i - (firstVisibleRow + visibleRowsCount);
          }
        }
      }
      else if (this.Grid.SelectedRows.Count != 0) {
        this.Grid.SelectedRows[0].Selected = false;
      }
    }
    #region IComparer<Network> Implementation
    /// <summary>
    /// The primary key comes from SortColumn. Ties fall back to SSID and then BSSID, so two
    /// distinct BSSIDs never compare equal. The whole result, tie-breakers included, is negated for
    /// descending order.
    /// </summary>
    int IComparer<Network>.Compare(Network x, Network y) {
      int result;
      switch (this.SortColumn) {
      case SSID_COLUMN:
        result = string.Compare(x.Ssid, y.Ssid);
        break;
      case BSSID_COLUMN:
        result = string.Compare(x.Bssid, y.Bssid);
        break;
      case ALIAS_COLUMN:
        result = string.Compare(x.Alias, y.Alias);
        break;
      case GRAPH_COLUMN:
      // All four columns show the current signal, so they share one key.
      case SIGNAL_COLUMN:
      case PERCENTAGE_COLUMN:
      case LEVEL_COLUMN:
        result = Math.Sign(x.Signal - y.Signal);
        break;
      case MIN_COLUMN:
        result = Math.Sign(x.MinSignal - y.MinSignal);
        break;
      case MAX_COLUMN:
        result = Math.Sign(x.MaxSignal - y.MaxSignal);
        break;
      case AVERAGE_COLUMN:
        result = Math.Sign(x.AverageSignal - y.AverageSignal);
        break;
      case BAND_COLUMN:
        result = Math.Sign(x.Band - y.Band);
        break;
      case CHANNEL_COLUMN:
        // Ties on the primary channel are broken by the secondary channel offset. Width below does
        // the same with the secondary width.
        if ((result = Math.Sign(x.Channel - y.Channel)) == 0) {
          result = Math.Sign(x.SecondaryChannel - y.SecondaryChannel);
        }
        break;
      case WIDTH_COLUMN:
        if ((result = Math.Sign(x.Width - y.Width)) == 0) {
          result = Math.Sign(x.SecondaryWidth - y.SecondaryWidth);
        }
        break;
      case VENDOR_COLUMN:
        // A missing vendor sorts after named vendors in ascending order. Because the final sign
        // flip covers this too, it sorts first in descending order.
        if (x.Vendor == null && y.Vendor == null) {
          result = 0;
        }
        else if (x.Vendor == null) {
          result = 1;
        }
        else if (y.Vendor == null) {
          result = -1;
        }
        else {
          result = string.Compare(x.Vendor, y.Vendor);
        }
        break;
      case SECURITY_COLUMN:
        result = string.Compare(x.Security, y.Security);
        break;
      case MODE_COLUMN:
        result = Math.Sign(x.Mode - y.Mode);
        break;
      case TIME_COLUMN:
        result = TimeSpan.Compare(x.LastTime, y.LastTime);
        break;
      default:
        result = string.Compare(x.Ssid, y.Ssid);
        break;
      }
      if (result == 0) {
        result = string.Compare(x.Ssid, y.Ssid);
      }
      if (result == 0) {
        result = string.Compare(x.Bssid, y.Bssid);
      }
      // Descending order multiplies the result by -1. For example, BSSIDs "a" and "b" compare as
      // -1, and descending order turns that into 1, so "b" comes first.
      return (this.SortDirection == ListSortDirection.Descending ? -1 : 1) * result;
    }
    #endregion
    /// <summary>
    /// Only the button caption is set from the saved interval. A saved value other than 5, 10, 30
    /// or 60 seconds shows the 5-second caption and leaves the setting unchanged.
    /// </summary>
    private void RestoreScanInterval() {
      var timeSpan = Settings.Default.DiscoverScanTimeSpan;
      switch ((int)timeSpan.TotalMilliseconds) {
      case 5000: // 5 sec
        this.IntervalBtn.Text = this.Sec5MenuItem.Text;
        break;
      case 10000:
        this.IntervalBtn.Text = this.Sec10MenuItem.Text;
        break;
      case 30000:
        this.IntervalBtn.Text = this.Sec30MenuItem.Text;
        break;
      case 60000:
        this.IntervalBtn.Text = this.Min1MenuItem.Text;
        break;
      default:
        this.IntervalBtn.Text = this.Sec5MenuItem.Text;
        break;
      }
    }
    /// <summary>
    /// Takes the keys from Networks, not Rows, so checked networks hidden by a filter are kept too.
    /// The stored collection is created when missing, its contents are replaced rather than merged,
    /// and the settings are saved right away.
    /// </summary>
    private void SaveCheckedNetworkKeys() {
      var keys = Settings.Default.DiscoverCheckedNetworkKeys;
      if (keys == null) {
        keys = new StringCollection();
        Settings.Default.DiscoverCheckedNetworkKeys = keys;
      }
      keys.Clear();
      foreach (var pair in this.Networks) {
        if (pair.Value.IsChecked) {
          keys.Add(pair.Key);
        }
      }
      NetSpot.Properties.Settings.Default.Save();
    }
    /// <summary>
    /// Returns false when the collection has never been saved.
    /// </summary>
    private bool IsNetworkWasCheckedPreviousTime(string key) {
      return
        Settings.Default.DiscoverCheckedNetworkKeys != null &&
        Settings.Default.DiscoverCheckedNetworkKeys.Contains(key);
    }
    /// <summary>
    /// Chooses between three screens. Before the first scan the grid is shown if the scanner is
    /// ready and the no-connection message is shown if it is not. After at least one scan the
    /// no-networks message is shown if Rows is empty and the grid otherwise. Each branch does
    /// nothing when the message type is already set, so the layout is not redone on every scan.
    /// </summary>
    private void UpdateViewport() {
      if (this.LastScanNumber == 0) {
        if (!Scanner.Ready) {
          if (this.ErrorMessage.AppearanceType != ErrorMessageScreen.Types.NoConnetionMessage) {
            this.ErrorMessage.AppearanceType = ErrorMessageScreen.Types.NoConnetionMessage;
            this.InnerLayout.SuspendLayout();
            // Rows 0 and 1 of InnerLayout have a fixed height of 0, and row 2 takes all the
            // remaining height. Swapping controls between those rows shows one control and
            // collapses the other.
            this.InnerLayout.SetRow(this.Grid, 1); this.Grid.Visible = false;
            this.InnerLayout.SetRow(this.ErrorMessage, 2); this.ErrorMessage.Visible = true;
            this.InnerLayout.ResumeLayout();
            this.InnerLayout.PerformLayout();
          }
        }
        else if (this.ErrorMessage.AppearanceType != ErrorMessageScreen.Types.NotSet) {
          this.ErrorMessage.AppearanceType = ErrorMessageScreen.Types.NotSet;
          this.InnerLayout.SuspendLayout();
          this.InnerLayout.SetRow(this.ErrorMessage, 0); this.ErrorMessage.Visible = false;
          this.InnerLayout.SetRow(this.Grid, 2); this.Grid.Visible = true;
          this.InnerLayout.ResumeLayout();
          this.InnerLayout.PerformLayout();
        }
      }
      else if (this.Rows.Count == 0) {
        if (this.ErrorMessage.AppearanceType != ErrorMessageScreen.Types.NoNetworksMessage) {
          this.ErrorMessage.AppearanceType = ErrorMessageScreen.Types.NoNetworksMessage;
          this.InnerLayout.SuspendLayout();
          this.InnerLayout.SetRow(this.Grid, 1); this.Grid.Visible = false;
          this.InnerLayout.SetRow(this.ErrorMessage, 2); this.ErrorMessage.Visible = true;
          this.InnerLayout.ResumeLayout();
          this.InnerLayout.PerformLayout();
        }
      }
      else if (this.ErrorMessage.AppearanceType != ErrorMessageScreen.Types.NotSet) {
        this.ErrorMessage.AppearanceType = ErrorMessageScreen.Types.NotSet;
        this.InnerLayout.SuspendLayout();
        this.InnerLayout.SetRow(this.ErrorMessage, 0); this.ErrorMessage.Visible = false;
        this.InnerLayout.SetRow(this.Grid, 2); this.Grid.Visible = true;
        this.InnerLayout.ResumeLayout();
        this.InnerLayout.PerformLayout();
      }
    }
    private void UpdateDetailsBtn() {
      this.DetailsBtn.Enabled = this.Rows.Count != 0;
    }
    private void UpdateFilterBox() {
      this.FilterBox.Enabled = this.Rows.Count != 0;
    }
    private void UpdateFilterStatLabel() {
      // Example: with 12 rows of which 5 are discarded, the label receives 7 and 12.
      this.FilterStatLabel.Text = string.Format(Lang.DSCV_FILTER_SUMMARY_FORMAT, this.Rows.Count - this.DiscardedRowCount, this.Rows.Count);
    }
    /// <summary>
    /// An empty grid grays out the header. Its count is 0, so the first branch makes it Unchecked,
    /// even though 0 also equals Rows.Count.
    /// </summary>
    private void UpdateToggleHeaderCellState() {
      var headerCell = this.Grid.Columns[SELECTION_COLUMN].HeaderCell as CheckBoxHeaderCell;
      headerCell.IsGrayedOut = this.Rows.Count == 0;
      if (this.CheckedRowCount == 0) {
        headerCell.CheckBoxState = CheckState.Unchecked;
      }
      else if (this.CheckedRowCount == this.Rows.Count) {
        headerCell.CheckBoxState = CheckState.Checked;
      }
      else {
        headerCell.CheckBoxState = CheckState.Indeterminate;
      }
      this.Grid.InvalidateColumn(this.Grid.Columns[SELECTION_COLUMN].Index);
    }
    /// <summary>
    /// The window is shown owned by the parent form, and a minimized window is restored to normal.
    /// </summary>
    private void TryOpenDetails() {
      if (!this.DetailsWindow.Visible) {
        this.DetailsWindow.Show(this.ParentForm);
      }
      this.DetailsWindow.WindowState = FormWindowState.Normal;
    }
    /// <summary>
    /// A minimized details window is left open, so Activate(false) and the error dialog do not
    /// close it.
    /// </summary>
    private void TryCloseDetails() {
      if (this.DetailsWindow.Visible && this.DetailsWindow.WindowState != FormWindowState.Minimized) {
        this.DetailsWindow.Close();
      }
    }
    /// <summary>
    /// Moves the channel tab to the clicked network's band only while the other band's channel tab
    /// is showing. Other tabs, unchecked networks and null are left alone.
    /// </summary>
    private void TryChangeDetailsTabBy(Network network) {
      if (network != null && network.IsChecked) {
        switch (network.Band) {
        case WlanNetwork.FrequencyBand.Band24GHz:
          if (this.DetailsWindow.SelectedTab == DetailsForm.Tabs.Channels5GHz) {
            this.DetailsWindow.SelectedTab = DetailsForm.Tabs.Channels2GHz;
          }
          break;
        case WlanNetwork.FrequencyBand.Band5Ghz:
          if (this.DetailsWindow.SelectedTab == DetailsForm.Tabs.Channels2GHz) {
            this.DetailsWindow.SelectedTab = DetailsForm.Tabs.Channels5GHz;
          }
          break;
        }
      }
    }
    #endregion
    #region Overrided Methods
    /// <summary>
    /// The DPI is read from a Graphics object of this control. Example: at 120 DPI, ScaleFactor
    /// becomes 1.25 on both axes, which makes the icon column switch to its 30x30 images.
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      // Setup dpi variables
      using (var g = this.CreateGraphics()) {
        DiscoverView.ScaleFactor = new PointF(g.DpiX / DiscoverView.DevelopmentDpi.X, g.DpiY / DiscoverView.DevelopmentDpi.Y);
        DiscoverView.CurrentDpi = new PointF(g.DpiX, g.DpiY);
      }
      // Setup main controls state
      RestoreScanInterval();
      Grid.OnLoad();
      Grid.RowCount = 0;
      UpdateViewport();
      ResumePauseBtn.Toggled = false;
      UpdateDetailsBtn();
      UpdateFilterStatLabel();
    }
    #endregion
    #region Event-Raising Methods
    /// <summary>
    /// Each raiser checks for subscribers before calling the event, since invoking an event with no
    /// handlers throws.
    /// </summary>
    private void OnNetworkChecked(NetworkEventArgs e) {
      if (this.NetworkChecked != null) {
        this.NetworkChecked(this, e);
      }
    }
    private void OnNetworkUnchecked(NetworkEventArgs e) {
      if (this.NetworkUnchecked != null) {
        this.NetworkUnchecked(this, e);
      }
    }
    private void OnNetworkSelected(NetworkEventArgs e) {
      if (this.NetworkSelected != null) {
        this.NetworkSelected(this, e);
      }
    }
    private void OnNetworkUnselected(NetworkEventArgs e) {
      if (this.NetworkUnselected != null) {
        this.NetworkUnselected(this, e);
      }
    }
    private void OnNetworkConnected(NetworkEventArgs e) {
      if (this.NetworkConnected != null) {
        this.NetworkConnected(this, e);
      }
    }
    private void OnNetworkDisconnected(NetworkEventArgs e) {
      if (this.NetworkDisconnected != null) {
        this.NetworkDisconnected(this, e);
      }
    }
    #endregion
    #region Event-Handling Methods
    /// <summary>
    /// Virtual-mode callback: e.RowIndex indexes Rows, and the column is identified by name rather
    /// than by position, so user reordering of columns has no effect here.
    /// </summary>
    private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
      var row = this.Rows[e.RowIndex];
      var columnName = this.Grid.Columns[e.ColumnIndex].Name;
      switch (columnName) {
      case CUSTOM_ORDER_COLUMN:
        // Rows are kept in the given order by this column's value.
        e.Value = row.CustomOrderPos.ToString(); // For keeping rows in given order.
        break;
      case SELECTION_COLUMN:
        e.Value = new CheckBoxCell.Params(row.IsChecked, row.CheckBoxTone);
        break;
      case ICON_COLUMN:
        // Larger icons are used only when both axes scale above 1. The selected state takes
        // priority over the connected state, which takes priority over the plain icon.
        if (1f < Math.Min(DiscoverView.ScaleFactor.X, DiscoverView.ScaleFactor.Y)) {
          if (row.IsSelected) {
            e.Value = row.IsSecured ? Resources.Dscv_Network_Secured_Selected_30x30 : Resources.Dscv_Network_Free_Selected_30x30;
          }
          else if (row.IsConnected) {
            e.Value = row.IsSecured ? Resources.Dscv_Network_Secured_Connected_30x30 : Resources.Dscv_Network_Free_Connected_30x30;
          }
          else {
            e.Value = row.IsSecured ? Resources.Dscv_Network_Secured_30x30 : Resources.Dscv_Network_Free_30x30;
          }
        }
        else {
          if (row.IsSelected) {
            e.Value = row.IsSecured ? Resources.Dscv_Network_Secured_Selected_15x15 : Resources.Dscv_Network_Free_Selected_15x15;
          }
          else if (row.IsConnected) {
            e.Value = row.IsSecured ? Resources.Dscv_Network_Secured_Connected_15x15 : Resources.Dscv_Network_Free_Connected_15x15;
          }
          else {
            e.Value = row.IsSecured ? Resources.Dscv_Network_Secured_15x15 : Resources.Dscv_Network_Free_15x15;
          }
        }
        break;
      case SSID_COLUMN:
        e.Value = new MarkedTextCell.Params(row.Ssid, row.SsidMarkers);
        break;
      case BSSID_COLUMN:
        e.Value = new MarkedTextCell.Params(row.Bssid, row.BssidMarkers);
        break;
      case ALIAS_COLUMN:
        e.Value = row.Alias;
        break;
      case GRAPH_COLUMN:
        // The graph covers 12 scan intervals, for example 60 seconds at a 5-second interval. The
        // loop walks the history from newest to oldest.
        var graphSpan = TimeSpan.FromMilliseconds(12 * Settings.Default.DiscoverScanTimeSpan.TotalMilliseconds);
        var points = new List<PointF>();
        for (int i = row.History.Count - 1; ; i--) {
          if (i < 0) {
            points.Add(new PointF(1f, 0f));
            break;
          }
          var entry = row.History[i];
          // The x value is the entry's age as a fraction of the span: 0 is the latest scan and 1
          // is one full span ago.
          var left = (float)(this.LastUpdateTime.Ticks - entry.Time.Ticks) / (float)graphSpan.Ticks;
          // The signal is mapped from -96..-10 dBm to 0..1. For example, -96 gives 0, -53 gives
          // 0.5 and -10 gives 1.
          var height = (float)((entry.Signal - (-96d)) / 86d);
          // A floor point at the same x is added before the value for a pause or for a present
          // entry followed by an absent one. Another is added after it for a begin, a resume or a
          // present entry preceded by an absent one. Each pair draws a vertical drop to the floor.
          if (entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Pause) ||
            (!entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent) && i + 1 < row.History.Count && row.History[i + 1].Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent))
          ) {
            points.Add(new PointF(left, 0f));
          }
          points.Add(new PointF(left, height));
          if (entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Begin) || entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Resume) ||
            (!entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent) && 0 < i && row.History[i - 1].Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent))
          ) {
            points.Add(new PointF(left, 0f));
          }
          // The loop stops after the first entry that is not newer than the span start, so the
          // line still reaches the left edge. If the history runs out first, the point (1, 0)
          // closes the line at the floor.
          if (!(this.LastUpdateTime.Subtract(graphSpan) < entry.Time)) {
            break;
          }
        }
        e.Value = new GraphCell.Params(points);
        break;
      case SIGNAL_COLUMN:
        e.Value = row.Signal == -96d ? NO_SIGNAL : row.Signal.ToString(SIGNAL_FORMAT);
        break;
      case PERCENTAGE_COLUMN:
        // SignalPercentage is a fraction, which the level bar also receives. For example, 0.73 is
        // shown as "73".
        e.Value = row.Signal == -96d ? NO_SIGNAL : (100 * row.SignalPercentage).ToString(PERCENTAGE_FORMAT);
        break;
      case MIN_COLUMN:
        e.Value = row.MinSignal.ToString(SIGNAL_FORMAT);
        break;
      case MAX_COLUMN:
        e.Value = row.MaxSignal.ToString(SIGNAL_FORMAT);
        break;
      case AVERAGE_COLUMN:
        e.Value = row.AverageSignal.ToString(SIGNAL_FORMAT);
        break;
      case LEVEL_COLUMN:
        e.Value = new BarCell.Params(row.SignalPercentage, row.LevelTone);
        break;
      case BAND_COLUMN:
        // Any band other than 2.4 GHz is shown as "5". The "0.#" format gives "2.4" and "5".
        e.Value = row.Band == WlanNetwork.FrequencyBand.Band24GHz ?
          2.4.ToString(BAND_FORMAT) :
          5.ToString(BAND_FORMAT);
        break;
      case CHANNEL_COLUMN:
        e.Value = string.Format(
          CHANNEL_FORMAT,
          row.Channel,
          row.SecondaryChannel != 0?
            string.Format(
              SECONDARY_CHANNEL_FORMAT,
              row.SecondaryChannel < 0 ? MINUS : PLUS,
              Math.Abs(row.SecondaryChannel)
            ) :
            string.Empty
        );
        break;
      case WIDTH_COLUMN:
        // Shows the sum of the primary and secondary widths, for example 20 + 20 gives "40".
        e.Value = (row.Width + row.SecondaryWidth).ToString();
        break;
      case VENDOR_COLUMN:
        e.Value = string.IsNullOrEmpty(row.Vendor) ? NO_VENDOR : row.Vendor;
        break;
      case SECURITY_COLUMN:
        e.Value = row.Security;
        break;
      case MODE_COLUMN:
        // Each known PHY mode gets its own letter and colour. Any other mode gets a gray "?".
        switch (row.Mode) {
        case WlanNetwork.PHYMode.ie80211a:
          e.Value = new BadgeCell.Params("a", Color.FromArgb(255, 255, 160, 60));
          break;
        case WlanNetwork.PHYMode.ie80211b:
          e.Value = new BadgeCell.Params("b", Color.FromArgb(255, 60, 180, 60), new Point(0, +1));
          break;
        case WlanNetwork.PHYMode.ie80211g:
          e.Value = new BadgeCell.Params("g", Color.FromArgb(255, 60, 180, 255), new Point(0, -2));
          break;
        case WlanNetwork.PHYMode.ie80211n:
          e.Value = new BadgeCell.Params("n", Color.FromArgb(255, 60, 60, 60));
          break;
        case WlanNetwork.PHYMode.ie80211ac:
          e.Value = new BadgeCell.Params("ac", Color.FromArgb(255, 255, 60, 60));
          break;
        default:
          e.Value = new BadgeCell.Params("?", Color.FromArgb(255, 150, 150, 150), new Point(0, +1));
          break;
        }
        break;
      case TIME_COLUMN:
        // Time since the network was last seen. Under 2 s it shows "now", under a minute the
        // seconds, and under an hour the minutes and seconds (75 s gives 1 min 15 s). Under a day
        // it shows the local time of day, and beyond that the full local date and time. Clock_Tick
        // repaints this column so the text keeps ageing.
        var timeSpan = Clock.Now - row.LastTime;
        if (timeSpan < TimeSpan.FromSeconds(2)) {
          e.Value = Lang.GLOB_NOW;
        }
        else if (timeSpan < TimeSpan.FromMinutes(1)) {
          e.Value = string.Format(Lang.DSCV_TIME_FORMAT, timeSpan.Seconds, Lang.GLOB_S_SEC, Lang.GLOB_AGO);
        }
        else if (timeSpan < TimeSpan.FromHours(1)) {
          e.Value = string.Format(Lang.DSCV_FULL_TIME_FORMAT, timeSpan.Minutes, Lang.GLOB_S_MIN, timeSpan.Seconds, Lang.GLOB_S_SEC, Lang.GLOB_AGO);
        }
        else if (timeSpan < TimeSpan.FromDays(1)) {
          e.Value = Clock.ToLocalDateTime(row.LastTime).ToLongTimeString();
        }
        else {
          e.Value = Clock.ToLocalDateTime(row.LastTime).ToString();
        }
        break;
      case FILL_COLUMN:
      default:
        e.Value = string.Empty;
        break;
      }
    }
    /// <summary>
    /// Editing is allowed only when the alias feature is available, and otherwise the edit is
    /// cancelled. A running scan is paused for the duration of the edit so a refresh does not
    /// reorder rows under the editor.
    /// </summary>
    private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
      if (Program.Base.Activator.UsingFeature(AppFeature.AliasCreationPossibility)) {
        if (Scanner.Enabled) {
          this.IsScanned = true;
          this.StopScan();
        }
      }
      else {
        e.Cancel = true;
      }
    }
    /// <summary>
    /// Restarts scanning only if the edit itself paused it.
    /// </summary>
    private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
      if (this.IsScanned == true) {
        this.IsScanned = false;
        this.StartScan();
      }
    }
    /// <summary>
    /// The grid pushes edited values here because it stores none in virtual mode. Only the alias
    /// column is writable.
    /// </summary>
    private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e) {
      var row = this.Rows[e.RowIndex];
      var columnName = this.Grid.Columns[e.ColumnIndex].Name;
      switch (columnName) {
      case ALIAS_COLUMN:
        row.Alias = (string)e.Value;
        break;
      }
    }
    /// <summary>
    /// A click on the selection header toggles all rows, and the details window opens only if that
    /// checked them. Mono raises only this event for a header click; .NET raises it beside CellMouseClick.
    /// </summary>
    private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
      // A grayed-out header, meaning the grid has no rows, ignores clicks.
      if (e.Button == MouseButtons.Left) {
        var columnName = this.Grid.Columns[e.ColumnIndex].Name;
        if (columnName == SELECTION_COLUMN) {
          var headerCell = this.Grid.Columns[e.ColumnIndex].HeaderCell as CheckBoxHeaderCell;
          if (!headerCell.IsGrayedOut) {
            this.ToggleRows();
            if (headerCell.CheckBoxState == CheckState.Checked) {
              this.TryOpenDetails();
            }
          }
        }
      }
    }
    /// <summary>
    /// The same handler serves single and double clicks. A click on the checkbox column toggles the
    /// row and opens the details when this checks it. A double click elsewhere checks the row if
    /// needed and opens the details. A single click elsewhere only adjusts the details tab when the
    /// window is visible.
    /// </summary>
    private void Grid_CellMouseClick_And_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
      // A row index of -1 is the header row: Grid_ColumnHeaderMouseClick handles its clicks.
      if (e.Button == MouseButtons.Left && e.RowIndex != -1) {
        var columnName = this.Grid.Columns[e.ColumnIndex].Name;
        if (columnName == SELECTION_COLUMN) {
          this.ToggleRow(e.RowIndex);
          if (this.Rows[e.RowIndex].IsChecked) {
            this.TryOpenDetails();
            this.TryChangeDetailsTabBy(this.Rows[e.RowIndex]);
          }
        }
        else if (e.Clicks == 2) { // Double Click
          if (!this.Rows[e.RowIndex].IsChecked) {
            this.ToggleRow(e.RowIndex);
          }
          this.TryOpenDetails();
        }
        else if (this.DetailsWindow.Visible) {
          this.TryChangeDetailsTabBy(this.Rows[e.RowIndex]);
        }
      }
    }
    /// <summary>
    /// Maps the grid's selected row back to its network and moves the IsSelected flag. Nothing
    /// changes, and no event is raised, when the same network stays selected.
    /// </summary>
    private void Grid_SelectionChanged(object sender, EventArgs e) {
      var selectedRow = this.Grid.SelectedRows.Count == 0 ? null : this.Rows[this.Grid.SelectedRows[0].Index];
      if (selectedRow != this.SelectedNetwork) {
        if (this.SelectedNetwork != null) {
          this.SelectedNetwork.IsSelected = false;
          this.OnNetworkUnselected(new NetworkEventArgs(this.SelectedNetwork));
        }
        this.SelectedNetwork = selectedRow;
        if (this.SelectedNetwork != null) {
          this.SelectedNetwork.IsSelected = true;
          this.OnNetworkSelected(new NetworkEventArgs(this.SelectedNetwork));
        }
      }
    }
    /// <summary>
    /// Space toggles the selected row. It is marked as handled even with nothing selected, so the
    /// grid never processes it.
    /// </summary>
    private void Grid_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Space) {
        if (this.Grid.SelectedRows.Count != 0) {
          var index = this.Grid.SelectedRows[0].Index;
          this.ToggleRow(index);
          if (this.Rows[index].IsChecked) {
            this.TryOpenDetails();
          }
        }
        e.Handled = true;
      }
    }
    /// <summary>
    /// Toggled on: the button shows the pause caption, a scanner provider is created through the
    /// main form if there is none, and the viewport is refreshed only if the start succeeds.
    /// Toggled off: pause is marked on every network only if the stop succeeds.
    /// </summary>
    private void ResumePauseBtn_ToggledChanged(object sender, EventArgs e) {
      var btn = sender as ToggleButton;
      if (btn.Toggled) {
        btn.Text = Lang.DSCV_BTN_PAUSE;
        if (Scanner.Provider == null) {
          (this.ParentForm as NetSpotMainForm).InitializeWlanScanner();
        }
        if (Scanner.TryStart()) {
          this.UpdateViewport();
        }
      }
      else {
        btn.Text = Lang.DSCV_BTN_RESUME;
        if (Scanner.TryStop()) {
          this.ProcessScanPause();
        }
      }
    }
    /// <summary>
    /// With nothing checked, the selected row is checked first so the details window has a network
    /// to show. The button then closes a visible, non-minimized window, and otherwise opens the
    /// window and moves it to the selected network's band tab.
    /// </summary>
    private void DetailsBtn_Click(object sender, EventArgs e) {
      if (this.CheckedRowCount == 0 && this.Grid.SelectedRows.Count != 0) {
        this.ToggleRow(this.Grid.SelectedRows[0].Index);
      }
      if (this.DetailsWindow.Visible && this.DetailsWindow.WindowState != FormWindowState.Minimized) {
        this.TryCloseDetails();
      }
      else {
        this.TryOpenDetails();
        this.TryChangeDetailsTabBy(this.SelectedNetwork);
      }
    }
    /// <summary>
    /// Each menu item's Tag holds the interval in milliseconds, for example "30000" for 30 s. The
    /// repaint is needed because the graph span depends on this setting.
    /// </summary>
    private void IntervalMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
      this.IntervalBtn.Text = e.ClickedItem.Text;
      Settings.Default.DiscoverScanTimeSpan = TimeSpan.FromMilliseconds(int.Parse(e.ClickedItem.Tag as string));
      Settings.Default.Save();
      this.Grid.Invalidate();
    }
    private void FilterBox_TextChanged(object sender, EventArgs e) {
      this.FilterRows((sender as System.Windows.Forms.TextBox).Text);
    }
    /// <summary>
    /// Scanner events may arrive on another thread, so the handler calls itself again on the UI
    /// thread before touching the grid.
    /// </summary>
    private void Scanner_ConnectedNetworkBssidChanged(object sender, EventArgs e) {
      if (this.InvokeRequired) {
        this.Invoke(new EventHandler(this.Scanner_ConnectedNetworkBssidChanged), sender, e);
        return;
      }
      this.UpdateConnectedNetwork();
      this.Grid.Invalidate();
    }
    /// <summary>
    /// Always goes through Invoke, which runs ProcessScanResult on the UI thread and blocks the
    /// scanner's thread until it finishes.
    /// </summary>
    private void Scanner_ScanSuccess(object sender, ScanEventArgs e) {
      this.Invoke(new Action<WlanScanResult>(this.ProcessScanResult), e.Results);
    }
    /// <summary>
    /// Pauses the view, shows the error dialog, and writes into e.Cancel whether Retry was chosen.
    /// Retry also toggles scanning back on inside ShowScanErrorForm.
    /// </summary>
    private void Scanner_ScanInterrupted(object sender, ScanCancelEventArgs e) {
      if (this.InvokeRequired) {
        this.Invoke(new ScanCancelEventHandler(this.Scanner_ScanInterrupted), sender, e);
        return;
      }
      this.ResumePauseBtn.Toggled = false;
      this.ProcessScanPause();
      e.Cancel = Convert.ToBoolean(this.ShowScanErrorForm(e.ExceptionName, e.Reason));
    }
    /// <summary>
    /// The column is looked up by name first, and it is repainted only when there are rows, so the
    /// relative "ago" texts update between scans.
    /// </summary>
    private void Clock_Tick(object sender, EventArgs e) {
      if (this.Grid.Columns.Contains(TIME_COLUMN) && this.Grid.RowCount != 0) {
        this.Grid.InvalidateColumn(this.Grid.Columns[TIME_COLUMN].Index);
      }
    }
    #endregion

    #region InitializeComponent Method Generated By Visual Studio Forms Designer
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.TableLayoutPanel InnerLayout;
    /// <summary>
    /// Runs in virtual mode, so rows come only from Grid_CellValueNeeded and edits leave only
    /// through Grid_CellValuePushed.
    /// </summary>
    private NetSpot.Discover.Components.CustomDataGridView Grid;
    private System.Windows.Forms.TextBox FilterBox;
    private NetSpot.Controls.ToggleButton ResumePauseBtn;
    private NetSpot.Controls.Separator BottomLine;
    private NetSpot.Controls.Button DetailsBtn;
    private System.Windows.Forms.Label ScanIntervalLabel;
    private System.Windows.Forms.Label FilterLabel;
    private System.Windows.Forms.Label FilterStatLabel;
    private System.Windows.Forms.TableLayoutPanel BottomLayout;
    private NetSpot.Discover.Components.ErrorMessageScreen ErrorMessage;
    private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
    private System.Windows.Forms.ContextMenuStrip IntervalMenuStrip;
    private NetSpot.Controls.MenuItem Sec5MenuItem;
    private NetSpot.Controls.MenuItem Sec10MenuItem;
    private NetSpot.Controls.MenuItem Sec30MenuItem;
    private NetSpot.Controls.MenuItem Min1MenuItem;
    private NetSpot.Controls.Button IntervalBtn;
    private System.Windows.Forms.DataGridViewTextBoxColumn CustomOrderColumn;
    private NetSpot.Discover.Components.CheckBoxColumn SelectionColumn;
    private System.Windows.Forms.DataGridViewImageColumn IconColumn;
    private NetSpot.Discover.Components.MarkedTextColumn SsidColumn;
    private NetSpot.Discover.Components.MarkedTextColumn BssidColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn AliasColumn;
    private NetSpot.Discover.Components.GraphColumn GraphColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn SignalColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn PercentageColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn MinColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn MaxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn AverageColumn;
    private NetSpot.Discover.Components.BarColumn LevelColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn BandColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn ChannelColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn WidthColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn VendorColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn SecurityColumn;
    private NetSpot.Discover.Components.BadgeColumn ModeColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn TimeColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn FillColumn;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      // components owns the interval menu strip, which was created with it in InitializeComponent.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      NetSpot.Controls.Picture picture1 = new NetSpot.Controls.Picture();
      NetSpot.Controls.Picture picture2 = new NetSpot.Controls.Picture();
      NetSpot.Controls.Picture picture3 = new NetSpot.Controls.Picture();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      this.InnerLayout = new System.Windows.Forms.TableLayoutPanel();
      this.Grid = new NetSpot.Discover.Components.CustomDataGridView();
      this.CustomOrderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SelectionColumn = new NetSpot.Discover.Components.CheckBoxColumn();
      this.IconColumn = new System.Windows.Forms.DataGridViewImageColumn();
      this.SsidColumn = new NetSpot.Discover.Components.MarkedTextColumn();
      this.BssidColumn = new NetSpot.Discover.Components.MarkedTextColumn();
      this.AliasColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.GraphColumn = new NetSpot.Discover.Components.GraphColumn();
      this.SignalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.PercentageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.MinColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.MaxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.AverageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.LevelColumn = new NetSpot.Discover.Components.BarColumn();
      this.BandColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ChannelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.WidthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.VendorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SecurityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ModeColumn = new NetSpot.Discover.Components.BadgeColumn();
      this.TimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.FillColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.BottomLine = new NetSpot.Controls.Separator();
      this.BottomLayout = new System.Windows.Forms.TableLayoutPanel();
      this.FilterStatLabel = new System.Windows.Forms.Label();
      this.FilterBox = new System.Windows.Forms.TextBox();
      this.FilterLabel = new System.Windows.Forms.Label();
      this.ResumePauseBtn = new NetSpot.Controls.ToggleButton();
      this.DetailsBtn = new NetSpot.Controls.Button();
      this.ScanIntervalLabel = new System.Windows.Forms.Label();
      this.IntervalBtn = new NetSpot.Controls.Button();
      this.IntervalMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.Sec5MenuItem = new NetSpot.Controls.MenuItem();
      this.Sec10MenuItem = new NetSpot.Controls.MenuItem();
      this.Sec30MenuItem = new NetSpot.Controls.MenuItem();
      this.Min1MenuItem = new NetSpot.Controls.MenuItem();
      this.ErrorMessage = new NetSpot.Discover.Components.ErrorMessageScreen();
      this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
      this.InnerLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.BottomLayout.SuspendLayout();
      this.IntervalMenuStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // InnerLayout
      // 
      this.InnerLayout.ColumnCount = 1;
      this.InnerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.InnerLayout.Controls.Add(this.Grid, 0, 2);
      this.InnerLayout.Controls.Add(this.BottomLine, 0, 3);
      this.InnerLayout.Controls.Add(this.BottomLayout, 0, 4);
      this.InnerLayout.Controls.Add(this.ErrorMessage, 0, 0);
      this.InnerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.InnerLayout.Location = new System.Drawing.Point(0, 0);
      this.InnerLayout.Margin = new System.Windows.Forms.Padding(4);
      this.InnerLayout.Name = "InnerLayout";
      this.InnerLayout.RowCount = 5;
      this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
      this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
      this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
      this.InnerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.InnerLayout.Size = new System.Drawing.Size(1137, 497);
      this.InnerLayout.TabIndex = 0;
      // 
      // Grid
      // 
      this.Grid.AllowUserToAddRows = false;
      this.Grid.AllowUserToDeleteRows = false;
      this.Grid.AllowUserToResizeColumns = false;
      this.Grid.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
      dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(110)))), ((int)(((byte)(170)))));
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.Grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
      this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
      this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.Grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
      this.Grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
      this.Grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(1, 5, 0, 5);
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustomOrderColumn,
            this.SelectionColumn,
            this.IconColumn,
            this.SsidColumn,
            this.BssidColumn,
            this.AliasColumn,
            this.GraphColumn,
            this.SignalColumn,
            this.PercentageColumn,
            this.MinColumn,
            this.MaxColumn,
            this.AverageColumn,
            this.LevelColumn,
            this.BandColumn,
            this.ChannelColumn,
            this.WidthColumn,
            this.VendorColumn,
            this.SecurityColumn,
            this.ModeColumn,
            this.TimeColumn,
            this.FillColumn});
      this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
      this.Grid.EnableHeadersVisualStyles = false;
      this.Grid.GridColor = System.Drawing.SystemColors.ControlLight;
      this.Grid.Location = new System.Drawing.Point(0, 0);
      this.Grid.Margin = new System.Windows.Forms.Padding(0);
      this.Grid.MultiSelect = false;
      this.Grid.Name = "Grid";
      this.Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      this.Grid.RowHeadersVisible = false;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
      dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(110)))), ((int)(((byte)(170)))));
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.Grid.RowsDefaultCellStyle = dataGridViewCellStyle3;
      this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.Grid.Size = new System.Drawing.Size(1137, 450);
      this.Grid.TabIndex = 0;
      this.Grid.VirtualMode = true;
      this.Grid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Grid_CellBeginEdit);
      this.Grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellEndEdit);
      this.Grid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseClick_And_CellMouseDoubleClick);
      this.Grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_ColumnHeaderMouseClick);
      this.Grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid_CellMouseClick_And_CellMouseDoubleClick);
      this.Grid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.Grid_CellValueNeeded);
      this.Grid.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.Grid_CellValuePushed);
      this.Grid.SelectionChanged += new System.EventHandler(this.Grid_SelectionChanged);
      this.Grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyDown);
      // 
      // CustomOrderColumn
      // 
      this.CustomOrderColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.CustomOrderColumn.HeaderText = "";
      this.CustomOrderColumn.MinimumWidth = 2;
      this.CustomOrderColumn.Name = "CustomOrderColumn";
      this.CustomOrderColumn.ReadOnly = true;
      this.CustomOrderColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.CustomOrderColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.CustomOrderColumn.Visible = false;
      this.CustomOrderColumn.Width = 2;
      // 
      // SelectionColumn
      // 
      this.SelectionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.SelectionColumn.MinimumWidth = 20;
      this.SelectionColumn.Name = "SelectionColumn";
      this.SelectionColumn.ReadOnly = true;
      this.SelectionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.SelectionColumn.ToolTipText = "Selection";
      this.SelectionColumn.Width = 22;
      // 
      // IconColumn
      // 
      this.IconColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.NullValue = null;
      dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.IconColumn.DefaultCellStyle = dataGridViewCellStyle4;
      this.IconColumn.HeaderText = "";
      this.IconColumn.MinimumWidth = 20;
      this.IconColumn.Name = "IconColumn";
      this.IconColumn.ReadOnly = true;
      this.IconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.IconColumn.ToolTipText = "Security";
      this.IconColumn.Width = 20;
      // 
      // SsidColumn
      // 
      this.SsidColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.SsidColumn.HeaderText = "SSID";
      this.SsidColumn.MinimumWidth = 80;
      this.SsidColumn.Name = "SsidColumn";
      this.SsidColumn.ReadOnly = true;
      this.SsidColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.SsidColumn.ToolTipText = "SSID";
      this.SsidColumn.Width = 140;
      // 
      // BssidColumn
      // 
      this.BssidColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.BssidColumn.HeaderText = "BSSID";
      this.BssidColumn.MinimumWidth = 80;
      this.BssidColumn.Name = "BssidColumn";
      this.BssidColumn.ReadOnly = true;
      this.BssidColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.BssidColumn.ToolTipText = "BSSID";
      this.BssidColumn.Width = 120;
      // 
      // AliasColumn
      // 
      this.AliasColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.AliasColumn.HeaderText = "Alias";
      this.AliasColumn.MinimumWidth = 80;
      this.AliasColumn.Name = "AliasColumn";
      this.AliasColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.AliasColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.AliasColumn.ToolTipText = "Alias";
      this.AliasColumn.Width = 120;
      // 
      // GraphColumn
      // 
      this.GraphColumn.HeaderText = "Graph";
      this.GraphColumn.MinimumWidth = 40;
      this.GraphColumn.Name = "GraphColumn";
      this.GraphColumn.ReadOnly = true;
      this.GraphColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.GraphColumn.ToolTipText = "Graph of recent signal values";
      this.GraphColumn.Width = 60;
      // 
      // SignalColumn
      // 
      this.SignalColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.SignalColumn.HeaderText = "Signal";
      this.SignalColumn.MinimumWidth = 40;
      this.SignalColumn.Name = "SignalColumn";
      this.SignalColumn.ReadOnly = true;
      this.SignalColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.SignalColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.SignalColumn.ToolTipText = "Signal (dBm)";
      this.SignalColumn.Width = 50;
      // 
      // PercentageColumn
      // 
      this.PercentageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.PercentageColumn.HeaderText = "%";
      this.PercentageColumn.MinimumWidth = 40;
      this.PercentageColumn.Name = "PercentageColumn";
      this.PercentageColumn.ReadOnly = true;
      this.PercentageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.PercentageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.PercentageColumn.ToolTipText = "Percentage of signal";
      this.PercentageColumn.Width = 40;
      // 
      // MinColumn
      // 
      this.MinColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.MinColumn.HeaderText = "Min.";
      this.MinColumn.MinimumWidth = 40;
      this.MinColumn.Name = "MinColumn";
      this.MinColumn.ReadOnly = true;
      this.MinColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.MinColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.MinColumn.ToolTipText = "Minimum value of signal";
      this.MinColumn.Width = 40;
      // 
      // MaxColumn
      // 
      this.MaxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.MaxColumn.HeaderText = "Max.";
      this.MaxColumn.MinimumWidth = 40;
      this.MaxColumn.Name = "MaxColumn";
      this.MaxColumn.ReadOnly = true;
      this.MaxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.MaxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.MaxColumn.ToolTipText = "Maximum value of signal";
      this.MaxColumn.Width = 40;
      // 
      // AverageColumn
      // 
      this.AverageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.AverageColumn.HeaderText = "Average";
      this.AverageColumn.MinimumWidth = 40;
      this.AverageColumn.Name = "AverageColumn";
      this.AverageColumn.ReadOnly = true;
      this.AverageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.AverageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.AverageColumn.ToolTipText = "Average value of signal";
      this.AverageColumn.Width = 60;
      // 
      // LevelColumn
      // 
      this.LevelColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.LevelColumn.HeaderText = "Level";
      this.LevelColumn.MinimumWidth = 40;
      this.LevelColumn.Name = "LevelColumn";
      this.LevelColumn.ReadOnly = true;
      this.LevelColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.LevelColumn.ToolTipText = "Signal level";
      this.LevelColumn.Width = 80;
      // 
      // BandColumn
      // 
      this.BandColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.BandColumn.HeaderText = "Band";
      this.BandColumn.MinimumWidth = 40;
      this.BandColumn.Name = "BandColumn";
      this.BandColumn.ReadOnly = true;
      this.BandColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.BandColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.BandColumn.ToolTipText = "Frequency band (GHz)";
      this.BandColumn.Width = 40;
      // 
      // ChannelColumn
      // 
      this.ChannelColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.ChannelColumn.HeaderText = "Channel";
      this.ChannelColumn.MinimumWidth = 40;
      this.ChannelColumn.Name = "ChannelColumn";
      this.ChannelColumn.ReadOnly = true;
      this.ChannelColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.ChannelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.ChannelColumn.ToolTipText = "Channel";
      this.ChannelColumn.Width = 60;
      // 
      // WidthColumn
      // 
      this.WidthColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.WidthColumn.HeaderText = "Width";
      this.WidthColumn.MinimumWidth = 40;
      this.WidthColumn.Name = "WidthColumn";
      this.WidthColumn.ReadOnly = true;
      this.WidthColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.WidthColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.WidthColumn.ToolTipText = "Width of channel";
      this.WidthColumn.Width = 60;
      // 
      // VendorColumn
      // 
      this.VendorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.VendorColumn.HeaderText = "Vendor";
      this.VendorColumn.MinimumWidth = 40;
      this.VendorColumn.Name = "VendorColumn";
      this.VendorColumn.ReadOnly = true;
      this.VendorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.VendorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.VendorColumn.ToolTipText = "Vendor";
      this.VendorColumn.Width = 90;
      // 
      // SecurityColumn
      // 
      this.SecurityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.SecurityColumn.HeaderText = "Security";
      this.SecurityColumn.MinimumWidth = 40;
      this.SecurityColumn.Name = "SecurityColumn";
      this.SecurityColumn.ReadOnly = true;
      this.SecurityColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.SecurityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.SecurityColumn.ToolTipText = "Security mode";
      // 
      // ModeColumn
      // 
      this.ModeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.ModeColumn.HeaderText = "Mode";
      this.ModeColumn.MinimumWidth = 40;
      this.ModeColumn.Name = "ModeColumn";
      this.ModeColumn.ReadOnly = true;
      this.ModeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.ModeColumn.ToolTipText = "PHY mode";
      this.ModeColumn.Width = 50;
      // 
      // TimeColumn
      // 
      this.TimeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.TimeColumn.HeaderText = "Last seen";
      this.TimeColumn.MinimumWidth = 40;
      this.TimeColumn.Name = "TimeColumn";
      this.TimeColumn.ReadOnly = true;
      this.TimeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.TimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.TimeColumn.ToolTipText = "Last seen time";
      this.TimeColumn.Width = 70;
      // 
      // FillColumn
      // 
      this.FillColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.FillColumn.HeaderText = "";
      this.FillColumn.MinimumWidth = 2;
      this.FillColumn.Name = "FillColumn";
      this.FillColumn.ReadOnly = true;
      this.FillColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.FillColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // BottomLine
      // 
      this.BottomLine.DashPattern = new float[] {
        3F,
        1F};
      this.BottomLine.Dock = System.Windows.Forms.DockStyle.Fill;
      this.BottomLine.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
      this.BottomLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
      this.BottomLine.Location = new System.Drawing.Point(0, 450);
      this.BottomLine.Margin = new System.Windows.Forms.Padding(0);
      this.BottomLine.MinimumSize = new System.Drawing.Size(1, 1);
      this.BottomLine.Name = "BottomLine";
      this.BottomLine.Size = new System.Drawing.Size(1137, 1);
      this.BottomLine.TabIndex = 3;
      // 
      // BottomLayout
      // 
      this.BottomLayout.ColumnCount = 9;
      this.InnerLayout.SetColumnSpan(this.BottomLayout, 2);
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.BottomLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.BottomLayout.Controls.Add(this.FilterStatLabel, 8, 0);
      this.BottomLayout.Controls.Add(this.FilterBox, 7, 1);
      this.BottomLayout.Controls.Add(this.FilterLabel, 6, 0);
      this.BottomLayout.Controls.Add(this.ResumePauseBtn, 0, 0);
      this.BottomLayout.Controls.Add(this.DetailsBtn, 1, 0);
      this.BottomLayout.Controls.Add(this.ScanIntervalLabel, 3, 0);
      this.BottomLayout.Controls.Add(this.IntervalBtn, 4, 0);
      this.BottomLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.BottomLayout.Location = new System.Drawing.Point(1, 452);
      this.BottomLayout.Margin = new System.Windows.Forms.Padding(1);
      this.BottomLayout.Name = "BottomLayout";
      this.BottomLayout.RowCount = 3;
      this.BottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.BottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.BottomLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.BottomLayout.Size = new System.Drawing.Size(1135, 44);
      this.BottomLayout.TabIndex = 10;
      // 
      // FilterStatLabel
      // 
      this.FilterStatLabel.CausesValidation = false;
      this.FilterStatLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FilterStatLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.FilterStatLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.FilterStatLabel.Location = new System.Drawing.Point(1015, 0);
      this.FilterStatLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.FilterStatLabel.Name = "FilterStatLabel";
      this.BottomLayout.SetRowSpan(this.FilterStatLabel, 3);
      this.FilterStatLabel.Size = new System.Drawing.Size(120, 44);
      this.FilterStatLabel.TabIndex = 8;
      this.FilterStatLabel.Text = "0 of 0 shown";
      this.FilterStatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // FilterBox
      // 
      this.FilterBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FilterBox.Enabled = false;
      this.FilterBox.Location = new System.Drawing.Point(830, 11);
      this.FilterBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
      this.FilterBox.Name = "FilterBox";
      this.FilterBox.Size = new System.Drawing.Size(180, 23);
      this.FilterBox.TabIndex = 1;
      this.FilterBox.TextChanged += new System.EventHandler(this.FilterBox_TextChanged);
      // 
      // FilterLabel
      // 
      this.FilterLabel.AutoSize = true;
      this.FilterLabel.CausesValidation = false;
      this.FilterLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FilterLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.FilterLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.FilterLabel.Location = new System.Drawing.Point(738, 0);
      this.FilterLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
      this.FilterLabel.Name = "FilterLabel";
      this.BottomLayout.SetRowSpan(this.FilterLabel, 3);
      this.FilterLabel.Size = new System.Drawing.Size(87, 44);
      this.FilterLabel.TabIndex = 7;
      this.FilterLabel.Text = "Filter networks:";
      this.FilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // ResumePauseBtn
      // 
      this.ResumePauseBtn.AutoSize = true;
      this.ResumePauseBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ResumePauseBtn.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.ResumePauseBtn.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
      this.ResumePauseBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
      this.ResumePauseBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
      this.ResumePauseBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
      this.ResumePauseBtn.BackColorOnToggled = System.Drawing.SystemColors.ControlLightLight;
      this.ResumePauseBtn.BorderColor = System.Drawing.Color.Transparent;
      this.ResumePauseBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
      this.ResumePauseBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
      this.ResumePauseBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
      this.ResumePauseBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
      this.ResumePauseBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
      this.ResumePauseBtn.BorderColorOnToggled = System.Drawing.Color.Transparent;
      this.ResumePauseBtn.CausesValidation = false;
      this.ResumePauseBtn.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ResumePauseBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ResumePauseBtn.ForeColor = System.Drawing.Color.Black;
      this.ResumePauseBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
      this.ResumePauseBtn.ForeColorOnFocus = System.Drawing.Color.Black;
      this.ResumePauseBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
      this.ResumePauseBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
      this.ResumePauseBtn.ForeColorOnToggled = System.Drawing.Color.Black;
      this.ResumePauseBtn.Location = new System.Drawing.Point(0, 0);
      this.ResumePauseBtn.Margin = new System.Windows.Forms.Padding(0);
      this.ResumePauseBtn.Menu = null;
      this.ResumePauseBtn.MinimumSize = new System.Drawing.Size(110, 0);
      this.ResumePauseBtn.Name = "ResumePauseBtn";
      this.ResumePauseBtn.Padding = new System.Windows.Forms.Padding(8, 3, 2, 2);
      picture1.Image_120 = global::NetSpot.Properties.Resources.Btn_Resume_30x30;
      picture1.Image_144 = global::NetSpot.Properties.Resources.Btn_Resume_36x36;
      picture1.Image_192 = global::NetSpot.Properties.Resources.Btn_Resume_48x48;
      picture1.Image_96 = global::NetSpot.Properties.Resources.Btn_Resume_24x24;
      this.ResumePauseBtn.Picture = picture1;
      this.ResumePauseBtn.PictureTextSpace = 5;
      this.BottomLayout.SetRowSpan(this.ResumePauseBtn, 3);
      this.ResumePauseBtn.Size = new System.Drawing.Size(110, 44);
      this.ResumePauseBtn.TabIndex = 2;
      this.ResumePauseBtn.Text = "&RESUME";
      this.ResumePauseBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ResumePauseBtn.Toggled = false;
      picture2.Image_120 = global::NetSpot.Properties.Resources.Btn_Pause_30x30;
      picture2.Image_144 = global::NetSpot.Properties.Resources.Btn_Pause_36x36;
      picture2.Image_192 = global::NetSpot.Properties.Resources.Btn_Pause_48x48;
      picture2.Image_96 = global::NetSpot.Properties.Resources.Btn_Pause_24x24;
      this.ResumePauseBtn.ToggledPicture = picture2;
      this.ResumePauseBtn.ToggledChanged += new System.EventHandler(this.ResumePauseBtn_ToggledChanged);
      // 
      // DetailsBtn
      // 
      this.DetailsBtn.AutoSize = true;
      this.DetailsBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.DetailsBtn.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.DetailsBtn.BackColorOnDisabled = System.Drawing.SystemColors.ControlLightLight;
      this.DetailsBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
      this.DetailsBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
      this.DetailsBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
      this.DetailsBtn.BorderColor = System.Drawing.Color.Transparent;
      this.DetailsBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
      this.DetailsBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
      this.DetailsBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
      this.DetailsBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
      this.DetailsBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
      this.DetailsBtn.CausesValidation = false;
      this.DetailsBtn.Dock = System.Windows.Forms.DockStyle.Fill;
      this.DetailsBtn.Enabled = false;
      this.DetailsBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.DetailsBtn.ForeColor = System.Drawing.Color.Black;
      this.DetailsBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
      this.DetailsBtn.ForeColorOnFocus = System.Drawing.Color.Black;
      this.DetailsBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
      this.DetailsBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
      this.DetailsBtn.Location = new System.Drawing.Point(110, 0);
      this.DetailsBtn.Margin = new System.Windows.Forms.Padding(0);
      this.DetailsBtn.Menu = null;
      this.DetailsBtn.MinimumSize = new System.Drawing.Size(110, 0);
      this.DetailsBtn.Name = "DetailsBtn";
      this.DetailsBtn.Padding = new System.Windows.Forms.Padding(8, 3, 2, 2);
      picture3.Image_120 = global::NetSpot.Properties.Resources.Btn_Details_30x30;
      picture3.Image_144 = global::NetSpot.Properties.Resources.Btn_Details_36x36;
      picture3.Image_192 = global::NetSpot.Properties.Resources.Btn_Details_48x48;
      picture3.Image_96 = global::NetSpot.Properties.Resources.Btn_Details_24x24;
      this.DetailsBtn.Picture = picture3;
      this.DetailsBtn.PictureTextSpace = 5;
      this.BottomLayout.SetRowSpan(this.DetailsBtn, 3);
      this.DetailsBtn.Size = new System.Drawing.Size(110, 44);
      this.DetailsBtn.TabIndex = 4;
      this.DetailsBtn.Text = "&DETAILS";
      this.DetailsBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.DetailsBtn.Click += new System.EventHandler(this.DetailsBtn_Click);
      // 
      // ScanIntervalLabel
      // 
      this.ScanIntervalLabel.AutoSize = true;
      this.ScanIntervalLabel.CausesValidation = false;
      this.ScanIntervalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ScanIntervalLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ScanIntervalLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.ScanIntervalLabel.Location = new System.Drawing.Point(391, 0);
      this.ScanIntervalLabel.Margin = new System.Windows.Forms.Padding(0);
      this.ScanIntervalLabel.Name = "ScanIntervalLabel";
      this.BottomLayout.SetRowSpan(this.ScanIntervalLabel, 3);
      this.ScanIntervalLabel.Size = new System.Drawing.Size(78, 44);
      this.ScanIntervalLabel.TabIndex = 5;
      this.ScanIntervalLabel.Text = "Scan interval:";
      this.ScanIntervalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // IntervalBtn
      // 
      this.IntervalBtn.AutoSize = true;
      this.IntervalBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.IntervalBtn.BackColor = System.Drawing.Color.White;
      this.IntervalBtn.BackColorOnDisabled = System.Drawing.Color.White;
      this.IntervalBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
      this.IntervalBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
      this.IntervalBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(210)))), ((int)(((byte)(235)))));
      this.IntervalBtn.BorderColor = System.Drawing.Color.Transparent;
      this.IntervalBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
      this.IntervalBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
      this.IntervalBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(180)))));
      this.IntervalBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
      this.IntervalBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(230)))));
      this.IntervalBtn.Dock = System.Windows.Forms.DockStyle.Fill;
      this.IntervalBtn.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
      this.IntervalBtn.ForeColor = System.Drawing.Color.Black;
      this.IntervalBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
      this.IntervalBtn.ForeColorOnFocus = System.Drawing.Color.Black;
      this.IntervalBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
      this.IntervalBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
      this.IntervalBtn.IsMenuShowingOnClick = true;
      this.IntervalBtn.Location = new System.Drawing.Point(469, 0);
      this.IntervalBtn.Margin = new System.Windows.Forms.Padding(0);
      this.IntervalBtn.Menu = this.IntervalMenuStrip;
      this.IntervalBtn.MinimumSize = new System.Drawing.Size(60, 0);
      this.IntervalBtn.Name = "IntervalBtn";
      this.IntervalBtn.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
      this.IntervalBtn.Picture = null;
      this.IntervalBtn.PictureTextSpace = 2;
      this.BottomLayout.SetRowSpan(this.IntervalBtn, 3);
      this.IntervalBtn.Size = new System.Drawing.Size(60, 44);
      this.IntervalBtn.TabIndex = 9;
      this.IntervalBtn.Text = "5 sec";
      // 
      // IntervalMenuStrip
      // 
      this.IntervalMenuStrip.BackColor = System.Drawing.Color.White;
      this.IntervalMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Sec5MenuItem,
            this.Sec10MenuItem,
            this.Sec30MenuItem,
            this.Min1MenuItem});
      this.IntervalMenuStrip.Name = "IntervalMenuStrip";
      this.IntervalMenuStrip.ShowImageMargin = false;
      this.IntervalMenuStrip.Size = new System.Drawing.Size(82, 92);
      this.IntervalMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.IntervalMenuStrip_ItemClicked);
      // 
      // Sec5MenuItem
      // 
      this.Sec5MenuItem.Name = "Sec5MenuItem";
      this.Sec5MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
      this.Sec5MenuItem.Size = new System.Drawing.Size(82, 22);
      this.Sec5MenuItem.Tag = "5000";
      this.Sec5MenuItem.Text = "5 sec";
      // 
      // Sec10MenuItem
      // 
      this.Sec10MenuItem.Name = "Sec10MenuItem";
      this.Sec10MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
      this.Sec10MenuItem.Size = new System.Drawing.Size(82, 22);
      this.Sec10MenuItem.Tag = "10000";
      this.Sec10MenuItem.Text = "10 sec";
      // 
      // Sec30MenuItem
      // 
      this.Sec30MenuItem.Name = "Sec30MenuItem";
      this.Sec30MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
      this.Sec30MenuItem.Size = new System.Drawing.Size(82, 22);
      this.Sec30MenuItem.Tag = "30000";
      this.Sec30MenuItem.Text = "30 sec";
      // 
      // Min1MenuItem
      // 
      this.Min1MenuItem.Name = "Min1MenuItem";
      this.Min1MenuItem.Padding = new System.Windows.Forms.Padding(10, 2, 10, 2);
      this.Min1MenuItem.Size = new System.Drawing.Size(82, 22);
      this.Min1MenuItem.Tag = "60000";
      this.Min1MenuItem.Text = "1 min";
      // 
      // ErrorMessage
      // 
      this.ErrorMessage.AppearanceType = NetSpot.Discover.Components.ErrorMessageScreen.Types.NotSet;
      this.ErrorMessage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
      this.ErrorMessage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ErrorMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
      this.ErrorMessage.Location = new System.Drawing.Point(0, 0);
      this.ErrorMessage.Margin = new System.Windows.Forms.Padding(0);
      this.ErrorMessage.Name = "ErrorMessage";
      this.ErrorMessage.Size = new System.Drawing.Size(1137, 1);
      this.ErrorMessage.TabIndex = 11;
      this.ErrorMessage.Visible = false;
      // 
      // dataGridViewImageColumn1
      // 
      this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle5.NullValue = null;
      dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle5;
      this.dataGridViewImageColumn1.HeaderText = "";
      this.dataGridViewImageColumn1.MinimumWidth = 20;
      this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
      this.dataGridViewImageColumn1.ReadOnly = true;
      this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewImageColumn1.ToolTipText = "Security";
      // 
      // DiscoverView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.InnerLayout);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "DiscoverView";
      this.Size = new System.Drawing.Size(1137, 497);
      this.InnerLayout.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.BottomLayout.ResumeLayout(false);
      this.BottomLayout.PerformLayout();
      this.IntervalMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
