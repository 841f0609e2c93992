// Application settings (user scope), in the shape the settings designer generates.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Xml;

namespace NetSpot.Properties
{
	internal sealed partial class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// One instance for the whole process; Synchronized wraps it so that reads and writes from
		/// several threads go through a lock.
		/// </summary>
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		/// <summary>
		/// Every caller shares this one instance, so a value set anywhere is seen everywhere at
		/// once and is written out by the single Save call.
		/// </summary>
		public static Settings Default
		{
			get { return defaultInstance; }
		}

		// Mono writes a setting not set in this run as an empty value, and "" then replaces the default
		// of a string setting (in this run and the next); setting each value first keeps them all.
		public override void Save()
		{
			// Reading loads the stored or default value; writing it back marks it as changed, so
			// base.Save writes every setting. Each assignment also raises SettingChanging and
			// PropertyChanged, so bound controls see one change event per setting during Save.
			foreach (SettingsProperty property in Properties)
				this[property.Name] = this[property.Name];
			// Runs after the loop so that the file receives the values just marked, including
			// settings this run never touched.
			base.Save();
		}

		/// <summary>
		/// Each property reads and writes the base indexer under a string that must match the
		/// property name exactly; a mismatch makes the indexer throw
		/// SettingsPropertyNotFoundException.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public int StartMode
		{
			get { return (int)this["StartMode"]; }
			set { this["StartMode"] = value; }
		}

		/// <summary>
		/// An empty string is the default, so a reader gets "" rather than null until something
		/// assigns a value.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string MainFormState
		{
			get { return (string)this["MainFormState"]; }
			set { this["MainFormState"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ViewUnits
		{
			get { return (int)this["ViewUnits"]; }
			set { this["ViewUnits"] = value; }
		}

		/// <summary>
		/// No DefaultSettingValue, so the collection is null until the first assignment, and
		/// callers must create one before adding entries.
		/// </summary>
		[UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public StringCollection RecentFiles
		{
			get { return (StringCollection)this["RecentFiles"]; }
			set { this["RecentFiles"] = value; }
		}

		/// <summary>
		/// The default string is parsed as a TimeSpan, giving zero.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("00:00:00")]
		public TimeSpan SurveyAutosaveTimeSpan
		{
			get { return (TimeSpan)this["SurveyAutosaveTimeSpan"]; }
			set { this["SurveyAutosaveTimeSpan"] = value; }
		}

		/// <summary>
		/// This default parses to DateTime.MinValue, so any real time compares as later than it.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0001-01-01")]
		public DateTime SysEventsLastSent
		{
			get { return (DateTime)this["SysEventsLastSent"]; }
			set { this["SysEventsLastSent"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool IsAutoimportSettingsEnabled
		{
			get { return (bool)this["IsAutoimportSettingsEnabled"]; }
			set { this["IsAutoimportSettingsEnabled"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("")]
		public string AutoimportSettingsUri
		{
			get { return (string)this["AutoimportSettingsUri"]; }
			set { this["AutoimportSettingsUri"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("")]
		public string OverlookedVersion
		{
			get { return (string)this["OverlookedVersion"]; }
			set { this["OverlookedVersion"] = value; }
		}

		/// <summary>
		/// Like RecentFiles, this starts as null until assigned.
		/// </summary>
		[UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public StringCollection RecentEmails
		{
			get { return (StringCollection)this["RecentEmails"]; }
			set { this["RecentEmails"] = value; }
		}

		/// <summary>
		/// "00:00:05" parses to a five-second TimeSpan.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("00:00:05")]
		public TimeSpan DiscoverScanTimeSpan
		{
			get { return (TimeSpan)this["DiscoverScanTimeSpan"]; }
			set { this["DiscoverScanTimeSpan"] = value; }
		}

		/// <summary>
		/// Null until assigned; saved as XML like the other string collections.
		/// </summary>
		[UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public StringCollection DiscoverCheckedNetworkKeys
		{
			get { return (StringCollection)this["DiscoverCheckedNetworkKeys"]; }
			set { this["DiscoverCheckedNetworkKeys"] = value; }
		}

		/// <summary>
		/// An XmlDocument setting with no default, so it reads as null until a document is
		/// assigned; it is then saved as XML.
		/// </summary>
		[UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public XmlDocument DiscoverGridSettings
		{
			get { return (XmlDocument)this["DiscoverGridSettings"]; }
			set { this["DiscoverGridSettings"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int Visualization
		{
			get { return (int)this["Visualization"]; }
			set { this["Visualization"] = value; }
		}

		/// <summary>
		/// Defaults to 3; the setter accepts any int, including zero or negatives.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("3")]
		public int SurveyScanCount
		{
			get { return (int)this["SurveyScanCount"]; }
			set { this["SurveyScanCount"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("1")]
		public int ScanPointMarkerType
		{
			get { return (int)this["ScanPointMarkerType"]; }
			set { this["ScanPointMarkerType"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool IsPathVisible
		{
			get { return (bool)this["IsPathVisible"]; }
			set { this["IsPathVisible"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool IsBgGrayedOut
		{
			get { return (bool)this["IsBgGrayedOut"]; }
			set { this["IsBgGrayedOut"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool IsAccessPointMarkersVisible
		{
			get { return (bool)this["IsAccessPointMarkersVisible"]; }
			set { this["IsAccessPointMarkersVisible"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool IsMultifloorModeEnabled
		{
			get { return (bool)this["IsMultifloorModeEnabled"]; }
			set { this["IsMultifloorModeEnabled"] = value; }
		}

		/// <summary>
		/// None of the RSSI settings check each other: a setter accepts any int, so nothing here
		/// keeps a minimum below its maximum.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("-96")]
		public int AccessPointMarkersRssiMin
		{
			get { return (int)this["AccessPointMarkersRssiMin"]; }
			set { this["AccessPointMarkersRssiMin"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("-70")]
		public int AccessPointCoverageRssi
		{
			get { return (int)this["AccessPointCoverageRssi"]; }
			set { this["AccessPointCoverageRssi"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("-70")]
		public int BandCoverageRssi
		{
			get { return (int)this["BandCoverageRssi"]; }
			set { this["BandCoverageRssi"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("-70")]
		public int PhyModeCoverageRssi
		{
			get { return (int)this["PhyModeCoverageRssi"]; }
			set { this["PhyModeCoverageRssi"] = value; }
		}

		/// <summary>
		/// The defaults are ordered -90 for Min, -80 for Critical, -70 for Acceptable and -30 for
		/// Max, but only by their initial values.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("-90")]
		public int VisualRssiMin
		{
			get { return (int)this["VisualRssiMin"]; }
			set { this["VisualRssiMin"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("-30")]
		public int VisualRssiMax
		{
			get { return (int)this["VisualRssiMax"]; }
			set { this["VisualRssiMax"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("-80")]
		public int VisualRssiCritical
		{
			get { return (int)this["VisualRssiCritical"]; }
			set { this["VisualRssiCritical"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("-70")]
		public int VisualRssiAcceptable
		{
			get { return (int)this["VisualRssiAcceptable"]; }
			set { this["VisualRssiAcceptable"] = value; }
		}

		/// <summary>
		/// The SIR defaults follow the same pattern, from 0 through 5 and 20 up to 40.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public int VisualSirMin
		{
			get { return (int)this["VisualSirMin"]; }
			set { this["VisualSirMin"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("40")]
		public int VisualSirMax
		{
			get { return (int)this["VisualSirMax"]; }
			set { this["VisualSirMax"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("5")]
		public int VisualSirCritical
		{
			get { return (int)this["VisualSirCritical"]; }
			set { this["VisualSirCritical"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("20")]
		public int VisualSirAcceptable
		{
			get { return (int)this["VisualSirAcceptable"]; }
			set { this["VisualSirAcceptable"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int VisualDownloadMin
		{
			get { return (int)this["VisualDownloadMin"]; }
			set { this["VisualDownloadMin"] = value; }
		}

		/// <summary>
		/// 50000000 fits in int, whose limit is 2147483647.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("50000000")]
		public int VisualDownloadMax
		{
			get { return (int)this["VisualDownloadMax"]; }
			set { this["VisualDownloadMax"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("1000000")]
		public int VisualDownloadCritical
		{
			get { return (int)this["VisualDownloadCritical"]; }
			set { this["VisualDownloadCritical"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("10000000")]
		public int VisualDownloadAcceptable
		{
			get { return (int)this["VisualDownloadAcceptable"]; }
			set { this["VisualDownloadAcceptable"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int VisualUploadMin
		{
			get { return (int)this["VisualUploadMin"]; }
			set { this["VisualUploadMin"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("50000000")]
		public int VisualUploadMax
		{
			get { return (int)this["VisualUploadMax"]; }
			set { this["VisualUploadMax"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("1000000")]
		public int VisualUploadCritical
		{
			get { return (int)this["VisualUploadCritical"]; }
			set { this["VisualUploadCritical"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("5000000")]
		public int VisualUploadAcceptable
		{
			get { return (int)this["VisualUploadAcceptable"]; }
			set { this["VisualUploadAcceptable"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("0")]
		public int VisualTransmitRateMin
		{
			get { return (int)this["VisualTransmitRateMin"]; }
			set { this["VisualTransmitRateMin"] = value; }
		}

		/// <summary>
		/// 300000000 is the largest int default here and is still well inside the int range.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("300000000")]
		public int VisualTransmitRateMax
		{
			get { return (int)this["VisualTransmitRateMax"]; }
			set { this["VisualTransmitRateMax"] = value; }
		}

		/// <summary>
		/// A plain string with no URI check; an invalid value is stored as is and only fails
		/// wherever it is used.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("http://127.0.0.1:8765/speedtest")]
		public string DownloadSpeedTestUrl
		{
			get { return (string)this["DownloadSpeedTestUrl"]; }
			set { this["DownloadSpeedTestUrl"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("http://127.0.0.1:8765/speedtest")]
		public string UploadSpeedTestUrl
		{
			get { return (string)this["UploadSpeedTestUrl"]; }
			set { this["UploadSpeedTestUrl"] = value; }
		}

		/// <summary>
		/// Declared long, unlike the int Visual bounds, so the cast in the getter must stay (long)
		/// to match the stored type.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("8000000")]
		public long DownloadPackageSize
		{
			get { return (long)this["DownloadPackageSize"]; }
			set { this["DownloadPackageSize"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("8000000")]
		public long UploadPackageSize
		{
			get { return (long)this["UploadPackageSize"]; }
			set { this["UploadPackageSize"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("http://127.0.0.1:8765/version")]
		public string UpdateVersionUri
		{
			get { return (string)this["UpdateVersionUri"]; }
			set { this["UpdateVersionUri"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("http://127.0.0.1:8765/report")]
		public string ReportUri
		{
			get { return (string)this["ReportUri"]; }
			set { this["ReportUri"] = value; }
		}

		/// <summary>
		/// Application scope with a getter only, so the value comes from the XML default and cannot
		/// be set here. The four entries are property names of this class, so renaming a property
		/// without updating this list leaves a name that matches nothing.
		/// </summary>
		[ApplicationScopedSetting, DefaultSettingValue("<ArrayOfString><string>StartMode</string><string>ViewUnits</string><string>IsAutoimportSettingsEnabled</string><string>OverlookedVersion</string></ArrayOfString>"), SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public StringCollection CommonSettingsList
		{
			get { return (StringCollection)this["CommonSettingsList"]; }
		}

		/// <summary>
		/// Holds a single property name, read-only at run time like the other two lists.
		/// </summary>
		[ApplicationScopedSetting, DefaultSettingValue("<ArrayOfString><string>DiscoverScanTimeSpan</string></ArrayOfString>"), SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public StringCollection DiscoverSettingsList
		{
			get { return (StringCollection)this["DiscoverSettingsList"]; }
		}

		/// <summary>
		/// Eight property names; each must keep matching a property of this class exactly.
		/// </summary>
		[ApplicationScopedSetting, DefaultSettingValue("<ArrayOfString><string>Visualization</string><string>SurveyScanCount</string><string>ScanPointMarkerType</string><string>SurveyAutosaveTimeSpan</string><string>IsPathVisible</string><string>IsBgGrayedOut</string><string>IsAccessPointMarkersVisible</string><string>IsMultifloorModeEnabled</string></ArrayOfString>"), SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public StringCollection SurveySettingsList
		{
			get { return (StringCollection)this["SurveySettingsList"]; }
		}
	}
}
