/*
 * Implements a single, reusable reporting window that gathers diagnostic data in the background
 * and sends it, with the user's message and email, through the Reporter class. A caller picks a
 * mode and calls Show or ShowDialog, and both start the Receiver worker. The worker fills the
 * system and preferences property objects and takes the application's log summary. On the first
 * run only, it also scans the Windows Application event log for matching error entries newer than
 * the last send. When the worker completes, the UI thread refreshes the detail tabs and builds the
 * events tree, then either reruns the worker for a queued request or unlocks the buttons; in
 * LastClosing mode the window appears only at this point, and only if event text was found.
 * Sending packages the collected strings into a Report, hides the window, awaits the upload, and
 * then saves the email and the send time, which becomes the start point of the next event scan.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using NetSpot.Controls;
using NetSpot.Core.Diagnostics;
using NetSpot.Localization;
using NetSpot.ReporterTools;
using NetSpot.Wlan;
using NetSpot.Visual.Controls;


namespace NetSpot.Reporter
{
	/// <summary>
	/// Form whose one instance comes from Instance, because the constructor is private. A user
	/// close only hides the window, so the same form, its loaded events and its collected strings
	/// are reused by every later Show and ShowDialog call.
	/// </summary>
	public class View : Form
	{
		#region Constants

		/// <summary>
		/// Height of the details panel in pixels at 96 DPI. OnLoad multiplies it by ScaleFactor, so
		/// at 144 DPI the panel gets 250 × 1.5 = 375 pixels, and collapsing the details subtracts
		/// the same scaled amount.
		/// </summary>
		const Int32 DETAILS_TABS_HEIGHT = 250;

		/// <summary>
		/// Name of the Windows event log that ReceiveWindowsEventLogs scans; it is compared with
		/// EventLog.Log for each log on the machine.
		/// </summary>
		const String LOG_NAME = "Application";

		/// <summary>
		/// Entries in this category become Application events. This check runs before the source
		/// check, so an entry that matches both is filed only under the Application key.
		/// </summary>
		const String APPLICATION_CRASHING_EVENTS_CATEGORY = "Application Crashing Events";
		const String DOTNET_RUNTIME_SOURCE = ".NET Runtime";

		/// <summary>
		/// Filter used by AddEventsFrom: only error entries whose message contains this keyword are
		/// kept, and String.Contains compares ordinally, so case must match.
		/// </summary>
		const String NETSPOT_KEYWORD = "NetSpot";

		/// <summary>
		/// Keys under which an entry is stored at its time of day. The tree shows them as leaf node
		/// text, and the sent and copied text puts them in the source slot of EVENT_TEXT_FORMAT.
		/// </summary>
		const String APPLICATION_EVENT_DESCRIPTION = "Application";
		const String DOTNET_RUNTIME_EVENT_DESCRIPTION = ".NET-Runtime";

		/// <summary>
		/// Shared by InsertEvent, which builds the sent event text, and the Copy menu item, so a
		/// copied entry looks the same as a sent one. The placeholders are time, key and message,
		/// and each block ends in a blank line.
		/// </summary>
		const String EVENT_TEXT_FORMAT = "[DateTime] {0}\n[Source] {1}\n[Message] {2}\n\n";
		/// <summary>
		/// Must equal the Name given to the single root node in InitializeComponent, because
		/// UpdateEventsTreeView finds the root by this key.
		/// </summary>
		const String EVENTS_ROOT_NODE = "RootNode";

		#endregion

		#region Instance

		/// <summary>
		/// The first read creates the form and runs InitializeComponent on the calling thread, so
		/// that read decides which thread owns the window's controls.
		/// </summary>
		public static View Instance => Lazy.Value;

		#endregion

		#region Properties

		/// <summary>
		/// Exception attached to the next report. SendBtn_Click copies it into the report and
		/// clears it after the attempt, so it is sent at most once.
		/// </summary>
		public Exception CrashException { get; set; }

		#endregion

		#region Fields

		/// <summary>
		/// Bound to the System tab's property grid in the constructor. UpdateSystemInfoObject
		/// refills it on the worker thread, and the grid shows the new values only after the
		/// completion handler refreshes it.
		/// </summary>
		DynamicProperties m_SystemInfoObject = new DynamicProperties();
		/// <summary>
		/// Plain-text copy of m_SystemInfoObject, one padded name = value pair per line; this
		/// string, not the grid object, is what the report carries.
		/// </summary>
		String m_SystemInfo = String.Empty;

		/// <summary>
		/// Same pairing as the two system fields above, for the Preferences tab and the report's
		/// preferences text.
		/// </summary>
		DynamicProperties m_PreferencesObject = new DynamicProperties();
		String m_Preferences = String.Empty;
		
		/// <summary>
		/// Mode of the current showing. It chooses the captions and the report type, and decides
		/// whether showing waits for the event scan.
		/// </summary>
		Mode CurrentMode;
		/// <summary>
		/// Records whether Show or ShowDialog started the cycle, so the worker completion in
		/// LastClosing mode shows the form the same way.
		/// </summary>
		Boolean AsDialog;
		/// <summary>
		/// Set when a refresh arrives while the worker is busy. The completion handler clears it
		/// and starts one more run, so any number of overlapping requests collapse into a single
		/// rerun.
		/// </summary>
		Boolean RefreshRequested;

		/// <summary>
		/// Number of expand events minus collapse events in the events tree. The Collapse all item
		/// is enabled while this counter is above zero.
		/// </summary>
		Int32 ExpandCounter = 0;
		/// <summary>
		/// Becomes true after the first worker completion. From then on the event log is not read
		/// again, so the events tab keeps that first scan for the rest of the instance's life.
		/// </summary>
		Boolean IsEventsLoaded = false;

		/// <summary>
		/// Form size captured right after InitializeComponent. AdjustLayout restores it on each
		/// showing, which also drops any height added by an expanded details panel.
		/// </summary>
		Size InitialSize = Size.Empty;
		/// <summary>
		/// Ratio of the screen DPI to 96, computed in OnLoad; it stays 1 until the form first
		/// loads.
		/// </summary>
		Single ScaleFactor = 1;

		String TypedText = String.Empty;
		String Email = Lang.RPT_DEFAULT_EMAIL;

		/// <summary>
		/// Events grouped as date → time of day → key → message. The descending comparer here and
		/// in each per-day list puts the newest day and the newest time first, which is the order
		/// the tree shows.
		/// </summary>
		SortedList<DateTime, SortedList<TimeSpan, SortedDictionary<String, String>>> SystemEvents = new SortedList<DateTime, SortedList<TimeSpan, SortedDictionary<String, String>>>(new DescendedDateTimeComparer());
		/// <summary>
		/// Collects every filtered event as formatted text during a scan; AddEventsFrom copies it
		/// into EventsInString when its walk ends.
		/// </summary>
		StringBuilder EventsStringBuilder = new StringBuilder();

		/// <summary>
		/// Event text sent with the report. The completion handler also checks whether it is empty
		/// to decide if LastClosing mode shows the form.
		/// </summary>
		String EventsInString = String.Empty;
		/// <summary>
		/// Summary from the application's debugger repository, shown in the Console tab and sent as
		/// the report log.
		/// </summary>
		String NetSpotLogString = String.Empty;

		#endregion

		#region Designer Fields

		System.ComponentModel.IContainer components;
		System.Windows.Forms.TableLayoutPanel InnerLayout;
		System.Windows.Forms.FlowLayoutPanel RightCommandPanel;
		NetSpot.Controls.Button SendBtn;
		NetSpot.Controls.Button CancelBtn;
		System.Windows.Forms.FlowLayoutPanel LeftCommandPanel;
		NetSpot.Controls.ToggleButton DetailsBtn;
		NetSpot.Controls.Separator CommandPanelSeparator;
		System.Windows.Forms.Label HeaderLabel;
		System.Windows.Forms.Label SubHeaderLabel;
		System.Windows.Forms.Label TextHeaderLabel;
		System.Windows.Forms.Label EmailHeaderLabel;
		System.Windows.Forms.ComboBox EmailBox;
		/// <summary>
		/// Background worker that gathers the data; its completion handler drives the rest of each
		/// showing.
		/// </summary>
		System.ComponentModel.BackgroundWorker Receiver;
		System.Windows.Forms.ContextMenuStrip Ev_ContextMenu;
		NetSpot.Controls.Separator DetailsLayoutSeparator;
		System.Windows.Forms.FlowLayoutPanel TabsCommandPanel;
		public NetSpot.Controls.RadioButton SystemBtn;
		public NetSpot.Controls.RadioButton PreferencesBtn;
		public NetSpot.Controls.RadioButton EventsBtn;
		public NetSpot.Controls.RadioButton ConsoleBtn;
		System.Windows.Forms.Panel TabsPanel;
		public System.Windows.Forms.PropertyGrid Tab_System;
		public System.Windows.Forms.PropertyGrid Tab_Preferences;
		public System.Windows.Forms.SplitContainer Tab_Events;
		public System.Windows.Forms.TreeView Tab_Events_TreeView;
		public System.Windows.Forms.TextBox Tab_Events_TextBox;
		public System.Windows.Forms.TextBox Tab_Console;
		System.Windows.Forms.TableLayoutPanel DetailsLayout;
		NetSpot.Controls.TextBox TextBox;
		NetSpot.Controls.MenuItem Ev_Copy_MenuItem;
		NetSpot.Controls.MenuSeparator Ev_MenuSeparator_0;
		NetSpot.Controls.MenuItem Ev_Expand_MenuItem;
		NetSpot.Controls.MenuItem Ev_Collapse_MenuItem;
		NetSpot.Visual.Controls.ImageBox m_Logo_ImageBox;

		#endregion

		#region DoubleBufferedTabControl

		/// <summary>
		/// Tab control that does all painting in WM_PAINT and draws into an off-screen buffer,
		/// which reduces flicker when it redraws.
		/// </summary>
		public class DoubleBufferedTabControl : TabControl
		{
			public DoubleBufferedTabControl() { this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true ); }
		}

		#endregion

		#region DescendedDateTimeComparer and DescendedTimeSpanComparer

		/// <summary>
		/// Reverses the default order by negating its result: Compare(Jan 2, Jan 1) returns 1 by
		/// default and -1 here, so later dates sort first.
		/// </summary>
		class DescendedDateTimeComparer : IComparer<DateTime>
		{
			public Int32 Compare (DateTime x, DateTime y) { return -Comparer<DateTime>.Default.Compare ( x, y); }
		}

		/// <summary>
		/// Same negation for times of day, so 14:05 sorts before 09:30 within one day.
		/// </summary>
		class DescendedTimeSpanComparer : IComparer<TimeSpan>
		{
			public Int32 Compare (TimeSpan x, TimeSpan y) { return -Comparer<TimeSpan>.Default.Compare (x, y); }
		}

		#endregion

		#region Constructor

		View ()
		{
			// Builds the controls first, because every assignment below needs them to exist.
			this.InitializeComponent ();

			// Localized strings replace the literal texts set by the designer code.
			this.TextHeaderLabel.Text = Lang.RPT_MESSAGE;
			this.EmailHeaderLabel.Text = Lang.RPT_EMAIL;

			this.DetailsBtn.Text = Lang.RPT_BTN_DETAILS;
			this.CancelBtn.Text = Lang.RPT_BTN_CANCEL;
			this.SendBtn.Text = Lang.RPT_BTN_SEND;

			this.SystemBtn.Text = Lang.RPT_TAB_SYSTEM_INFO;
			this.PreferencesBtn.Text = Lang.RPT_TAB_PREFERENCES;
			this.EventsBtn.Text = Lang.RPT_TAB_SYSTEM_EVENTS;
			this.ConsoleBtn.Text = Lang.RPT_TAB_LOG;

			this.Ev_Copy_MenuItem.Text = Lang.RPT_CMI_COPY;
			this.Ev_Expand_MenuItem.Text = Lang.RPT_CMI_EXPAND;
			this.Ev_Collapse_MenuItem.Text = Lang.RPT_CMI_COLLAPSE_ALL;

			// Captured before any layout change, so AdjustLayout always starts again from the
			// designed size.
			this.InitialSize = this.Size;

			// The grids hold references to the dynamic property objects, so later Reset and
			// Register calls show up after a grid Refresh without binding again.
			this.Tab_System.SelectedObject = this.m_SystemInfoObject;
			this.Tab_Preferences.SelectedObject = this.m_PreferencesObject;
		}

		/// <summary>
		/// Lazy&lt;T&gt; in its default mode creates the form only once, even if several threads
		/// read Instance at the same time.
		/// </summary>
		static Lazy<View> Lazy = new Lazy<View> ( () => { return new View (); });

		#endregion

		#region Public

		/// <summary>
		/// Non-modal showing: it sets the state, starts data gathering, and shows the form at once.
		/// In LastClosing mode it returns without showing, and Receiver_RunWorkerCompleted shows
		/// the form later only if event text was found.
		/// </summary>
		public void Show (Mode mode, Form owner = null)
		{
			this.CurrentMode = mode;
			this.AsDialog = false;
			this.Owner = owner;

			// Runs before showing, so the buttons are already disabled and the wait cursor is on
			// when the window appears.
			this.RefreshInformation ();

			if (this.CurrentMode == Mode.LastClosing)
				return;

			this.AdjustLayout ();
			this.AdjustAppearance ();

			// Calls Form.Show(IWin32Window), not this method, because the argument type differs.
			this.Show (this.Owner);
		}

		/// <summary>
		/// Modal version of Show: it blocks in ShowDialog until the form is hidden or closed. In
		/// LastClosing mode it returns at once, and the dialog may be shown later from the worker
		/// completion.
		/// </summary>
		public void ShowDialog (Mode mode, Form owner = null)
		{
			this.CurrentMode = mode;
			this.AsDialog = true;
			this.Owner = owner;

			this.RefreshInformation ();

			if (this.CurrentMode == Mode.LastClosing)
				return;

			this.AdjustLayout ();
			this.AdjustAppearance ();

			this.ShowDialog (this.Owner);
		}

		/// <summary>
		/// Replaces Form.Hide only for calls made through a View reference. It also stops a running
		/// gather and resets the window state before hiding, then detaches the owner.
		/// </summary>
		public new void Hide ()
		{
			if (this.Receiver.IsBusy)
			{
				// Requests cancellation and drops any queued rerun, so the completion handler
				// unlocks the buttons instead of starting another gather.
				this.Receiver.CancelAsync ();
				this.RefreshRequested = false;
			}

			// Restores the normal window state, so the next showing is not maximized and
			// AdjustLayout's size and location take effect.
			this.WindowState = FormWindowState.Normal;
			// Ends a modal session with a result, so Mono raises FormClosed and re-enables the owner.
			this.DialogResult = DialogResult.Cancel;

			base.Hide ();

			// Cleared after hiding, so no owner stays attached while the form is hidden.
			this.Owner = null;
			return;
		}

		#endregion

		#region Info Receiving

		/// <summary>
		/// Puts the UI into a waiting state and starts the worker. If the worker is already
		/// running, the request is only flagged, and Receiver_RunWorkerCompleted starts the extra
		/// run.
		/// </summary>
		void RefreshInformation ()
		{
			// Each showing starts with the details button untoggled and disabled until data
			// arrives.
			this.DetailsBtn.Toggled = false;
			this.DetailsBtn.Enabled = false;

			this.SendBtn.Enabled = false;
			this.UseWaitCursor = true;

			// RunWorkerAsync throws on a busy worker, so a request made while it runs is queued
			// through RefreshRequested instead.
			if (this.Receiver.IsBusy)
			{
				this.RefreshRequested = true;
				return;
			}

			this.Receiver.RunWorkerAsync ();
			return;
		}

		#endregion

		#region Adjust Visual Elements

		/// <summary>
		/// Resets the form to its initial size and centers it. With an owner, the target is the
		/// owner's client area, clipped to the owner's screen working area and grown to at least
		/// the form size. With no owner, it is the primary screen's full bounds.
		/// </summary>
		void AdjustLayout ()
		{
			Rectangle area;

			if (Owner == null)
				area = Screen.PrimaryScreen.Bounds;
			else
			{
				Rectangle border = Screen.FromControl (Owner).WorkingArea;
				area = Owner.RectangleToScreen (Owner.DisplayRectangle);

				area.Intersect (border);
				// Inflate grows each side by the given amount. For an owner client of 300×200 at
				// (100,100) and an initial size of 520×500, each side grows by 220 and 300, giving
				// 740×800 at (-120,-200). Clipping to a working area at (0,0) then leaves 620×600
				// at (0,0).
				area.Inflate (Math.Max (0, InitialSize.Width - area.Width), Math.Max (0, InitialSize.Height - area.Height));

				// The second clip keeps the area used for centering inside the working area after
				// it has grown.
				area.Intersect (border);
			}

			Size = InitialSize;
			// Continuing the example, the form lands at (0 + (620 − 520)/2, 0 + (600 − 500)/2) =
			// (50, 50). If the area is smaller than the form, the offsets go negative and the form
			// extends past the area.
			Location = new Point (area.X + (area.Width - Width) / 2, area.Y + (area.Height - Height) / 2);
		}

		/// <summary>
		/// Picks the caption, header and subheader for CurrentMode. The headers are format strings
		/// that take the product name as their first argument, and any mode not listed gets the
		/// feedback texts.
		/// </summary>
		void AdjustAppearance ()
		{
			switch (CurrentMode)
			{
				case Mode.LastClosing:

					Text = Lang.RPT_CAPT_STARTUP;
					HeaderLabel.Text = String.Format (Lang.RPT_STARTUP_HEADER, Lang.GLOB_PRODUCT_NAME);
					SubHeaderLabel.Text = Lang.RPT_STARTUP_SUBHEADER;

					break;

				case Mode.Report:

					Text = Lang.RPT_CAPT_CRASH;
					HeaderLabel.Text = String.Format (Lang.RPT_CRASH_HEADER, Lang.GLOB_PRODUCT_NAME);
					SubHeaderLabel.Text = Lang.RPT_CRASH_SUBHEADER;

					break;

				case Mode.Feedback:
				default:

					Text = Lang.RPT_CAPT_FEEDBACK;
					HeaderLabel.Text = String.Format (Lang.RPT_FEEDBACK_HEADER, Lang.GLOB_PRODUCT_NAME);
					SubHeaderLabel.Text = Lang.RPT_FEEDBACK_SUBHEADER;

					break;
			}
		}

		/// <summary>
		/// Fills the email box from the saved recent emails. With no saved list, the box shows the
		/// default text and has no items. With an empty list, it has one default item. Otherwise it
		/// has one item per saved address, in saved order.
		/// </summary>
		void LoadRecentEmails ()
		{
			EmailBox.Items.Clear ();
			// The visible text is set to the default before the items are added.
			EmailBox.Text = Lang.RPT_DEFAULT_EMAIL;

			if (NetSpot.Properties.Settings.Default.RecentEmails != null)
			{
				if (NetSpot.Properties.Settings.Default.RecentEmails.Count == 0)
				{
					EmailBox.Items.Add (Lang.RPT_DEFAULT_EMAIL);
					return;
				}

				foreach (String str in NetSpot.Properties.Settings.Default.RecentEmails)
					EmailBox.Items.Add (str);
			}
		}

		/// <summary>
		/// Rebuilds the three levels under the root from SystemEvents: one day node per date as
		/// short date text, one time node per time of day, and one leaf per key whose Tag holds the
		/// message. The root text reports the number of time nodes, not the number of individual
		/// events.
		/// </summary>
		void UpdateEventsTreeView ()
		{
			TreeNode root = Tab_Events_TreeView.Nodes[EVENTS_ROOT_NODE];

			// Collapsing first keeps the rebuilt root closed, so no old expansion state is shown.
			root.Collapse ();
			root.Nodes.Clear ();

			Int32 n = 0;

			foreach (KeyValuePair<DateTime, SortedList<TimeSpan, SortedDictionary<String, String>>> dayPair in SystemEvents)
			{
				TreeNode dayNode = root.Nodes.Add (dayPair.Key.ToShortDateString ());
				// Each new node takes its parent's menu, so any menu set on the root carries down
				// through every level.
				dayNode.ContextMenuStrip = dayNode.Parent.ContextMenuStrip;

				foreach (KeyValuePair<TimeSpan, SortedDictionary<String, String>> timePair in dayPair.Value)
				{
					TreeNode timeNode = dayNode.Nodes.Add (timePair.Key.ToString ());
					timeNode.ContextMenuStrip = timeNode.Parent.ContextMenuStrip;
					// Counts time nodes, so two keys logged at the same second add 1, not 2.
					n++;

					foreach (KeyValuePair<String, String> msgPair in timePair.Value)
					{
						TreeNode eventNode = timeNode.Nodes.Add (msgPair.Key);
						eventNode.ContextMenuStrip = eventNode.Parent.ContextMenuStrip;

						// Leaf messages already use CRLF line breaks from InsertEvent, so they
						// show line by line in the multiline text box.
						eventNode.Tag = msgPair.Value;
					}
				}
			}

			root.Text = String.Format (Lang.RPT_SYSTEM_EVENTS_ROOT_NODE_FORMAT, n);

			// The rebuilt tree has no expanded nodes, so Collapse all starts disabled.
			Ev_Collapse_MenuItem.Enabled = false;

			// Clears any text that belonged to a leaf of the old tree.
			Tab_Events_TextBox.Text = String.Empty;
			Tab_Events_TreeView.Refresh ();

			return;
		}

		/// <summary>
		/// Returns true when any node in the subtree, the given node included, is collapsed and has
		/// children, which is when ExpandAll would open something. An expanded node whose children
		/// are all leaves returns false, because leaves have no nodes to count.
		/// </summary>
		Boolean IsExpandAllAvailable (TreeNode o)
		{
			foreach (TreeNode node in o.Nodes)
				if (IsExpandAllAvailable (node))
					return true;

			// Reached only when no child returned true. An expanded node answers false here even
			// if it has children, since those children were already checked above.
			return !o.IsExpanded ? o.Nodes.Count > 0 : false;
		}

		/// <summary>
		/// Runs on the worker thread. It queries WMI for operating system and processor fields,
		/// adds each screen and the WLAN details, then builds the text summary. Every value goes
		/// through String.Format, which turns a null WMI value into an empty string.
		/// </summary>
		void UpdateSystemInfoObject ()
		{
			try
			{
				// Reset at the start of every run, and again on failure below, so the grid is
				// rebuilt from this run's registrations only.
				m_SystemInfoObject.Reset ();

				ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher ();

				objectSearcher.Query = new SelectQuery ("Win32_OperatingSystem");

				// Each instance the query returns registers its own set of entries, so several
				// results produce repeated names.
				foreach (ManagementBaseObject entry in objectSearcher.Get ())
				{
					DynamicProperty property = new DynamicProperty ("OS name", String.Format ("{0}", entry["Caption"]), Lang.RPT_SYSTEM_CATEGORY_OS, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("OS version", String.Format ("{0}", entry["Version"]), Lang.RPT_SYSTEM_CATEGORY_OS, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("OS type", String.Format ("{0}", entry["OSArchitecture"]), Lang.RPT_SYSTEM_CATEGORY_OS, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("OS language", String.Format ("{0}", entry["OSLanguage"]), Lang.RPT_SYSTEM_CATEGORY_OS, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("OS locale", String.Format ("{0}", entry["Locale"]), Lang.RPT_SYSTEM_CATEGORY_OS, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("OS codeset", String.Format ("{0}", entry["CodeSet"]), Lang.RPT_SYSTEM_CATEGORY_OS, true);
					m_SystemInfoObject.Register (property);

					// WMI reports these memory sizes in kilobytes, which is why the values carry a
					// KB suffix.
					property = new DynamicProperty ("Total RAM", String.Format ("{0} KB", entry["TotalVisibleMemorySize"]), Lang.RPT_SYSTEM_CATEGORY_HARDWARE, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("Free RAM", String.Format ("{0} KB", entry["FreePhysicalMemory"]), Lang.RPT_SYSTEM_CATEGORY_HARDWARE, true);
					m_SystemInfoObject.Register (property);
				}

				objectSearcher.Query = new SelectQuery ("Win32_Processor");

				// One set of entries for each processor instance the query returns.
				foreach (ManagementBaseObject entry in objectSearcher.Get ())
				{
					DynamicProperty property = new DynamicProperty ("CPU type", String.Format ("{0}", entry["Name"]), Lang.RPT_SYSTEM_CATEGORY_HARDWARE, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("CPU count (physical)", String.Format ("{0}", entry["NumberOfCores"]), Lang.RPT_SYSTEM_CATEGORY_HARDWARE, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("CPU count (logical)", String.Format ("{0}", entry["NumberOfLogicalProcessors"]), Lang.RPT_SYSTEM_CATEGORY_HARDWARE, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("CPU max speed", String.Format ("{0} MHz", entry["MaxClockSpeed"]), Lang.RPT_SYSTEM_CATEGORY_HARDWARE, true);
					m_SystemInfoObject.Register (property);

					property = new DynamicProperty ("CPU address width", String.Format ("{0}", entry["AddressWidth"]), Lang.RPT_SYSTEM_CATEGORY_HARDWARE, true);
					m_SystemInfoObject.Register (property);
				}

				foreach (ScreenInfoProvider.Info info in ScreenInfoProvider.GetScreenParameters ())
				{
					// Only the primary screen's name gets the primary marker, so several secondary
					// screens share the plain name.
					DynamicProperty property = new DynamicProperty ("Screen" + (info.IsPrimary ? " (primary)" : String.Empty), String.Format ("{0}: {1} {2}", info.Description, info.Bounds, info.Dpi), Lang.RPT_SYSTEM_CATEGORY_HARDWARE, true);
					m_SystemInfoObject.Register (property);
				}

				// The whole WLAN section is skipped when no scanner provider exists.
				WlanScanner scanner = Discover.Scanner.Provider;

				if (scanner != null)
				{
					// The current interface's details sit in their own try block, so the one
					// native error code caught below stops only this block. Entries registered
					// before the failure stay, and the inactive-interface list still follows.
					if (scanner.Interface != null)
                    {
						try
						{
							DynamicProperty property = new DynamicProperty ("WLAN interface description", scanner.Interface.InterfaceDescription, Lang.RPT_SYSTEM_CATEGORY_WLAN, true);
							m_SystemInfoObject.Register (property);

							property = new DynamicProperty ("WLAN interface BSS type", String.Format ("{0}", scanner.Interface.BssType), Lang.RPT_SYSTEM_CATEGORY_WLAN, true);
							m_SystemInfoObject.Register (property);

							property = new DynamicProperty ("WLAN interface operation mode", String.Format ("{0}", scanner.Interface.CurrentOperationMode), Lang.RPT_SYSTEM_CATEGORY_WLAN, true);
							m_SystemInfoObject.Register (property);

							property = new DynamicProperty ("WLAN interface state", String.Format ("{0}", scanner.Interface.InterfaceState), Lang.RPT_SYSTEM_CATEGORY_WLAN, true);
							m_SystemInfoObject.Register (property);

							NativeWifi.WlanApi.WlanConnectionAttributes attrs = scanner.Interface.CurrentConnection;

							// The profile name of the current connection is reported as its SSID.
							property = new DynamicProperty ("Current connection SSID", attrs.profileName, Lang.RPT_SYSTEM_CATEGORY_WLAN, true);
							m_SystemInfoObject.Register (property);

							// The raw BSSID structure is converted to text by WlanNetwork before
							// it is registered.
							property = new DynamicProperty ("Current connection BSSID", WlanNetwork.BssidFromDot11Bssid (attrs.wlanAssociationAttributes.dot11Bssid), Lang.RPT_SYSTEM_CATEGORY_WLAN, true);
							m_SystemInfoObject.Register (property);
						}
						catch (Win32Exception e) when (e.NativeErrorCode == 5023) { }
					}

					// Each other interface the scanner knows is listed by description only;
					// comparing it with the current interface decides which ones count as
					// inactive.
					foreach (NativeWifi.WlanClient.WlanInterface inf in scanner.Interfaces)
					{
						if (inf != scanner.Interface)
						{
							DynamicProperty property = new DynamicProperty ("WLAN inactive interface description", inf.InterfaceDescription, Lang.RPT_SYSTEM_CATEGORY_WLAN, true);
							m_SystemInfoObject.Register (property);
						}
					}
				}

				// Builds the text that is sent. A 10-character name such as OS version is padded
				// to 32 characters, then followed by " = " and the value, one pair per line.
				m_SystemInfo = String.Join (Environment.NewLine, m_SystemInfoObject.Select (o => { return String.Format ("{0} = {1}", o.Name.PadRight (32), o.Value); }));

			}
			catch (Exception e)
			{
				// Any other failure is logged as a warning and leaves the grid object empty. The
				// text summary is rebuilt only on the success path above.
				Program.Debugger.Log (ImportanceType.Warning, e);
				m_SystemInfoObject.Reset ();
			}
		}

		/// <summary>
		/// Preferences version of the system update, also run on the worker thread. It registers
		/// the license type, then each setting named in the common, discover and survey lists, each
		/// under its own category, reading values by name through the settings indexer.
		/// </summary>
		void UpdatePreferencesObject ()
        {
			try
			{
				m_PreferencesObject.Reset ();

				DynamicProperty property = new DynamicProperty ("License type", String.Format ("{0}", Program.Base.Activator.License.Type), Lang.RPT_PREFERENCES_CATEGORY_COMMON, true);
				m_PreferencesObject.Register (property);

				foreach (String name in NetSpot.Properties.Settings.Default.CommonSettingsList)
				{
					// The settings indexer throws for a name that is not a defined setting. That
					// exception reaches the catch below, which empties the whole object.
					property = new DynamicProperty (name, String.Format ("{0}", NetSpot.Properties.Settings.Default[name]), Lang.RPT_PREFERENCES_CATEGORY_COMMON, true);
					m_PreferencesObject.Register (property);
				}

				foreach (String name in NetSpot.Properties.Settings.Default.DiscoverSettingsList)
				{
					property = new DynamicProperty (name, String.Format ("{0}", NetSpot.Properties.Settings.Default[name]), Lang.RPT_PREFERENCES_CATEGORY_DISCOVER, true);
					m_PreferencesObject.Register (property);
				}

				foreach (String name in NetSpot.Properties.Settings.Default.SurveySettingsList)
				{
					property = new DynamicProperty (name, String.Format ("{0}", NetSpot.Properties.Settings.Default[name]), Lang.RPT_PREFERENCES_CATEGORY_SURVEY, true);
					m_PreferencesObject.Register (property);
				}

				// Same padded name = value layout as the system text.
				this.m_Preferences = String.Join (Environment.NewLine, m_PreferencesObject.Select (o => { return String.Format ("{0} = {1}", o.Name.PadRight (32), o.Value); }));
			}
			catch (Exception e)
            {
				Program.Debugger.Log (ImportanceType.Warning, e);
				m_PreferencesObject.Reset ();
			}
		}

		/// <summary>
		/// Clears the previous scan, then finds the Application log among the machine's logs. If
		/// the log exists, it is scanned from the last send time stored in the settings.
		/// </summary>
		void ReceiveWindowsEventLogs ()
        {
			SystemEvents.Clear ();
			EventsStringBuilder.Clear ();

			// SingleOrDefault returns null when no log has this name.
			EventLog targetLog = EventLog.GetEventLogs().SingleOrDefault (o => o.Log == LOG_NAME);

			if (targetLog != null)
				BinarySearchEvents (targetLog, NetSpot.Properties.Settings.Default.SysEventsLastSent);

			return;
		}

		/// <summary>
		/// Finds the first entry written at or after initial and passes its index to AddEventsFrom.
		/// This relies on entries being ordered by write time. If initial is later than the last
		/// entry, nothing is added.
		/// </summary>
		void BinarySearchEvents (EventLog log, DateTime initial)
		{
			Int32 l = 0;
			Int32 r = log.Entries.Count - 1;

			// Initial is at or before the oldest entry, so every entry qualifies.
			if (initial <= log.Entries[l].TimeWritten)
            {
				AddEventsFrom (log, l);
				return;
			}

			// Searches only when the newest entry is recent enough; otherwise the method ends
			// without adding events.
			if (initial <= log.Entries[r].TimeWritten)
            {
				// Keeps entry l older than initial and entry r not older, until the two are
				// adjacent. With times 10, 20, 30, 40 and initial 25: m = 1 (20 < 25) moves l to
				// 1, then m = 2 (30 ≥ 25) moves r to 2. The gap is now 1, so the scan starts at
				// index 2.
				while (1 < r - l)
				{
					Int32 m = (l + r) / 2;

					if (log.Entries[m].TimeWritten < initial)
						l = m;
					else
						r = m;
				}

				AddEventsFrom (log, r);
			}

			return;
		}

		/// <summary>
		/// Walks from the given index to the end and keeps only error entries whose message
		/// contains the keyword, then files each one by category or source. A matching error that
		/// has neither the crash category nor the runtime source is dropped.
		/// </summary>
		void AddEventsFrom (EventLog log, Int32 from)
        {
			for (Int32 i = from; i < log.Entries.Count; ++i)
				if (log.Entries[i].EntryType == EventLogEntryType.Error && log.Entries[i].Message.Contains (NETSPOT_KEYWORD))
				{
					if (log.Entries[i].Category == APPLICATION_CRASHING_EVENTS_CATEGORY)
						InsertEvent (log.Entries[i], APPLICATION_EVENT_DESCRIPTION);
					else if (log.Entries[i].Source == DOTNET_RUNTIME_SOURCE)
						InsertEvent (log.Entries[i], DOTNET_RUNTIME_EVENT_DESCRIPTION);
				}

			// Takes the text only after the whole walk, so EventsInString is replaced once for
			// each scan that reaches this method.
			this.EventsInString = EventsStringBuilder.ToString ();
			return;
		}

		/// <summary>
		/// Files one entry into SystemEvents by date and time of day, and appends its formatted
		/// text. Only the first message for a key at a given date and time is kept in the tree;
		/// later ones with the same key, date and time are skipped there.
		/// </summary>
		void InsertEvent (EventLogEntry o, String key)
		{
			SortedList<TimeSpan, SortedDictionary<String, String>> dayEvents;
			SortedDictionary<String, String> timeEvents;

			// The first lookup uses only the date, so all entries from one day share a single day
			// list whatever their time.
			if (SystemEvents.TryGetValue (o.TimeWritten.Date, out dayEvents))
			{
				if (dayEvents.TryGetValue (o.TimeWritten.TimeOfDay, out timeEvents))
				{
					if (!timeEvents.ContainsKey (key))
						timeEvents.Add (key, o.Message.Replace ("\n", "\r\n"));
				}
				else
				{
					timeEvents = new SortedDictionary<String, String> ();
					timeEvents.Add (key, o.Message.Replace ("\n", "\r\n"));
					dayEvents.Add (o.TimeWritten.TimeOfDay, timeEvents);
				}
			}
			else
			{
				timeEvents = new SortedDictionary<String, String> ();
				timeEvents.Add (key, o.Message.Replace ("\n", "\r\n"));

				// Each day gets its own descending list, so times within a day also run newest
				// first.
				dayEvents = new SortedList<TimeSpan, SortedDictionary<String, String>> (new DescendedTimeSpanComparer ());
				dayEvents.Add (o.TimeWritten.TimeOfDay, timeEvents);

				// A day seen for the first time gets both new inner levels at once.
				SystemEvents.Add (o.TimeWritten.Date, dayEvents);
			}

			// Appended on every call, including entries skipped above, so the sent text can
			// contain entries that the tree does not show.
			EventsStringBuilder.AppendFormat (EVENT_TEXT_FORMAT, o.TimeWritten.ToString (), key, o.Message);

			return;
		}

		/// <summary>
		/// Takes the debugger's repository summary as one string, used by the Console tab and the
		/// report.
		/// </summary>
		void ReceiveNetSpotLogs ()
        {
			NetSpotLogString = Program.Debugger.CreateRepositorySummary ();
			return;
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Runs when the form first loads, before its first display. It reads the DPI from a
		/// graphics context, sets the scaled details height, then loads the recent emails.
		/// </summary>
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);

			using (Graphics graphics = this.CreateGraphics ())
				this.ScaleFactor = Math.Min (graphics.DpiX, graphics.DpiY) / 96f;

			this.DetailsLayout.Height = (Int32)(ScaleFactor * DETAILS_TABS_HEIGHT);

			this.LoadRecentEmails ();
			return;
		}

		/// <summary>
		/// KeyPreview lets the form see Escape even when a child control has focus. Setting
		/// DialogResult ends a modal session; in a non-modal showing it only stores the value.
		/// </summary>
		protected override void OnKeyDown (KeyEventArgs args)
		{
			base.OnKeyDown (args);

			if (args.KeyCode == Keys.Escape)
				DialogResult = DialogResult.Cancel;

			return;
		}

		/// <summary>
		/// Every close hides the form through the overriding Hide. A user close of a non-modal
		/// showing is then cancelled, so the single instance stays alive for later showings. Modal
		/// closes, and closes for other reasons, go ahead.
		/// </summary>
		protected override void OnFormClosing (FormClosingEventArgs e)
		{
			base.OnFormClosing (e);

			Hide ();
			if (e.CloseReason == CloseReason.UserClosing && !Modal)
				e.Cancel = true;

			return;
		}

		/// <summary>
		/// Disposes the designer container, which owns the context menu created with it.
		/// </summary>
		protected override void Dispose (Boolean disposing)
		{
			if (disposing && components != null)
				components.Dispose ();

			base.Dispose (disposing);
		}

		#endregion

		#region Enums

		/// <summary>
		/// Feedback sends a feedback report. Report and LastClosing both send a crash report, and
		/// LastClosing shows the window only if the event scan found text.
		/// </summary>
		public enum Mode
		{
			Feedback,
			Report,
			LastClosing
		}

		#endregion

		#region Receiver Events

		/// <summary>
		/// Runs on a pool thread and touches no controls. The event log is read only until the
		/// first completion sets IsEventsLoaded.
		/// </summary>
		void Receiver_DoWork (object sender, DoWorkEventArgs e)
		{
			this.UpdateSystemInfoObject ();
			this.UpdatePreferencesObject ();

			this.ReceiveNetSpotLogs ();

			if (!IsEventsLoaded)
				this.ReceiveWindowsEventLogs ();
		}

		/// <summary>
		/// Refreshes the grids and the console, builds the events tree once, then either starts a
		/// queued rerun or ends the waiting state. Finally, in LastClosing mode, it shows the form
		/// if event text exists.
		/// </summary>
		void Receiver_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
        {
			if (InvokeRequired)
            {
				// BeginInvoke queues this same handler on the UI thread and returns at once, so
				// this call ends without touching any control.
				BeginInvoke (new RunWorkerCompletedEventHandler (Receiver_RunWorkerCompleted), sender, e);
				return;
			}

			// The grids read the property objects that were refilled on the worker thread; Refresh
			// makes them show the new values.
			Tab_System.Refresh ();
			Tab_Preferences.Refresh ();
			Tab_Console.Text = NetSpotLogString;

			// The events tree is built only from the first completed run. Later runs skip the scan
			// and leave the tree as it is.
			if (!IsEventsLoaded)
			{
				UpdateEventsTreeView ();
				IsEventsLoaded = true;
			}

			// A queued request restarts the worker and leaves the buttons disabled and the wait
			// cursor on, so the form unlocks only after the last run.
			if (RefreshRequested)
			{
				RefreshRequested = false;
				Receiver.RunWorkerAsync ();
			}
			else
            {
				// Unlocks the form only when no rerun is pending.
				UseWaitCursor = false;

				DetailsBtn.Enabled = true;
				SendBtn.Enabled = true;
				SendBtn.Focus ();
			}

			// This check runs after every completion, including one that has just started a rerun.
			// So in LastClosing mode the form can appear while that rerun is still gathering.
			if (CurrentMode == Mode.LastClosing && EventsInString != String.Empty)
            {
				AdjustLayout ();
				AdjustAppearance ();

				// A modal showing blocks here, inside the completion handler, until the dialog is
				// hidden.
				if (AsDialog)
					ShowDialog (Owner);
				else
					Show (Owner);
			}

			return;
		}

		#endregion

		#region Form Events

		/// <summary>
		/// Underlines the hovered button's text by building a new font from the current one with
		/// the Underline flag added.
		/// </summary>
		void LinkBtn_MouseEnter (Object sender, EventArgs e)
		{
			System.Windows.Forms.Button sendr = sender as System.Windows.Forms.Button;
			sendr.Font = new Font (sendr.Font, sendr.Font.Style | FontStyle.Underline);
		}

		void LinkBtn_MouseLeave (Object sender, EventArgs e)
		{
			System.Windows.Forms.Button sendr = sender as System.Windows.Forms.Button;
			// XOR clears the Underline flag that was set on enter, restoring the style the button
			// had before.
			sendr.Font = new Font (sendr.Font, sendr.Font.Style ^ FontStyle.Underline);
		}

		/// <summary>
		/// Expanding grows the form and its minimum height by the panel height, then keeps the form
		/// inside the working area. It moves the form up or, when there is not enough room above,
		/// pins it to the top and shortens it. Collapsing reverses the height changes.
		/// </summary>
		void DetailsBtn_ToggledChanged (Object sender, EventArgs e)
		{
			InnerLayout.SuspendLayout ();

			if (DetailsBtn.Toggled)
            {
				Height += DetailsLayout.Height;

				MinimumSize = new Size (MinimumSize.Width, MinimumSize.Height + DetailsLayout.Height);

				DetailsLayout.Visible = true;

				// Working area of the screen that holds the largest part of the form.
				Rectangle area = Screen.GetWorkingArea (this);

				if (area.Bottom < Bottom)
                {
					// Compares the room above with the overflow below. With a work area from 0 to
					// 1040, a form at 700 whose bottom is now 1300 overflows by 260 and has 700
					// above, so it moves up to 440. A form at 100 with its bottom at 1200
					// overflows by 160 but has only 100 above, so it is pinned to the top.
					if (Location.Y - area.Y < Bottom - area.Bottom)
                    {
						Location = new Point (Location.X, area.Y);
						// Location has already changed, so the second term is now zero and the
						// form loses whatever still overflows. In the example the bottom is 1100,
						// so the height shrinks by 60.
						Height -= Bottom - area.Bottom - (Location.Y - area.Y);
					}
					else
                    {
						Location = new Point (Location.X, Location.Y - (Bottom - area.Bottom));
					}
				}
			}
			else
            {
				DetailsLayout.Visible = false;
				MinimumSize = new Size (MinimumSize.Width, MinimumSize.Height - DetailsLayout.Height);
				// Subtracts the scaled constant, which equals the panel height set in OnLoad.
				Height -= (Int32)(ScaleFactor * DETAILS_TABS_HEIGHT);
			}

			// Layout was suspended so that the size and visibility changes apply in one pass.
			InnerLayout.ResumeLayout ();
			InnerLayout.PerformLayout ();

			SendBtn.Focus ();
			return;
		}

		void CancelBtn_Click (Object sender, EventArgs e)
		{
			Hide ();
			return;
		}

		/// <summary>
		/// Builds the report from the collected strings and the typed text, hides the window, then
		/// awaits the upload. The code after await resumes on the UI thread through the Windows
		/// Forms synchronization context. There it clears the crash exception and the message,
		/// remembers the email and saves the send time.
		/// </summary>
		async void SendBtn_Click (Object sender, EventArgs args)
		{
			Core.Diagnostics.Reporter reporter = new Core.Diagnostics.Reporter ();
			// Feedback mode sends a feedback report; the other modes send a crash report.
			Report report = new Report (CurrentMode == Mode.Feedback ? ReportType.Feedback : ReportType.Report);

			// The version is set only for network-deployed ClickOnce installs, because
			// CurrentDeployment throws otherwise.
			if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
				report.Version = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion;

			report.Description = TextBox.Text;
			// An empty email box falls back to the default email text.
			report.Email = String.IsNullOrEmpty (EmailBox.Text) ? Lang.RPT_DEFAULT_EMAIL : EmailBox.Text;
			report.Exception = CrashException;
			report.Log = NetSpotLogString;
			report.Preferences = m_Preferences;
			report.Shell = "NetSpot (win)";
			report.SystemEvents = this.EventsInString;
			report.SystemInfo = m_SystemInfo;

			// Hidden before the upload, so the window closes at once; Hide also cancels any gather
			// still running.
			Hide ();

			try
			{
				// Upload failures are only logged, so the cleanup and settings updates below run
				// in either case.
				await reporter.Report (report);
            	Program.Debugger.Log (ImportanceType.Info, "---------------------------------------- The log was sent.");
			}
			catch (Exception e)
			{
				Program.Debugger.Log (ImportanceType.Warning, e);
			}

			// Cleared after the attempt, whether or not the upload succeeded.
			CrashException = null;
			TextBox.Text = String.Empty;

			// Only a real address is remembered: empty text and the default text are skipped, and
			// an address already in the list is not added again.
			if (EmailBox.Text != String.Empty && EmailBox.Text != Lang.RPT_DEFAULT_EMAIL)
			{
				if (NetSpot.Properties.Settings.Default.RecentEmails == null)
                {
					NetSpot.Properties.Settings.Default.RecentEmails = new StringCollection ();
					NetSpot.Properties.Settings.Default.RecentEmails.Add (EmailBox.Text);
				}
				else if (!NetSpot.Properties.Settings.Default.RecentEmails.Contains (EmailBox.Text))
					NetSpot.Properties.Settings.Default.RecentEmails.Add (EmailBox.Text);
			}

			// Saved even when the upload failed. Because this instance never rescans, only a scan
			// in a later instance starts from this time, so events before it are not sent again.
			NetSpot.Properties.Settings.Default.SysEventsLastSent = DateTime.Now;
			NetSpot.Properties.Settings.Default.Save ();

			// Reloads the box so a newly added address appears; this also resets its text to the
			// default.
			this.LoadRecentEmails ();
			return;
		}

		/// <summary>
		/// Each tab handler brings its page to the front and makes it the only visible page in the
		/// stacked TabsPanel. The four handlers differ only in which page they show.
		/// </summary>
		void SystemBtn_ToggledChanged (Object sender, EventArgs e)
		{
			Tab_System.BringToFront ();

			Tab_System.Visible = true;
			Tab_Preferences.Visible = false;
			Tab_Events.Visible = false;
			Tab_Console.Visible = false;

			return;
		}

		void PreferencesBtn_ToggledChanged (Object sender, EventArgs e)
		{
			Tab_Preferences.BringToFront ();

			Tab_Preferences.Visible = true;
			Tab_System.Visible = false;
			Tab_Events.Visible = false;
			Tab_Console.Visible = false;

			return;
		}

		void EventsBtn_ToggledChanged (Object sender, EventArgs e)
		{
			Tab_Events.BringToFront ();

			Tab_Events.Visible = true;
			Tab_System.Visible = false;
			Tab_Preferences.Visible = false;
			Tab_Console.Visible = false;

			return;
		}

		void ConsoleBtn_ToggledChanged (Object sender, EventArgs e)
		{
			Tab_Console.BringToFront ();

			Tab_Console.Visible = true;
			Tab_System.Visible = false;
			Tab_Preferences.Visible = false;
			Tab_Events.Visible = false;

			return;
		}

		/// <summary>
		/// Only leaf nodes at level 3 (root 0, day 1, time 2) carry a message in Tag; selecting any
		/// other level clears the text.
		/// </summary>
		void EventsTabTreeView_AfterSelect (Object sender, TreeViewEventArgs e)
		{
			Tab_Events_TextBox.Text = e.Node.Level == 3 ? e.Node.Tag as String : String.Empty;
		}

		/// <summary>
		/// Post-increment: the menu item turns on when the counter goes from 0 to 1.
		/// </summary>
		void EventsTabTreeView_AfterExpand (Object sender, TreeViewEventArgs e)
		{
			if (ExpandCounter++ == 0)
				Ev_Collapse_MenuItem.Enabled = true;
		}

		/// <summary>
		/// Pre-decrement: the menu item turns off when the counter returns to 0.
		/// </summary>
		void EventsTabTreeView_AfterCollapse (Object sender, TreeViewEventArgs e)
		{
			if (--ExpandCounter == 0)
				Ev_Collapse_MenuItem.Enabled = false;
		}

		/// <summary>
		/// A right click selects the clicked node first, so the context menu and its Copy action
		/// work on that node rather than on the previous selection.
		/// </summary>
		void EventsTabTreeView_NodeMouseClick (Object sender, TreeNodeMouseClickEventArgs e)
        {
			if (e.Button == MouseButtons.Right)
				Tab_Events_TreeView.SelectedNode = e.Node;

			return;
        }

		/// <summary>
		/// Copy is enabled only for a selected leaf, and Expand only when the selected node still
		/// has something to expand.
		/// </summary>
		void EventTreeContextMenu_Opening (object sender, CancelEventArgs e)
		{
			TreeNode node = Tab_Events_TreeView.SelectedNode;

			Ev_Copy_MenuItem.Enabled = node != null && node.Level == 3;
			Ev_Expand_MenuItem.Enabled = node != null && IsExpandAllAvailable (node);
		}

		/// <summary>
		/// Copies the selected leaf as one event block. The timestamp is rebuilt by parsing the day
		/// node's short date text and adding the time node's TimeSpan text; both were written in
		/// the current culture, and they are parsed in it too.
		/// </summary>
		void Ev_Copy_MenuItem_Click (Object sender, EventArgs e)
		{
			TreeNode node = Tab_Events_TreeView.SelectedNode;

			// Selections at other levels copy nothing.
			if (node.Level == 3)
			{
				DateTime dateTime = DateTime.Parse (node.Parent.Parent.Text).Add (TimeSpan.Parse (node.Parent.Text));
				String key = node.Text;
				String message = node.Tag as String;

				Clipboard.SetText (String.Format (EVENT_TEXT_FORMAT, dateTime, key, message));
			}
		}

		/// <summary>
		/// Expands the whole subtree under the selected node, and does nothing when no node is
		/// selected.
		/// </summary>
		void Ev_Expand_MenuItem_Click (Object sender, EventArgs e)
		{
			Tab_Events_TreeView.SelectedNode?.ExpandAll ();
		}

		void Ev_Collapse_MenuItem_Click (Object sender, EventArgs e)
		{
			Tab_Events_TreeView.CollapseAll ();
		}

		#endregion

		#region Designer

		/// <summary>
		/// Creates and configures every control. The control names, the tree root's name and the
		/// event wiring set here are what the rest of the class relies on.
		/// </summary>
		void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container ();
			// The only root node; its Name is set further down to the key that
			// UpdateEventsTreeView looks up.
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode ("Recent system events");
			NetSpot.Controls.Picture picture1 = new NetSpot.Controls.Picture ();
			NetSpot.Controls.Picture picture2 = new NetSpot.Controls.Picture ();
			NetSpot.Visual.Controls.ImageVariant imageVariant1 = new NetSpot.Visual.Controls.ImageVariant ();
			NetSpot.Visual.Controls.ImageVariant imageVariant2 = new NetSpot.Visual.Controls.ImageVariant ();
			NetSpot.Visual.Controls.ImageVariant imageVariant3 = new NetSpot.Visual.Controls.ImageVariant ();
			this.InnerLayout = new System.Windows.Forms.TableLayoutPanel ();
			this.DetailsLayout = new System.Windows.Forms.TableLayoutPanel ();
			this.DetailsLayoutSeparator = new NetSpot.Controls.Separator ();
			this.TabsCommandPanel = new System.Windows.Forms.FlowLayoutPanel ();
			this.SystemBtn = new NetSpot.Controls.RadioButton ();
			this.PreferencesBtn = new NetSpot.Controls.RadioButton ();
			this.EventsBtn = new NetSpot.Controls.RadioButton ();
			this.ConsoleBtn = new NetSpot.Controls.RadioButton ();
			this.TabsPanel = new System.Windows.Forms.Panel ();
			this.Tab_System = new System.Windows.Forms.PropertyGrid ();
			this.Tab_Preferences = new System.Windows.Forms.PropertyGrid ();
			this.Tab_Events = new System.Windows.Forms.SplitContainer ();
			this.Tab_Events_TreeView = new System.Windows.Forms.TreeView ();
			this.Ev_ContextMenu = new System.Windows.Forms.ContextMenuStrip (this.components);
			this.Ev_Copy_MenuItem = new NetSpot.Controls.MenuItem ();
			this.Ev_MenuSeparator_0 = new NetSpot.Controls.MenuSeparator ();
			this.Ev_Expand_MenuItem = new NetSpot.Controls.MenuItem ();
			this.Ev_Collapse_MenuItem = new NetSpot.Controls.MenuItem ();
			this.Tab_Events_TextBox = new System.Windows.Forms.TextBox ();
			this.Tab_Console = new System.Windows.Forms.TextBox ();
			this.TextBox = new NetSpot.Controls.TextBox ();
			this.EmailBox = new System.Windows.Forms.ComboBox ();
			this.EmailHeaderLabel = new System.Windows.Forms.Label ();
			this.HeaderLabel = new System.Windows.Forms.Label ();
			this.SubHeaderLabel = new System.Windows.Forms.Label ();
			this.LeftCommandPanel = new System.Windows.Forms.FlowLayoutPanel ();
			this.DetailsBtn = new NetSpot.Controls.ToggleButton ();
			this.RightCommandPanel = new System.Windows.Forms.FlowLayoutPanel ();
			this.SendBtn = new NetSpot.Controls.Button ();
			this.CancelBtn = new NetSpot.Controls.Button ();
			this.CommandPanelSeparator = new NetSpot.Controls.Separator ();
			this.TextHeaderLabel = new System.Windows.Forms.Label ();
			this.m_Logo_ImageBox = new NetSpot.Visual.Controls.ImageBox ();
			this.Receiver = new System.ComponentModel.BackgroundWorker ();
			// Layout is suspended on every container until all children are added and sized, then
			// resumed at the end in a single pass.
			this.InnerLayout.SuspendLayout ();
			this.DetailsLayout.SuspendLayout ();
			this.TabsCommandPanel.SuspendLayout ();
			this.TabsPanel.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.Tab_Events)).BeginInit ();
			this.Tab_Events.Panel1.SuspendLayout ();
			this.Tab_Events.Panel2.SuspendLayout ();
			this.Tab_Events.SuspendLayout ();
			this.Ev_ContextMenu.SuspendLayout ();
			this.LeftCommandPanel.SuspendLayout ();
			this.RightCommandPanel.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// InnerLayout
			// 
			this.InnerLayout.ColumnCount = 2;
			this.InnerLayout.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle ());
			this.InnerLayout.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 100F));
			// Cell positions in the grid of 2 columns and 11 rows: the logo in column 0, rows 0 to
			// 3; the headers in column 1, rows 1 and 2; the message label and box in rows 4 and 5;
			// the email in rows 6 and 7; the details in row 8; the separator and command panels in
			// rows 9 and 10.
			this.InnerLayout.Controls.Add (this.DetailsLayout, 0, 8);
			this.InnerLayout.Controls.Add (this.TextBox, 0, 5);
			this.InnerLayout.Controls.Add (this.EmailBox, 0, 7);
			this.InnerLayout.Controls.Add (this.EmailHeaderLabel, 0, 6);
			this.InnerLayout.Controls.Add (this.HeaderLabel, 1, 1);
			this.InnerLayout.Controls.Add (this.SubHeaderLabel, 1, 2);
			this.InnerLayout.Controls.Add (this.LeftCommandPanel, 0, 10);
			this.InnerLayout.Controls.Add (this.RightCommandPanel, 1, 10);
			this.InnerLayout.Controls.Add (this.CommandPanelSeparator, 0, 9);
			this.InnerLayout.Controls.Add (this.TextHeaderLabel, 0, 4);
			this.InnerLayout.Controls.Add (this.m_Logo_ImageBox, 0, 0);
			this.InnerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InnerLayout.Location = new System.Drawing.Point (0, 0);
			this.InnerLayout.Margin = new System.Windows.Forms.Padding (0);
			this.InnerLayout.Name = "InnerLayout";
			this.InnerLayout.RowCount = 11;
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			// Row 5, the message box, is the only percentage row, so it takes all the height left
			// over by the auto-sized rows.
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 100F));
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.InnerLayout.Size = new System.Drawing.Size (504, 461);
			this.InnerLayout.TabIndex = 0;
			// Every control starts with the wait cursor, matching the state RefreshInformation
			// sets before data arrives.
			this.InnerLayout.UseWaitCursor = true;
			// 
			// DetailsLayout
			// 
			this.DetailsLayout.BackColor = System.Drawing.Color.WhiteSmoke;
			this.DetailsLayout.ColumnCount = 1;
			// The details panel spans both columns.
			this.InnerLayout.SetColumnSpan (this.DetailsLayout, 2);
			this.DetailsLayout.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 100F));
			this.DetailsLayout.Controls.Add (this.DetailsLayoutSeparator, 0, 0);
			this.DetailsLayout.Controls.Add (this.TabsCommandPanel, 0, 1);
			this.DetailsLayout.Controls.Add (this.TabsPanel, 0, 2);
			this.DetailsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DetailsLayout.Location = new System.Drawing.Point (0, 359);
			this.DetailsLayout.Margin = new System.Windows.Forms.Padding (0);
			this.DetailsLayout.Name = "DetailsLayout";
			this.DetailsLayout.RowCount = 3;
			this.DetailsLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.DetailsLayout.RowStyles.Add (new System.Windows.Forms.RowStyle ());
			this.DetailsLayout.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 100F));
			this.DetailsLayout.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 20F));
			this.DetailsLayout.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 20F));
			this.DetailsLayout.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 20F));
			this.DetailsLayout.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 20F));
			this.DetailsLayout.Size = new System.Drawing.Size (504, 60);
			this.DetailsLayout.TabIndex = 13;
			this.DetailsLayout.UseWaitCursor = true;
			// Hidden until the details button is toggled.
			this.DetailsLayout.Visible = false;
			// 
			// DetailsLayoutSeparator
			// 
			this.DetailsLayoutSeparator.AutoSize = true;
			this.DetailsLayoutSeparator.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DetailsLayoutSeparator.DashPattern = new float[] { 3F, 1F };
			this.DetailsLayoutSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DetailsLayoutSeparator.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.DetailsLayoutSeparator.ForeColor = System.Drawing.Color.FromArgb (235, 235, 235);
			this.DetailsLayoutSeparator.Location = new System.Drawing.Point (0, 0);
			this.DetailsLayoutSeparator.Margin = new System.Windows.Forms.Padding (0);
			this.DetailsLayoutSeparator.MinimumSize = new System.Drawing.Size (1, 1);
			this.DetailsLayoutSeparator.Name = "DetailsLayoutSeparator";
			this.DetailsLayoutSeparator.Size = new System.Drawing.Size (504, 1);
			this.DetailsLayoutSeparator.TabIndex = 3;
			this.DetailsLayoutSeparator.UseWaitCursor = true;
			// 
			// TabsCommandPanel
			// 
			this.TabsCommandPanel.AutoSize = true;
			this.TabsCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TabsCommandPanel.Controls.Add (this.SystemBtn);
			this.TabsCommandPanel.Controls.Add (this.PreferencesBtn);
			this.TabsCommandPanel.Controls.Add (this.EventsBtn);
			this.TabsCommandPanel.Controls.Add (this.ConsoleBtn);
			this.TabsCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabsCommandPanel.Location = new System.Drawing.Point (0, 1);
			this.TabsCommandPanel.Margin = new System.Windows.Forms.Padding (0);
			this.TabsCommandPanel.Name = "TabsCommandPanel";
			this.TabsCommandPanel.Size = new System.Drawing.Size (504, 36);
			this.TabsCommandPanel.TabIndex = 6;
			this.TabsCommandPanel.UseWaitCursor = true;
			// 
			// SystemBtn
			// 
			this.SystemBtn.AutoSize = true;
			this.SystemBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SystemBtn.BackColor = System.Drawing.Color.FromArgb (235, 235, 235);
			this.SystemBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.SystemBtn.BackColorOnFocus = System.Drawing.Color.FromArgb (205, 220, 235);
			this.SystemBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb (205, 230, 255);
			this.SystemBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb (185, 210, 235);
			this.SystemBtn.BackColorOnToggled = System.Drawing.Color.FromArgb (185, 200, 215);
			this.SystemBtn.BorderColor = System.Drawing.Color.FromArgb (230, 230, 230);
			this.SystemBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.SystemBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb (185, 200, 215);
			this.SystemBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb (0, 50, 180);
			this.SystemBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb (200, 225, 250);
			this.SystemBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb (180, 205, 230);
			this.SystemBtn.BorderColorOnToggled = System.Drawing.Color.FromArgb (165, 180, 195);
			this.SystemBtn.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.SystemBtn.ForeColor = System.Drawing.Color.Black;
			this.SystemBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb (180, 180, 180);
			this.SystemBtn.ForeColorOnFocus = System.Drawing.Color.FromArgb (0, 0, 0);
			this.SystemBtn.ForeColorOnMouseDown = System.Drawing.Color.FromArgb (0, 0, 0);
			this.SystemBtn.ForeColorOnMouseHover = System.Drawing.Color.FromArgb (0, 0, 0);
			this.SystemBtn.ForeColorOnToggled = System.Drawing.Color.FromArgb (0, 0, 0);
			this.SystemBtn.Location = new System.Drawing.Point (5, 5);
			this.SystemBtn.Margin = new System.Windows.Forms.Padding (5, 5, 0, 1);
			this.SystemBtn.Menu = null;
			this.SystemBtn.MinimumSize = new System.Drawing.Size (0, 30);
			this.SystemBtn.Name = "SystemBtn";
			this.SystemBtn.Padding = new System.Windows.Forms.Padding (2, 3, 2, 2);
			this.SystemBtn.Picture = null;
			this.SystemBtn.PictureTextSpace = 2;
			this.SystemBtn.Size = new System.Drawing.Size (51, 30);
			this.SystemBtn.TabIndex = 0;
			this.SystemBtn.Tag = "0";
			this.SystemBtn.Text = "System";
			// System is the tab selected at start, matching Tab_System being the only page left
			// visible below.
			this.SystemBtn.Toggled = true;
			this.SystemBtn.ToggledPicture = null;
			this.SystemBtn.UseWaitCursor = true;
			this.SystemBtn.ToggledChanged += new System.EventHandler (this.SystemBtn_ToggledChanged);
			// 
			// PreferencesBtn
			// 
			this.PreferencesBtn.AutoSize = true;
			this.PreferencesBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PreferencesBtn.BackColor = System.Drawing.Color.FromArgb (235, 235, 235);
			this.PreferencesBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.PreferencesBtn.BackColorOnFocus = System.Drawing.Color.FromArgb (205, 220, 235);
			this.PreferencesBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb (205, 230, 255);
			this.PreferencesBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb (185, 210, 235);
			this.PreferencesBtn.BackColorOnToggled = System.Drawing.Color.FromArgb (185, 200, 215);
			this.PreferencesBtn.BorderColor = System.Drawing.Color.FromArgb (230, 230, 230);
			this.PreferencesBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.PreferencesBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb (185, 200, 215);
			this.PreferencesBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb (0, 50, 180);
			this.PreferencesBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb (200, 225, 250);
			this.PreferencesBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb (180, 205, 230);
			this.PreferencesBtn.BorderColorOnToggled = System.Drawing.Color.FromArgb (165, 180, 195);
			this.PreferencesBtn.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.PreferencesBtn.ForeColor = System.Drawing.Color.Black;
			this.PreferencesBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb (180, 180, 180);
			this.PreferencesBtn.ForeColorOnFocus = System.Drawing.Color.FromArgb (0, 0, 0);
			this.PreferencesBtn.ForeColorOnMouseDown = System.Drawing.Color.FromArgb (0, 0, 0);
			this.PreferencesBtn.ForeColorOnMouseHover = System.Drawing.Color.FromArgb (0, 0, 0);
			this.PreferencesBtn.ForeColorOnToggled = System.Drawing.Color.FromArgb (0, 0, 0);
			this.PreferencesBtn.Location = new System.Drawing.Point (57, 5);
			this.PreferencesBtn.Margin = new System.Windows.Forms.Padding (1, 5, 0, 1);
			this.PreferencesBtn.Menu = null;
			this.PreferencesBtn.MinimumSize = new System.Drawing.Size (0, 30);
			this.PreferencesBtn.Name = "PreferencesBtn";
			this.PreferencesBtn.Padding = new System.Windows.Forms.Padding (2, 3, 2, 2);
			this.PreferencesBtn.Picture = null;
			this.PreferencesBtn.PictureTextSpace = 2;
			this.PreferencesBtn.Size = new System.Drawing.Size (76, 30);
			this.PreferencesBtn.TabIndex = 1;
			this.PreferencesBtn.Text = "Preferences";
			this.PreferencesBtn.Toggled = false;
			this.PreferencesBtn.ToggledPicture = null;
			this.PreferencesBtn.UseWaitCursor = true;
			this.PreferencesBtn.ToggledChanged += new System.EventHandler (this.PreferencesBtn_ToggledChanged);
			// 
			// EventsBtn
			// 
			this.EventsBtn.AutoSize = true;
			this.EventsBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.EventsBtn.BackColor = System.Drawing.Color.FromArgb (235, 235, 235);
			this.EventsBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.EventsBtn.BackColorOnFocus = System.Drawing.Color.FromArgb (205, 220, 235);
			this.EventsBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb (205, 230, 255);
			this.EventsBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb (185, 210, 235);
			this.EventsBtn.BackColorOnToggled = System.Drawing.Color.FromArgb (185, 200, 215);
			this.EventsBtn.BorderColor = System.Drawing.Color.FromArgb (230, 230, 230);
			this.EventsBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.EventsBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb (185, 200, 215);
			this.EventsBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb (0, 50, 180);
			this.EventsBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb (200, 225, 250);
			this.EventsBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb (180, 205, 230);
			this.EventsBtn.BorderColorOnToggled = System.Drawing.Color.FromArgb (165, 180, 195);
			this.EventsBtn.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.EventsBtn.ForeColor = System.Drawing.Color.Black;
			this.EventsBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb (180, 180, 180);
			this.EventsBtn.ForeColorOnFocus = System.Drawing.Color.FromArgb (0, 0, 0);
			this.EventsBtn.ForeColorOnMouseDown = System.Drawing.Color.FromArgb (0, 0, 0);
			this.EventsBtn.ForeColorOnMouseHover = System.Drawing.Color.FromArgb (0, 0, 0);
			this.EventsBtn.ForeColorOnToggled = System.Drawing.Color.FromArgb (0, 0, 0);
			this.EventsBtn.Location = new System.Drawing.Point (134, 5);
			this.EventsBtn.Margin = new System.Windows.Forms.Padding (1, 5, 0, 1);
			this.EventsBtn.Menu = null;
			this.EventsBtn.MinimumSize = new System.Drawing.Size (0, 30);
			this.EventsBtn.Name = "EventsBtn";
			this.EventsBtn.Padding = new System.Windows.Forms.Padding (2, 3, 2, 2);
			this.EventsBtn.Picture = null;
			this.EventsBtn.PictureTextSpace = 2;
			this.EventsBtn.Size = new System.Drawing.Size (47, 30);
			this.EventsBtn.TabIndex = 2;
			this.EventsBtn.Text = "Events";
			this.EventsBtn.Toggled = false;
			this.EventsBtn.ToggledPicture = null;
			this.EventsBtn.UseWaitCursor = true;
			this.EventsBtn.ToggledChanged += new System.EventHandler (this.EventsBtn_ToggledChanged);
			// 
			// ConsoleBtn
			// 
			this.ConsoleBtn.AutoSize = true;
			this.ConsoleBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ConsoleBtn.BackColor = System.Drawing.Color.FromArgb (235, 235, 235);
			this.ConsoleBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.ConsoleBtn.BackColorOnFocus = System.Drawing.Color.FromArgb (205, 220, 235);
			this.ConsoleBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb (205, 230, 255);
			this.ConsoleBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb (185, 210, 235);
			this.ConsoleBtn.BackColorOnToggled = System.Drawing.Color.FromArgb (185, 200, 215);
			this.ConsoleBtn.BorderColor = System.Drawing.Color.FromArgb (230, 230, 230);
			this.ConsoleBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.ConsoleBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb (185, 200, 215);
			this.ConsoleBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb (0, 50, 180);
			this.ConsoleBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb (200, 225, 250);
			this.ConsoleBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb (180, 205, 230);
			this.ConsoleBtn.BorderColorOnToggled = System.Drawing.Color.FromArgb (165, 180, 195);
			this.ConsoleBtn.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.ConsoleBtn.ForeColor = System.Drawing.Color.Black;
			this.ConsoleBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb (180, 180, 180);
			this.ConsoleBtn.ForeColorOnFocus = System.Drawing.Color.FromArgb (0, 0, 0);
			this.ConsoleBtn.ForeColorOnMouseDown = System.Drawing.Color.FromArgb (0, 0, 0);
			this.ConsoleBtn.ForeColorOnMouseHover = System.Drawing.Color.FromArgb (0, 0, 0);
			this.ConsoleBtn.ForeColorOnToggled = System.Drawing.Color.FromArgb (0, 0, 0);
			this.ConsoleBtn.Location = new System.Drawing.Point (182, 5);
			this.ConsoleBtn.Margin = new System.Windows.Forms.Padding (1, 5, 0, 1);
			this.ConsoleBtn.Menu = null;
			this.ConsoleBtn.MinimumSize = new System.Drawing.Size (0, 30);
			this.ConsoleBtn.Name = "ConsoleBtn";
			this.ConsoleBtn.Padding = new System.Windows.Forms.Padding (2, 3, 2, 2);
			this.ConsoleBtn.Picture = null;
			this.ConsoleBtn.PictureTextSpace = 2;
			this.ConsoleBtn.Size = new System.Drawing.Size (55, 30);
			this.ConsoleBtn.TabIndex = 3;
			this.ConsoleBtn.Text = "Console";
			this.ConsoleBtn.Toggled = false;
			this.ConsoleBtn.ToggledPicture = null;
			this.ConsoleBtn.UseWaitCursor = true;
			this.ConsoleBtn.ToggledChanged += new System.EventHandler (this.ConsoleBtn_ToggledChanged);
			// 
			// TabsPanel
			// 
			this.TabsPanel.Controls.Add (this.Tab_System);
			this.TabsPanel.Controls.Add (this.Tab_Preferences);
			this.TabsPanel.Controls.Add (this.Tab_Events);
			this.TabsPanel.Controls.Add (this.Tab_Console);
			this.TabsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabsPanel.Location = new System.Drawing.Point (5, 37);
			this.TabsPanel.Margin = new System.Windows.Forms.Padding (5, 0, 5, 5);
			this.TabsPanel.Name = "TabsPanel";
			this.TabsPanel.Size = new System.Drawing.Size (494, 18);
			this.TabsPanel.TabIndex = 7;
			this.TabsPanel.UseWaitCursor = true;
			// 
			// Tab_System
			// 
			this.Tab_System.BackColor = System.Drawing.SystemColors.Window;
			this.Tab_System.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.Tab_System.CommandsBackColor = System.Drawing.SystemColors.Window;
			this.Tab_System.CommandsVisibleIfAvailable = false;
			this.Tab_System.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tab_System.HelpVisible = false;
			this.Tab_System.LineColor = System.Drawing.SystemColors.Control;
			this.Tab_System.Location = new System.Drawing.Point (0, 0);
			this.Tab_System.Margin = new System.Windows.Forms.Padding (0);
			this.Tab_System.Name = "Tab_System";
			this.Tab_System.Size = new System.Drawing.Size (494, 18);
			this.Tab_System.TabIndex = 0;
			this.Tab_System.ToolbarVisible = false;
			this.Tab_System.UseWaitCursor = true;
			// The null-conditional call skips the assignment when PropertyGrid has no such
			// property, so on runtimes without it the line does nothing.
			typeof (PropertyGrid).GetProperty ("ViewBorderColor")?.SetValue (this.Tab_System, System.Drawing.Color.FromArgb (122, 122, 122)); // not in Mono
			// 
			// Tab_Preferences
			// 
			this.Tab_Preferences.BackColor = System.Drawing.SystemColors.Window;
			this.Tab_Preferences.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.Tab_Preferences.CommandsBackColor = System.Drawing.SystemColors.Window;
			this.Tab_Preferences.CommandsVisibleIfAvailable = false;
			this.Tab_Preferences.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tab_Preferences.HelpVisible = false;
			this.Tab_Preferences.LineColor = System.Drawing.SystemColors.Control;
			this.Tab_Preferences.Location = new System.Drawing.Point (0, 0);
			this.Tab_Preferences.Margin = new System.Windows.Forms.Padding (0);
			this.Tab_Preferences.Name = "Tab_Preferences";
			this.Tab_Preferences.Size = new System.Drawing.Size (494, 18);
			this.Tab_Preferences.TabIndex = 0;
			this.Tab_Preferences.ToolbarVisible = false;
			this.Tab_Preferences.UseWaitCursor = true;
			typeof (PropertyGrid).GetProperty ("ViewBorderColor")?.SetValue (this.Tab_Preferences, System.Drawing.Color.FromArgb (122, 122, 122)); // not in Mono
			this.Tab_Preferences.Visible = false;
			// 
			// Tab_Events
			// 
			this.Tab_Events.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tab_Events.Location = new System.Drawing.Point (0, 0);
			this.Tab_Events.Margin = new System.Windows.Forms.Padding (0);
			this.Tab_Events.Name = "Tab_Events";
			this.Tab_Events.Panel1.Controls.Add (this.Tab_Events_TreeView);
			this.Tab_Events.Panel1.UseWaitCursor = true;
			// Both split panes keep at least 50 pixels, and the tree starts 240 pixels wide.
			this.Tab_Events.Panel1MinSize = 50;
			this.Tab_Events.Panel2.Controls.Add (this.Tab_Events_TextBox);
			this.Tab_Events.Panel2.UseWaitCursor = true;
			this.Tab_Events.Panel2MinSize = 50;
			this.Tab_Events.Size = new System.Drawing.Size (494, 18);
			this.Tab_Events.SplitterDistance = 240;
			this.Tab_Events.SplitterWidth = 2;
			this.Tab_Events.TabIndex = 1;
			this.Tab_Events.UseWaitCursor = true;
			this.Tab_Events.Visible = false;
			// 
			// Tab_Events_TreeView
			// 
			this.Tab_Events_TreeView.ContextMenuStrip = this.Ev_ContextMenu;
			this.Tab_Events_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			// The selection stays highlighted when focus moves to the context menu or the text
			// box.
			this.Tab_Events_TreeView.HideSelection = false;
			this.Tab_Events_TreeView.Location = new System.Drawing.Point (0, 0);
			this.Tab_Events_TreeView.Margin = new System.Windows.Forms.Padding (0);
			this.Tab_Events_TreeView.Name = "Tab_Events_TreeView";
			// Must match EVENTS_ROOT_NODE.
			treeNode1.Name = "RootNode";
			treeNode1.NodeFont = new System.Drawing.Font ("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			treeNode1.Text = "Recent system events";
			this.Tab_Events_TreeView.Nodes.AddRange (new System.Windows.Forms.TreeNode[] { treeNode1 });
			this.Tab_Events_TreeView.ShowNodeToolTips = true;
			this.Tab_Events_TreeView.Size = new System.Drawing.Size (240, 18);
			this.Tab_Events_TreeView.TabIndex = 0;
			this.Tab_Events_TreeView.UseWaitCursor = true;
			this.Tab_Events_TreeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler (this.EventsTabTreeView_AfterCollapse);
			this.Tab_Events_TreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler (this.EventsTabTreeView_AfterExpand);
			this.Tab_Events_TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler (this.EventsTabTreeView_AfterSelect);
			this.Tab_Events_TreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler (this.EventsTabTreeView_NodeMouseClick);
			// 
			// Ev_ContextMenu
			// 
			this.Ev_ContextMenu.BackColor = System.Drawing.Color.White;
			this.Ev_ContextMenu.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
			this.Ev_Copy_MenuItem,
			this.Ev_MenuSeparator_0,
			this.Ev_Expand_MenuItem,
			this.Ev_Collapse_MenuItem});
			this.Ev_ContextMenu.Name = "EventTreeContextMenu";
			this.Ev_ContextMenu.ShowImageMargin = false;
			this.Ev_ContextMenu.Size = new System.Drawing.Size (167, 73);
			this.Ev_ContextMenu.Opening += new System.ComponentModel.CancelEventHandler (this.EventTreeContextMenu_Opening);
			// 
			// Ev_Copy_MenuItem
			// 
			this.Ev_Copy_MenuItem.Name = "Ev_Copy_MenuItem";
			this.Ev_Copy_MenuItem.Padding = new System.Windows.Forms.Padding (10, 2, 0, 2);
			this.Ev_Copy_MenuItem.ShortcutKeyDisplayString = "Ctrl+C";
			// Ctrl+C is bound to the Copy item.
			this.Ev_Copy_MenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
			this.Ev_Copy_MenuItem.Size = new System.Drawing.Size (167, 22);
			this.Ev_Copy_MenuItem.Text = "Copy";
			this.Ev_Copy_MenuItem.Click += new System.EventHandler (this.Ev_Copy_MenuItem_Click);
			// 
			// Ev_MenuSeparator_0
			// 
			this.Ev_MenuSeparator_0.ForeColor = System.Drawing.Color.FromArgb (230, 230, 230);
			this.Ev_MenuSeparator_0.Name = "Ev_MenuSeparator_0";
			this.Ev_MenuSeparator_0.Padding = new System.Windows.Forms.Padding (8, 1, 1, 1);
			this.Ev_MenuSeparator_0.Size = new System.Drawing.Size (163, 3);
			// 
			// Ev_Expand_MenuItem
			// 
			this.Ev_Expand_MenuItem.Name = "Ev_Expand_MenuItem";
			this.Ev_Expand_MenuItem.Padding = new System.Windows.Forms.Padding (10, 2, 0, 2);
			this.Ev_Expand_MenuItem.Size = new System.Drawing.Size (167, 22);
			this.Ev_Expand_MenuItem.Text = "Expand all child nodes";
			this.Ev_Expand_MenuItem.Click += new System.EventHandler (this.Ev_Expand_MenuItem_Click);
			// 
			// Ev_Collapse_MenuItem
			// 
			this.Ev_Collapse_MenuItem.Name = "Ev_Collapse_MenuItem";
			this.Ev_Collapse_MenuItem.Padding = new System.Windows.Forms.Padding (10, 2, 0, 2);
			this.Ev_Collapse_MenuItem.Size = new System.Drawing.Size (167, 22);
			this.Ev_Collapse_MenuItem.Text = "Collapse all";
			this.Ev_Collapse_MenuItem.Click += new System.EventHandler (this.Ev_Collapse_MenuItem_Click);
			// 
			// Tab_Events_TextBox
			// 
			this.Tab_Events_TextBox.AcceptsReturn = true;
			this.Tab_Events_TextBox.BackColor = System.Drawing.Color.White;
			this.Tab_Events_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tab_Events_TextBox.Font = new System.Drawing.Font ("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Tab_Events_TextBox.ForeColor = System.Drawing.Color.Black;
			this.Tab_Events_TextBox.Location = new System.Drawing.Point (0, 0);
			this.Tab_Events_TextBox.Multiline = true;
			this.Tab_Events_TextBox.Name = "Tab_Events_TextBox";
			// Read-only text box for the selected event's message; the console page below is
			// read-only in the same way.
			this.Tab_Events_TextBox.ReadOnly = true;
			this.Tab_Events_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Tab_Events_TextBox.Size = new System.Drawing.Size (252, 18);
			this.Tab_Events_TextBox.TabIndex = 0;
			this.Tab_Events_TextBox.UseWaitCursor = true;
			// 
			// Tab_Console
			// 
			this.Tab_Console.BackColor = System.Drawing.Color.White;
			this.Tab_Console.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tab_Console.Font = new System.Drawing.Font ("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Tab_Console.ForeColor = System.Drawing.Color.Black;
			this.Tab_Console.Location = new System.Drawing.Point (0, 0);
			this.Tab_Console.Margin = new System.Windows.Forms.Padding (0);
			this.Tab_Console.MaxLength = Int32.MaxValue;
			this.Tab_Console.Multiline = true;
			this.Tab_Console.Name = "Tab_Console";
			this.Tab_Console.ReadOnly = true;
			this.Tab_Console.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Tab_Console.Size = new System.Drawing.Size (494, 18);
			this.Tab_Console.TabIndex = 0;
			this.Tab_Console.UseWaitCursor = true;
			this.Tab_Console.Visible = false;
			// 
			// TextBox
			// 
			this.TextBox.AcceptsReturn = true;
			this.TextBox.BackColor = System.Drawing.SystemColors.Window;
			this.InnerLayout.SetColumnSpan (this.TextBox, 2);
			this.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBox.Location = new System.Drawing.Point (15, 148);
			this.TextBox.Margin = new System.Windows.Forms.Padding (15, 0, 15, 5);
			this.TextBox.Multiline = true;
			this.TextBox.Name = "TextBox";
			this.TextBox.Size = new System.Drawing.Size (474, 146);
			this.TextBox.TabIndex = 12;
			this.TextBox.UseWaitCursor = true;
			// 
			// EmailBox
			// 
			this.EmailBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.EmailBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.InnerLayout.SetColumnSpan (this.EmailBox, 2);
			this.EmailBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EmailBox.FormattingEnabled = true;
			this.EmailBox.Location = new System.Drawing.Point (15, 321);
			this.EmailBox.Margin = new System.Windows.Forms.Padding (15, 0, 15, 15);
			this.EmailBox.Name = "EmailBox";
			this.EmailBox.Size = new System.Drawing.Size (474, 23);
			this.EmailBox.TabIndex = 10;
			this.EmailBox.UseWaitCursor = true;
			// 
			// EmailHeaderLabel
			// 
			this.EmailHeaderLabel.AutoSize = true;
			this.InnerLayout.SetColumnSpan (this.EmailHeaderLabel, 2);
			this.EmailHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EmailHeaderLabel.Location = new System.Drawing.Point (15, 304);
			this.EmailHeaderLabel.Margin = new System.Windows.Forms.Padding (15, 5, 15, 2);
			this.EmailHeaderLabel.Name = "EmailHeaderLabel";
			this.EmailHeaderLabel.Size = new System.Drawing.Size (474, 15);
			this.EmailHeaderLabel.TabIndex = 9;
			this.EmailHeaderLabel.Text = "Your email address, if you would like us to get in touch with you:";
			this.EmailHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EmailHeaderLabel.UseWaitCursor = true;
			// 
			// HeaderLabel
			// 
			this.HeaderLabel.AutoEllipsis = true;
			this.HeaderLabel.AutoSize = true;
			this.HeaderLabel.CausesValidation = false;
			this.HeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.HeaderLabel.Font = new System.Drawing.Font ("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
			this.HeaderLabel.ForeColor = System.Drawing.Color.Black;
			this.HeaderLabel.Location = new System.Drawing.Point (121, 32);
			this.HeaderLabel.Margin = new System.Windows.Forms.Padding (5, 5, 15, 5);
			this.HeaderLabel.MaximumSize = new System.Drawing.Size (450, 200);
			this.HeaderLabel.Name = "HeaderLabel";
			this.HeaderLabel.Size = new System.Drawing.Size (368, 21);
			this.HeaderLabel.TabIndex = 7;
			this.HeaderLabel.Text = "Got an idea how to improve NetSpot?";
			this.HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.HeaderLabel.UseWaitCursor = true;
			// 
			// SubHeaderLabel
			// 
			this.SubHeaderLabel.AutoEllipsis = true;
			this.SubHeaderLabel.AutoSize = true;
			this.SubHeaderLabel.CausesValidation = false;
			this.SubHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SubHeaderLabel.ForeColor = System.Drawing.Color.Black;
			this.SubHeaderLabel.Location = new System.Drawing.Point (121, 63);
			this.SubHeaderLabel.Margin = new System.Windows.Forms.Padding (5, 5, 15, 5);
			this.SubHeaderLabel.MaximumSize = new System.Drawing.Size (450, 200);
			this.SubHeaderLabel.Name = "SubHeaderLabel";
			this.SubHeaderLabel.Size = new System.Drawing.Size (368, 30);
			this.SubHeaderLabel.TabIndex = 6;
			this.SubHeaderLabel.Text = "To help us improve our software your feedback is highly welcome! Click Details to see what information is sent to us.";
			this.SubHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SubHeaderLabel.UseWaitCursor = true;
			// 
			// LeftCommandPanel
			// 
			this.LeftCommandPanel.AutoSize = true;
			this.LeftCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LeftCommandPanel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.LeftCommandPanel.Controls.Add (this.DetailsBtn);
			this.LeftCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LeftCommandPanel.Location = new System.Drawing.Point (0, 420);
			this.LeftCommandPanel.Margin = new System.Windows.Forms.Padding (0);
			this.LeftCommandPanel.Name = "LeftCommandPanel";
			this.LeftCommandPanel.Size = new System.Drawing.Size (116, 41);
			this.LeftCommandPanel.TabIndex = 1;
			this.LeftCommandPanel.UseWaitCursor = true;
			this.LeftCommandPanel.WrapContents = false;
			// 
			// DetailsBtn
			// 
			this.DetailsBtn.AutoSize = true;
			this.DetailsBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DetailsBtn.BackColor = System.Drawing.Color.WhiteSmoke;
			this.DetailsBtn.BackColorOnDisabled = System.Drawing.Color.WhiteSmoke;
			this.DetailsBtn.BackColorOnFocus = System.Drawing.Color.Transparent;
			this.DetailsBtn.BackColorOnMouseDown = System.Drawing.Color.Transparent;
			this.DetailsBtn.BackColorOnMouseHover = System.Drawing.Color.Transparent;
			this.DetailsBtn.BackColorOnToggled = System.Drawing.Color.WhiteSmoke;
			this.DetailsBtn.BorderColor = System.Drawing.Color.Transparent;
			this.DetailsBtn.BorderColorOnDisabled = System.Drawing.Color.Transparent;
			this.DetailsBtn.BorderColorOnFocus = System.Drawing.Color.Transparent;
			this.DetailsBtn.BorderColorOnFocusCues = System.Drawing.Color.Gainsboro;
			this.DetailsBtn.BorderColorOnMouseDown = System.Drawing.Color.Transparent;
			this.DetailsBtn.BorderColorOnMouseHover = System.Drawing.Color.Transparent;
			this.DetailsBtn.BorderColorOnToggled = System.Drawing.Color.Transparent;
			this.DetailsBtn.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.DetailsBtn.ForeColor = System.Drawing.Color.Black;
			this.DetailsBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb (150, 150, 150);
			this.DetailsBtn.ForeColorOnFocus = System.Drawing.Color.Black;
			this.DetailsBtn.ForeColorOnMouseDown = System.Drawing.Color.Black;
			this.DetailsBtn.ForeColorOnMouseHover = System.Drawing.Color.Black;
			this.DetailsBtn.ForeColorOnToggled = System.Drawing.Color.Black;
			this.DetailsBtn.Location = new System.Drawing.Point (5, 5);
			this.DetailsBtn.Margin = new System.Windows.Forms.Padding (5);
			this.DetailsBtn.Menu = null;
			this.DetailsBtn.MinimumSize = new System.Drawing.Size (90, 30);
			this.DetailsBtn.Name = "DetailsBtn";
			this.DetailsBtn.Padding = new System.Windows.Forms.Padding (4, 3, 2, 2);
			// The details button shows an expand picture, and a collapse picture when toggled,
			// each in four sizes for different DPI levels.
			picture1.Image_120 = NetSpot.Properties.Resources.Btn_Expand_30x30;
			picture1.Image_144 = NetSpot.Properties.Resources.Btn_Expand_36x36;
			picture1.Image_192 = NetSpot.Properties.Resources.Btn_Expand_48x48;
			picture1.Image_96 = NetSpot.Properties.Resources.Btn_Expand_24x24;
			this.DetailsBtn.Picture = picture1;
			this.DetailsBtn.PictureTextSpace = 4;
			this.DetailsBtn.Size = new System.Drawing.Size (90, 31);
			this.DetailsBtn.TabIndex = 2;
			this.DetailsBtn.Text = "&Details";
			this.DetailsBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DetailsBtn.Toggled = false;
			picture2.Image_120 = NetSpot.Properties.Resources.Btn_Collapse_30x30;
			picture2.Image_144 = NetSpot.Properties.Resources.Btn_Collapse_36x36;
			picture2.Image_192 = NetSpot.Properties.Resources.Btn_Collapse_48x48;
			picture2.Image_96 = NetSpot.Properties.Resources.Btn_Collapse_24x24;
			this.DetailsBtn.ToggledPicture = picture2;
			this.DetailsBtn.UseWaitCursor = true;
			this.DetailsBtn.ToggledChanged += new System.EventHandler (this.DetailsBtn_ToggledChanged);
			this.DetailsBtn.MouseEnter += new System.EventHandler (this.LinkBtn_MouseEnter);
			this.DetailsBtn.MouseLeave += new System.EventHandler (this.LinkBtn_MouseLeave);
			// 
			// RightCommandPanel
			// 
			this.RightCommandPanel.AutoSize = true;
			this.RightCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RightCommandPanel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.RightCommandPanel.Controls.Add (this.SendBtn);
			this.RightCommandPanel.Controls.Add (this.CancelBtn);
			this.RightCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			// Right-to-left flow puts Send at the right edge and Cancel to its left.
			this.RightCommandPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.RightCommandPanel.Location = new System.Drawing.Point (116, 420);
			this.RightCommandPanel.Margin = new System.Windows.Forms.Padding (0);
			this.RightCommandPanel.Name = "RightCommandPanel";
			this.RightCommandPanel.Size = new System.Drawing.Size (388, 41);
			this.RightCommandPanel.TabIndex = 0;
			this.RightCommandPanel.UseWaitCursor = true;
			this.RightCommandPanel.WrapContents = false;
			// 
			// SendBtn
			// 
			this.SendBtn.AutoSize = true;
			this.SendBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SendBtn.BackColor = System.Drawing.Color.FromArgb (235, 235, 235);
			this.SendBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.SendBtn.BackColorOnFocus = System.Drawing.Color.FromArgb (205, 220, 235);
			this.SendBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb (205, 230, 255);
			this.SendBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb (185, 210, 235);
			this.SendBtn.BorderColor = System.Drawing.Color.FromArgb (230, 230, 230);
			this.SendBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.SendBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb (185, 200, 215);
			this.SendBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb (0, 50, 180);
			this.SendBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb (200, 225, 250);
			this.SendBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb (180, 205, 230);
			this.SendBtn.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.SendBtn.ForeColor = System.Drawing.Color.Black;
			this.SendBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb (180, 180, 180);
			this.SendBtn.ForeColorOnFocus = System.Drawing.Color.FromArgb (0, 0, 0);
			this.SendBtn.ForeColorOnMouseDown = System.Drawing.Color.FromArgb (0, 0, 0);
			this.SendBtn.ForeColorOnMouseHover = System.Drawing.Color.FromArgb (0, 0, 0);
			this.SendBtn.Location = new System.Drawing.Point (293, 5);
			this.SendBtn.Margin = new System.Windows.Forms.Padding (0, 5, 5, 5);
			this.SendBtn.Menu = null;
			this.SendBtn.MinimumSize = new System.Drawing.Size (90, 30);
			this.SendBtn.Name = "SendBtn";
			this.SendBtn.Padding = new System.Windows.Forms.Padding (2, 3, 2, 2);
			this.SendBtn.Picture = null;
			this.SendBtn.PictureTextSpace = 2;
			this.SendBtn.Size = new System.Drawing.Size (90, 30);
			this.SendBtn.TabIndex = 0;
			this.SendBtn.Text = "&Send";
			this.SendBtn.UseWaitCursor = true;
			this.SendBtn.Click += new System.EventHandler (this.SendBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.AutoSize = true;
			this.CancelBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelBtn.BackColor = System.Drawing.Color.FromArgb (235, 235, 235);
			this.CancelBtn.BackColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.CancelBtn.BackColorOnFocus = System.Drawing.Color.FromArgb (205, 220, 235);
			this.CancelBtn.BackColorOnMouseDown = System.Drawing.Color.FromArgb (205, 230, 255);
			this.CancelBtn.BackColorOnMouseHover = System.Drawing.Color.FromArgb (185, 210, 235);
			this.CancelBtn.BorderColor = System.Drawing.Color.FromArgb (230, 230, 230);
			this.CancelBtn.BorderColorOnDisabled = System.Drawing.Color.FromArgb (235, 235, 235);
			this.CancelBtn.BorderColorOnFocus = System.Drawing.Color.FromArgb (185, 200, 215);
			this.CancelBtn.BorderColorOnFocusCues = System.Drawing.Color.FromArgb (0, 50, 180);
			this.CancelBtn.BorderColorOnMouseDown = System.Drawing.Color.FromArgb (200, 225, 250);
			this.CancelBtn.BorderColorOnMouseHover = System.Drawing.Color.FromArgb (180, 205, 230);
			// Cancel also carries DialogResult.Cancel and is the form's CancelButton, so both
			// Escape and a click end a modal showing, besides the Hide call its Click handler
			// makes.
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.CancelBtn.ForeColor = System.Drawing.Color.Black;
			this.CancelBtn.ForeColorOnDisabled = System.Drawing.Color.FromArgb (180, 180, 180);
			this.CancelBtn.ForeColorOnFocus = System.Drawing.Color.FromArgb (0, 0, 0);
			this.CancelBtn.ForeColorOnMouseDown = System.Drawing.Color.FromArgb (0, 0, 0);
			this.CancelBtn.ForeColorOnMouseHover = System.Drawing.Color.FromArgb (0, 0, 0);
			this.CancelBtn.Location = new System.Drawing.Point (198, 5);
			this.CancelBtn.Margin = new System.Windows.Forms.Padding (0, 5, 5, 5);
			this.CancelBtn.Menu = null;
			this.CancelBtn.MinimumSize = new System.Drawing.Size (90, 30);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Padding = new System.Windows.Forms.Padding (2, 3, 2, 2);
			this.CancelBtn.Picture = null;
			this.CancelBtn.PictureTextSpace = 2;
			this.CancelBtn.Size = new System.Drawing.Size (90, 30);
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "&Cancel";
			this.CancelBtn.UseWaitCursor = true;
			this.CancelBtn.Click += new System.EventHandler (this.CancelBtn_Click);
			// 
			// CommandPanelSeparator
			// 
			this.CommandPanelSeparator.AutoSize = true;
			this.CommandPanelSeparator.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.InnerLayout.SetColumnSpan (this.CommandPanelSeparator, 2);
			this.CommandPanelSeparator.DashPattern = new float[] { 3F, 1F };
			this.CommandPanelSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CommandPanelSeparator.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.CommandPanelSeparator.ForeColor = System.Drawing.Color.FromArgb (235, 235, 235);
			this.CommandPanelSeparator.Location = new System.Drawing.Point (0, 419);
			this.CommandPanelSeparator.Margin = new System.Windows.Forms.Padding (0);
			this.CommandPanelSeparator.MinimumSize = new System.Drawing.Size (1, 1);
			this.CommandPanelSeparator.Name = "CommandPanelSeparator";
			this.CommandPanelSeparator.Size = new System.Drawing.Size (504, 1);
			this.CommandPanelSeparator.TabIndex = 2;
			this.CommandPanelSeparator.UseWaitCursor = true;
			// 
			// TextHeaderLabel
			// 
			this.TextHeaderLabel.AutoSize = true;
			this.InnerLayout.SetColumnSpan (this.TextHeaderLabel, 2);
			this.TextHeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextHeaderLabel.Location = new System.Drawing.Point (15, 131);
			this.TextHeaderLabel.Margin = new System.Windows.Forms.Padding (15, 5, 15, 2);
			this.TextHeaderLabel.Name = "TextHeaderLabel";
			this.TextHeaderLabel.Size = new System.Drawing.Size (474, 15);
			this.TextHeaderLabel.TabIndex = 8;
			this.TextHeaderLabel.Text = "Your feedback:";
			this.TextHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.TextHeaderLabel.UseWaitCursor = true;
			// 
			// m_Logo_ImageBox
			// 
			imageVariant1.Image = NetSpot.Properties.Resources.App_Logo_96x96;
			imageVariant2.Image = NetSpot.Properties.Resources.App_Logo_144x144;
			imageVariant2.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage150;
			imageVariant3.Image = NetSpot.Properties.Resources.App_Logo_192x192;
			imageVariant3.ScalePreset = NetSpot.Visual.Controls.ImageScalePreset.ScalePercentage200;
			// The 96-pixel logo is the default variant; the larger ones are tagged for 150 and 200
			// percent scaling.
			this.m_Logo_ImageBox.Image.Variants.Add (imageVariant1);
			this.m_Logo_ImageBox.Image.Variants.Add (imageVariant2);
			this.m_Logo_ImageBox.Image.Variants.Add (imageVariant3);
			this.m_Logo_ImageBox.Location = new System.Drawing.Point (15, 15);
			this.m_Logo_ImageBox.Margin = new System.Windows.Forms.Padding (15, 15, 5, 15);
			this.m_Logo_ImageBox.Name = "m_Logo_ImageBox";
			this.InnerLayout.SetRowSpan (this.m_Logo_ImageBox, 4);
			this.m_Logo_ImageBox.Size = new System.Drawing.Size (96, 96);
			this.m_Logo_ImageBox.TabIndex = 14;
			this.m_Logo_ImageBox.UseWaitCursor = true;
			// 
			// Receiver
			// 
			this.Receiver.WorkerReportsProgress = true;
			this.Receiver.WorkerSupportsCancellation = true;
			this.Receiver.DoWork += new System.ComponentModel.DoWorkEventHandler (this.Receiver_DoWork);
			this.Receiver.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler (this.Receiver_RunWorkerCompleted);
			// 
			// View
			// 
			this.AcceptButton = this.SendBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF (96F, 96F);
			// DPI auto-scaling against a 96 DPI design base; the details height is scaled
			// separately in OnLoad.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size (504, 461);
			this.Controls.Add (this.InnerLayout);
			this.Font = new System.Drawing.Font ("Segoe UI Semibold", 9F);
			this.ForeColor = System.Drawing.Color.Black;
			// Lets OnKeyDown see Escape before the focused control does.
			this.KeyPreview = true;
			// Designed minimum height; expanding the details raises it by the panel height.
			this.MinimumSize = new System.Drawing.Size (400, 360);
			this.Name = "View";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			// Manual start position, so the location set in AdjustLayout is the one used.
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Reporter";
			this.UseWaitCursor = true;
			this.InnerLayout.ResumeLayout (false);
			this.InnerLayout.PerformLayout ();
			this.DetailsLayout.ResumeLayout (false);
			this.DetailsLayout.PerformLayout ();
			this.TabsCommandPanel.ResumeLayout (false);
			this.TabsCommandPanel.PerformLayout ();
			this.TabsPanel.ResumeLayout (false);
			this.TabsPanel.PerformLayout ();
			this.Tab_Events.Panel1.ResumeLayout (false);
			this.Tab_Events.Panel2.ResumeLayout (false);
			this.Tab_Events.Panel2.PerformLayout ();
			((System.ComponentModel.ISupportInitialize)(this.Tab_Events)).EndInit ();
			this.Tab_Events.ResumeLayout (false);
			this.Ev_ContextMenu.ResumeLayout (false);
			this.LeftCommandPanel.ResumeLayout (false);
			this.LeftCommandPanel.PerformLayout ();
			this.RightCommandPanel.ResumeLayout (false);
			this.RightCommandPanel.PerformLayout ();
			this.ResumeLayout (false);
		}

		#endregion
	}
}
