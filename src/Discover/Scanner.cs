using System;
using System.Threading;
using NetSpot.Localization;
using NetSpot.Core.Diagnostics;
using NetSpotWiFi;
using NetSpot.Properties;
using NativeWifi;
using System.ComponentModel;
using NetSpot.Wlan;

namespace NetSpot.Discover
{
	#region Event Handlers

	/// <summary>
	/// Represents the method that will handle an event that has <see cref="ScanEventArgs"/> as its event data.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">The <see cref="ScanEventArgs"/> instance containing the event data.</param>
	public delegate void ScanEventHandler(object sender, ScanEventArgs e);

	#endregion // Event Handlers

	#region Scanner

	/// <summary>
	/// Represents a scanner, which gets and sends to outside a scan list in background thread.
	/// </summary>
	public class Scanner
	{
		#region Fields

		private const string THREAD_NAME = "Scanner";

		#region Static

		private const string SCAN_ERROR_MESSAGE = "Scan error.";

		private const string CONNECT_ERROR_MESSAGE = "Could not connect to network with ssid: {0}";

		private const int NO_TICKS = 0;

		private const int NO_SCAN_ERRORS = 0;

		private const int MAX_SCAN_ERRORS = 3;

		#endregion // Static

		/// <summary>
		/// Represents the background thread of the scanner.
		/// </summary>
		private Thread Worker;

		/// <summary>
		/// Represents scanner timer ticks.
		/// </summary>
		private int Ticks;
		private int m_LastTicksPerScan;

		#endregion // Fields

		#region Properties

		/// <summary>
		/// Gets or sets the <see cref="WlanScanner"/> instance to be used for scanning.
		/// </summary>
		/// <value>A <see cref="WlanScanner"/> that specifies the scanner.</value>
		public static WlanScanner Provider {
			get {
				return Instance._Provider;
			}
			set {
				// The provider can only be swapped while the worker thread is stopped. The
				// notification handler is moved from the old provider to the new one so events do
				// not fire twice.
				if (!Enabled && Instance._Provider != value) {
					if (Instance._Provider != null) Instance._Provider.WlanClientNotification -= Instance.Provider_WlanClientNotification;
					Instance._Provider = value;
					if (Instance._Provider != null) Instance._Provider.WlanClientNotification += Instance.Provider_WlanClientNotification;
				}
			}
		}
		private WlanScanner _Provider;
		/// <summary>
		/// Gets a value indicating whether the <c>Provider</c> is ready to scan.
		/// </summary>
		/// <value>A <b>Boolean</b> that indicates whether the provider is ready to scan.</value>
		public static bool Ready { get { return Provider?.Interface != null && Provider.Interface.InterfaceState != WlanApi.WlanInterfaceState.NotReady; } }
		/// <summary>
		/// Gets a value indicating whether the scanner is enabled or not.
		/// </summary>
		/// <value>A <b>Boolean</b> that indicates whether the scanner is enabled or not.</value>
		public static bool Enabled { get { return Instance.Worker != null && Instance.Worker.IsAlive; } }

		#endregion // Properties

		#region Events

		#region WLAN

		/// <summary>
		/// Occurs when a new wifi interface is available.
		/// </summary>
		public static event EventHandler InterfaceArrival;

		/// <summary>
		/// Occurs when a wifi interface is removed.
		/// </summary>
		public static event EventHandler InterfaceRemoval;

		/// <summary>
		/// Occurs when connected network is changed.
		/// </summary>
		public static event EventHandler ConnectedNetworkBssidChanged;

		#endregion // WLAN

		#region Scan

		/// <summary>
		/// Occurs when a scan worked successfully.
		/// </summary>
		public static event ScanEventHandler ScanSuccess;

		/// <summary>
		/// Occurs when a scan failed. Handle this event for get the chance to cancel the operation.
		/// </summary>
		public static event ScanCancelEventHandler ScanInterrupted;

		#endregion // Scan

		#endregion // Events

		#region Constructor and Instance

		/// <summary>
		/// Initializes a new instance of the <c>Scanner</c> class.
		/// </summary>
		private Scanner()
		{
			Clock.Tick += Clock_Tick;

			// This is the baseline interval in seconds. Clock_Tick compares against it to notice
			// when the setting changes.
			m_LastTicksPerScan = (int)Settings.Default.DiscoverScanTimeSpan.TotalSeconds;
		}

		/// <summary>
		/// The instance of the scanner.
		/// </summary>
		private static Scanner Instance = new Scanner();

		#endregion // Constructor and Instance

		#region Threading

		/// <summary>
		/// Try to start the scanner.
		/// </summary>
		/// <returns><c>True</c> on success, <c>False</c> otherwise.</returns>
		public static bool TryStart()
		{
			if (!Enabled)
			{
				Instance.Worker = new Thread(Instance.Worker_Run)
				{
					Name = THREAD_NAME,
					IsBackground = true
				};

				// Ticks is reset after Start. The first clock tick therefore satisfies 0 % n == 0
				// and triggers a scan immediately.
				Instance.Worker.Start();

				Instance.Ticks = 0;

				return true;
			}

			return false; // Already started
		}

		/// <summary>
		/// Try to stop the scanner.
		/// </summary>
		/// <returns><c>True</c> on success, <c>False</c> otherwise.</returns>
		public static bool TryStop()
		{
			if (Enabled)
			{
				// Thread.Abort raises ThreadAbortException inside Worker_Run, and the catches
				// there let the thread exit quietly.
				Instance.Worker.Abort();
				Instance.Worker = null;

				return true;
			}

			return false; // Already stopped
		}

		#endregion // Threading

		#region Helpers

		/// <summary>
		/// Try to connect to network with the profile of specified SSID.
		/// </summary>
		/// <param name="ssid">SSID of the network</param>
		/// <returns><c>True</c> on success, <c>False</c> otherwise.</returns>
		public static bool TryConnectToFamiliar(String ssid) {
			if (Ready) {
				try {
					Provider.Interface.Connect(WlanApi.WlanConnectionMode.Profile, WlanApi.Dot11BssType.Any, ssid);
				} catch (Win32Exception ex) {
					Program.Debugger.Log(ImportanceType.Warning, ex, CONNECT_ERROR_MESSAGE, ssid);
					return false;
				}
			}

			// This also returns true when the provider is not ready and no connection was
			// attempted.
			return true;
		}

		/// <summary>
		/// Gets the BSSID of connected network.
		/// </summary>
		public static String GetConnectedNetworkBssid() {
			String res = null;
			
			try	{
				// Any failure while reading the attributes is swallowed, and the method returns
				// null, which also means "not connected".
				if (Provider.Interface != null && Provider.Interface.InterfaceState == WlanApi.WlanInterfaceState.Connected) {
					res = WlanNetwork.BssidFromDot11Bssid(Provider.CurrentConnectionAttributes.wlanAssociationAttributes.dot11Bssid);
				}
			} catch (Exception) {}
			
			return res;
		}

		/// <summary>
		/// Checks whether a network with specified SSID is a known network.
		/// </summary>
		/// <param name="ssid">SSID of the network</param>
		/// <returns><c>True</c> on success, <c>False</c> otherwise.</returns>
		public static bool IsFamiliarSsid(String ssid) {
			if (Ready) {
				var profiles = Provider.GetProfiles();
				if (profiles != null) {
					foreach (var profile in profiles) {
						if (profile.profileName == ssid) {
							return true;
						}
					}
				}
			}

			return false;
		}

		#endregion // Helpers

		#region Event Invokes

		/// <summary>
		/// Raises the InterfaceArrival event.
		/// A wifi interface is available event.
		/// </summary>
		/// <param name="e">Standard <c>EventArgs</c> event arguments.</param>
		private void OnInterfaceArrival(EventArgs e)
		{
			InterfaceArrival?.Invoke(this, e);
		}

		/// <summary>
		/// Raises the InterfaceRemoval event.
		/// A wifi interface is removed event.
		/// </summary>
		/// <param name="e">Standard <c>EventArgs</c> event arguments.</param>
		private void OnInterfaceRemoval(EventArgs e)
		{
			InterfaceRemoval?.Invoke(this, e);
		}

		/// <summary>
		/// Raises the ConnectedNetworkBssidChanged event.
		/// Connected network is changed event.
		/// </summary>
		/// <param name="e">Standard <c>EventArgs</c> event arguments.</param>
		private void OnConnectedNetworkBssidChanged(EventArgs e)
		{
			ConnectedNetworkBssidChanged?.Invoke(this, e);
		}

		/// <summary>
		/// Raises the ScanSuccess event.
		/// A scan done successfully event.
		/// </summary>
		/// <param name="e"><c>ScanEventArgs</c> event arguments.</param>
		private void OnScanSuccess(ScanEventArgs e)
		{
			ScanSuccess?.Invoke(this, e);
		}

		/// <summary>
		/// Raises the ScanInterrupted event.
		/// A scan failed event.
		/// </summary>
		/// <param name="e"><c>ScanCancelEventArgs</c> event arguments.</param>
		private void OnScanInterrupted(ScanCancelEventArgs e)
		{
			ScanInterrupted?.Invoke(this, e);
		}

		#endregion // Event Invokes

		#region Event Handling

		/// <summary>
		/// Scanner thread
		/// </summary>
		private void Worker_Run()
		{
			try
			{
				// Each pass waits for Tick, which Clock_Tick sets once per scan interval.
				while (WaitHandle.WaitAll(new[] { Tick }))
				{
					int errorCounter = NO_SCAN_ERRORS;

					do
					{
						try
						{
							var wifiScan = Provider.Scan();

							if (wifiScan == null) { throw new InvalidOperationException("Unable to get scan list."); }

							var handler = new ScanEventArgs(new WlanScanResult(wifiScan, Clock.ToUtcDateTime(Clock.Now)));

							OnScanSuccess(handler);

							errorCounter = NO_SCAN_ERRORS;
						}
						catch (ThreadAbortException)
						{
							// The abort is rethrown past the general catch below, so an abort ends
							// the loop instead of being counted as a scan error.
							throw;
						}
						catch (Exception ex)
						{
							Program.Debugger.Log(ImportanceType.Warning, ex, SCAN_ERROR_MESSAGE);

							var exceptionName = ex.GetType().Name;
							var exceptionReason = ex.Message;
							if (ex.GetType() == typeof(Win32Exception)) {
								exceptionReason = ex.Message;
							} else if (ex.GetType() == typeof(InvalidOperationException)) {
								exceptionReason = Lang.DSCV_NO_INTERFACES_SCAN_ERROR_REASON;
							}

							// After MAX_SCAN_ERRORS consecutive failures (3), handlers decide what
							// happens. If they set Cancel, scanning continues and waits for the
							// next tick. Otherwise the worker thread exits.
							if (++errorCounter == MAX_SCAN_ERRORS)
							{
								var handler = new ScanCancelEventArgs(false, exceptionName, exceptionReason);

								OnScanInterrupted(handler);

								if (handler.Cancel)
								{
									// Ticks is reset so the interval restarts and the next tick
									// triggers a retry at once.
									Ticks = NO_TICKS;
								}
								else
								{
									return;
								}
							}
							else
							{
								// Between retries there is a short pause. The do-while then
								// retries within the same tick, until errorCounter is back to 0 or
								// reaches a multiple of 3.
								Thread.Sleep(200);
							}
						}
					}
					while (errorCounter % MAX_SCAN_ERRORS != 0 /*not zero*/);
				}
			}
			catch (ThreadAbortException) { }
		}

		/// <summary>
		/// An auto-reset event releases exactly one waiting scan per Set call. Sets that arrive
		/// while a scan is running merge into a single pending scan.
		/// </summary>
		private AutoResetEvent Tick = new AutoResetEvent(false);

		/// <summary>
		/// Only ACM notifications are handled. Both ConnectionComplete and Disconnected are
		/// reported as a BSSID change.
		/// </summary>
		private void Provider_WlanClientNotification(WlanApi.WlanNotificationData notifyData) {
			if (notifyData.notificationSource == WlanApi.WlanNotificationSource.ACM) {
				switch ((WlanApi.WlanNotificationCodeAcm)notifyData.NotificationCode) {
					case WlanApi.WlanNotificationCodeAcm.InterfaceArrival:
						OnInterfaceArrival(EventArgs.Empty);
						break;
					case WlanApi.WlanNotificationCodeAcm.InterfaceRemoval:
						OnInterfaceRemoval(EventArgs.Empty);
						break;
					case WlanApi.WlanNotificationCodeAcm.ConnectionComplete:
					case WlanApi.WlanNotificationCodeAcm.Disconnected:
						OnConnectedNetworkBssidChanged(EventArgs.Empty);
						break;
				}
			}
		}

		private void Clock_Tick(object sender, EventArgs e)
		{
			var currentTicksPerScan = (int)Settings.Default.DiscoverScanTimeSpan.TotalSeconds;

			if (Enabled)
			{
				// When the interval setting changes, the counter restarts. That tick is skipped,
				// and the next tick scans immediately.
				if (currentTicksPerScan != m_LastTicksPerScan)
				{
					m_LastTicksPerScan = currentTicksPerScan;
					Ticks = NO_TICKS;
				}
				else
				{
					// Post-increment means a scan fires at Ticks 0, n, 2n and so on. For example,
					// with a 5-second interval, ticks 0, 5 and 10 trigger scans. An interval of 0
					// would throw a DivideByZeroException here.
					if (Ticks++ % currentTicksPerScan == 0)
					{
						Tick.Set();
					}
				}
			}
		}

		#endregion // Event Handling
	}

	#endregion // Scanner

	#region Event Arguments

	/// <summary>
	/// Represents arguments for <c>ScanSuccess</c> event.
	/// </summary>
	public class ScanEventArgs : EventArgs
	{
		/// <summary>
		/// Gets the results of the scan.
		/// </summary>
		/// <value>A <c>WlanScanResult</c> object that contains the results of the scan.</value>
		public WlanScanResult Results { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <c>ScanEventArgs</c> class.
		/// </summary>
		/// <param name="results">The results of the scan.</param>
		public ScanEventArgs(WlanScanResult results)
		{
			Results = results;
		}
	}

	#endregion // Event Arguments
}
