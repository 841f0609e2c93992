using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NetSpot.Core.Survey;
using NetSpot.Discover.Components;
using NetSpot.Localization;
using NetSpot.Preferences;
using NetSpot.Properties;
using Xunit;

namespace NetSpot.Tests
{
	/// <summary>
	/// The strings, settings and resources the screens rest on: defaults inside the sets the code checks,
	/// format texts that fit their callers, and the resources a main form needs to be built.
	/// </summary>
	public class SettingsTests
	{
		// Lang keys used as string.Format patterns, with the number of arguments their callers pass.
		private const string FormatKeys =
			"ABT_COPYRIGHT_FORMAT:2 ABT_LICENCE:1 ABT_PRODUCT:1 ABT_TRIAL_FORMAT:2 ABT_VERSION_FORMAT:1 "
			+ "ACT_OFF_MESSAGE_FIRST:2 ACT_OFF_MESSAGE_SECOND:1 APP_CAPT_NORMAL:2 APP_MI_ACTIVATION:1 "
			+ "APP_SRV_MI_AUTOSAVE_INTERVAL:2 APP_SRV_MI_SAMPLE_PROJECT:1 APP_SRV_MI_UNITS:1 "
			+ "DMR_FREE_DISCOVER_EXPORT_LOCKED:1 DMR_FREE_FEATURE_LOCKED:1 DMR_FREE_STARTUP:2 "
			+ "DMR_FREE_SURVEY_LOCKED:1 DMR_HEADER:2 DMR_HOME_FAETURE_LOCKED:2 DMR_HOME_VISUALIZATION_LOCKED:2 "
			+ "DMR_SAMPLE_SURVEY_PROJECT:1 DMR_SUBHEADER:1 DPL_MB_ALREADY_DOWNLOADED:1 "
			+ "DPL_MB_CHECKING_UPDATES_FAILED:1 DPL_MB_NO_UPDATES:2 DSCV_CMB_SCAN_INTERVAL:2 "
			+ "DSCV_COL_TIP_AVERAGE:1 DSCV_COL_TIP_BAND:1 DSCV_COL_TIP_MAX:1 DSCV_COL_TIP_MIN:1 "
			+ "DSCV_COL_TIP_RSSI:1 DSCV_DTS_CHANNELS_HEADER:2 DSCV_DTS_FREQUENCIES_HEADER:2 "
			+ "DSCV_DTS_LESS_THAN_PERCENTAGE_FORMAT:2 DSCV_DTS_PERCENTAGE_FORMAT:2 DSCV_DTS_RAD_INTERVAL:2 "
			+ "DSCV_DTS_RSSI_FORMAT:2 DSCV_DTS_TIME_FORMAT:3 DSCV_FILTER_SUMMARY_FORMAT:2 DSCV_FULL_TIME_FORMAT:5 "
			+ "DSCV_TIME_FORMAT:3 GLOB_SURVEY_PROJECT_FILE_FILTER:1 PREF_DSCV_CMB_SCAN_INTERVAL:2 "
			+ "PREF_SRV_CMB_AUTOSAVE_INTERVAL:2 RPT_CRASH_HEADER:1 RPT_FEEDBACK_HEADER:1 RPT_STARTUP_HEADER:1 "
			+ "RPT_SYSTEM_EVENTS_ROOT_NODE_FORMAT:1 SRV_CALLIBRATION_POINT_COUNT_FORMAT:1 SRV_LEGEND_BAND_FORMAT:2 "
			+ "SRV_LEGEND_FORMAT:2 SRV_MB_CUSTOM_GROUP_NAME_EXISTS:2 SRV_MB_ZONE_NAME_EXISTS:2 "
			+ "SRV_MRG_NAME_FORMAT:2 SRV_POP_DOWNLOAD_SPEED_INFO:1 SRV_POP_RSSI_INFO:1 SRV_POP_SIR_INFO:1 "
			+ "SRV_POP_UPLOAD_SPEED_INFO:1 SRV_POP_WIRELESS_TRANSMIT_RATE_INFO:1 SRV_TB_CAPT_NEW_ALIAS:1 "
			+ "SRV_TB_ZONE_DESCRIPTION:1 SRV_TIP_BSSID_FORMAT:1 SRV_TIP_CHANNEL_FORMAT:1 SRV_TIP_PHY_MODE_FORMAT:1 "
			+ "SRV_TIP_SECURITY_MODE_FORMAT:1 SRV_TIP_SSID_FORMAT:1 SRV_TIP_VENDOR_FORMAT:1";

		[Fact]
		public void PreferenceTabsAcceptTheDefaultSettings()
		{
			Settings.Default.Reset();

			// Reload looks each stored value up in a fixed table (Single, TrackBar range) and throws outside it.
			using (new DiscoverTabControl())
			using (new SurveyTabControl())
			{
			}
			Assert.Equal(VisualizationType.Signal, (VisualizationType)Settings.Default.Visualization);
		}

		[Fact]
		public void DefaultThresholdsAreOrdered()
		{
			Settings.Default.Reset();
			var s = Settings.Default;
			var keys = new string[0];

			// The troubleshooting maps refuse a critical level above the acceptable one.
			new TroubleshootingVisualizationParameters(VisualizationType.LowSignal, keys, false, s.VisualRssiCritical, s.VisualRssiAcceptable);
			new TroubleshootingVisualizationParameters(VisualizationType.OverlappingChannels, keys, false, s.VisualSirCritical, s.VisualSirAcceptable);
			new TroubleshootingVisualizationParameters(VisualizationType.LowHttpsDownload, keys, false, s.VisualDownloadCritical, s.VisualDownloadAcceptable);
			new TroubleshootingVisualizationParameters(VisualizationType.LowHttpsUpload, keys, false, s.VisualUploadCritical, s.VisualUploadAcceptable);
			Assert.True(s.VisualRssiMin < s.VisualRssiMax && s.VisualSirMin < s.VisualSirMax && s.VisualDownloadMin < s.VisualDownloadMax
				&& s.VisualUploadMin < s.VisualUploadMax && s.VisualTransmitRateMin < s.VisualTransmitRateMax);
			Assert.True(s.DownloadPackageSize > 0 && s.UploadPackageSize > 0);
		}

		[Fact]
		public void ReportedSettingListsNameExistingSettings()
		{
			var s = Settings.Default;

			// The indexer throws for an unknown name, and the reporter then drops the whole preferences block.
			foreach (string name in s.CommonSettingsList.Cast<string>().Concat(s.DiscoverSettingsList.Cast<string>()).Concat(s.SurveySettingsList.Cast<string>()))
				Assert.NotNull(s[name]);
		}

		[Fact]
		public void OutsideAddressesPointAtThisMachine()
		{
			var settings = Settings.Default.Properties.Cast<SettingsProperty>().Select(p => p.DefaultValue as string);
			var pages = typeof(UriList).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
				.Where(p => p.PropertyType == typeof(string)).Select(p => (string)p.GetValue(null));

			foreach (var address in settings.Concat(pages).Where(a => a != null && a.StartsWith("http")))
				Assert.Equal("127.0.0.1", new Uri(address).Host);
			Assert.Equal(10, pages.Count());
		}

		[Fact]
		public void FormatTextsHoldExactlyThePlaceholdersTheirCallersPass()
		{
			var counts = FormatKeys.Split(' ').Select(p => p.Split(':')).ToDictionary(p => p[0], p => int.Parse(p[1]));

			foreach (var property in typeof(Lang).GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string)))
			{
				var text = (string)property.GetValue(null);
				int count;
				counts.TryGetValue(property.Name, out count);
				var used = Regex.Matches(text ?? "", @"\{(\d+)[^}]*\}").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).Distinct().OrderBy(i => i);

				Assert.False(string.IsNullOrEmpty(text), property.Name);
				Assert.True(Enumerable.Range(0, count).SequenceEqual(used), property.Name + ": " + text);
			}

			// File dialogs split a filter at '|' into label/pattern pairs, so the labels must not hold one.
			using (var dialog = new SaveFileDialog())
			{
				dialog.Filter = string.Format("{0}|*.pdf|{1}|*.*", Lang.GLOB_PDF_FILE_FILTER, Lang.GLOB_ALL_FILES_FILTER);
				dialog.Filter = string.Format("{0}|*.png|{1}|*.*", Lang.GLOB_PNG_FILE_FILTER, Lang.GLOB_ALL_FILES_FILTER);
				dialog.Filter = string.Format("{0}|*.netspw", string.Format(Lang.GLOB_SURVEY_PROJECT_FILE_FILTER, Lang.GLOB_PRODUCT_NAME));
			}
		}

		[Fact]
		public void MainFormIconAndMessageFontLoad()
		{
			Assert.IsType<Icon>(new ComponentResourceManager(typeof(NetSpotMainForm)).GetObject("$this.Icon"));

			// Its constructor feeds the font bytes to a PrivateFontCollection; bad bytes would stop the main form.
			using (new ErrorMessageScreen())
			{
			}
		}
	}
}
