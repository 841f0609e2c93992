using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using System.Xml.XPath;

using NetSpot.Core.Diagnostics;

namespace NetSpot.Preferences
{
	/// <summary>
	/// Provides some operations like: export, import, etc.
	/// </summary>
	public static class AppConfigComponent
	{
		/// <summary>
		/// Exports the app settings to the specified xml file.
		/// </summary>
		/// <param name="filepath">The file path.</param>
		/// <returns><c>true</c> if the operation has been performed successfully, otherwise <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">If filepath is null.</exception>
		public static bool Export(string filepath)
		{
			// Only a null path is rejected here; any other bad path fails inside the try, is
			// logged, and returns false.
			if (filepath == null)
			{
				throw new ArgumentNullException("filepath", "The value of the parameter is null.");
			}

			// Save the settings
			Properties.Settings.Default.Save();

			// Try to serialize current settings to the new file
			try
			{
				// The settings are saved first, so the per-user configuration copied out holds the
				// current in-memory values.
				Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
				configFile.SaveAs(filepath);

				// Success!
				return true;
			}
			catch (Exception ex)
			{
				Program.Debugger.Log(ImportanceType.Warning, ex, "Could not export the setings to: " + filepath);
				return false;
			}
		}

		/// <summary>
		/// Import the settings from the specified xml file.
		/// </summary>
		/// <param name="filepath">The file path</param>
		/// <returns><c>true</c> if the operation has been performed successfully, otherwise <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">If filepath is null.</exception>
		public static bool Import(string filepath)
		{
			if (filepath == null)
			{
				throw new ArgumentNullException("filepath", "The value of the parameter is null.");
			}

			Properties.Settings settings = Properties.Settings.Default;

			string groupName;
			string configSectionXml;
			bool result;

			// Save current options
			bool isAutoimportSettingsEnabled = settings.IsAutoimportSettingsEnabled;
			// The auto-import options are kept aside so an imported file cannot replace them. They
			// are put back after Reload whether the import succeeded or not.
			string autoimportSettingsUri = settings.AutoimportSettingsUri;

			// Try to import the new settings
			try
			{
				// The settings group name is also the element name that holds this application's
				// values in an exported file.
				groupName = settings.Context["GroupName"].ToString();

				Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
				// Single throws when the file has no element with that name or more than one.
				// Either way, the catch turns this into a false result.
				configSectionXml = XDocument.Load(filepath).XPathSelectElements("//" + groupName).Single().ToString();

				// Set the new settings
				configFile.GetSectionGroup("userSettings").Sections[groupName].SectionInformation.SetRawXml(configSectionXml);

				// Save and refresh!
				configFile.Save(ConfigurationSaveMode.Modified);
				// RefreshSection drops the cached section, so the Reload below reads the values
				// just written.
				ConfigurationManager.RefreshSection("userSettings");

				result = true;
			}
			catch (Exception ex)
			{
				Program.Debugger.Log(ImportanceType.Warning, ex, "Could not import the settings from: " + filepath);

				result = false;
			}

			// Reload...
			settings.Reload();

			// .. and restore options
			settings.IsAutoimportSettingsEnabled = isAutoimportSettingsEnabled;
			// The restored values are not saved here. They stay in memory until the next Save.
			settings.AutoimportSettingsUri = autoimportSettingsUri;

			return result;
		}

		/// <summary>
		/// Imports the settings from the url, specified in settings.
		/// </summary>
		/// <returns><c>true</c> if the operation has been performed successfully, otherwise <c>false</c>.</returns>
		public static bool AutoImport()
		{
			Uri uri;
			WebClient client;
			string content = null;
			bool ret = false;

			// Get the url
			try
			{
				// A null or relative address throws here. It is logged and leads to a false result
				// without any import.
				uri = new Uri(Properties.Settings.Default.AutoimportSettingsUri);
			}
			catch (Exception ex)
			{
				Program.Debugger.Log(ImportanceType.Warning, ex, "Could not parse uri: " + Properties.Settings.Default.AutoimportSettingsUri);
				uri = null;
			}

			// Get the content
			if (uri != null)
			{
				try
				{
					// File or URL?
					if (uri.IsFile)
					{
						// A file URI is read from disk directly. Any other scheme is downloaded.
						content = File.ReadAllText(uri.LocalPath);
					}
					else
					{
						using (client = new WebClient())
						{
							content = client.DownloadString(uri);
						}
					}
				}
				catch (Exception ex)
				{
					Program.Debugger.Log(ImportanceType.Warning, ex, "Could not get content from: " + uri.AbsolutePath);
					content = null;
				}
			}

			// Import the settings
			if (content != null)
			{
				// Import only accepts a path, so the fetched text goes through a temporary file
				// that is removed afterwards.
				string filepath = Path.GetTempFileName();

				File.WriteAllText(filepath, content);
				ret = Import(filepath);
				File.Delete(filepath);
			}

			return ret;
		}
	}
}
