using System;
using System.IO;

namespace NetSpot.Survey {
	/// <summary>
	/// Keeps a backup of the observed project in a fixed file, renewed at most once per <see cref="ExpirationInterval"/>.
	/// The file is left behind only when the program ends without closing the project; the main form then offers to restore it.
	/// </summary>
	public class AutoSaveSystem {

		private Project __ObservableProject;
		private TimeSpan __ExpirationInterval;
		private DateTime __LastBackupTime;

		/// <summary>
		/// Initializes a new instance of the AutoSaveSystem class, with the interval from the settings.
		/// </summary>
		public AutoSaveSystem() {
			__ExpirationInterval = Properties.Settings.Default.SurveyAutosaveTimeSpan;
			__LastBackupTime = DateTime.Now;
		}

		/// <summary>
		/// Gets the path to the backup file.
		/// </summary>
		public String FilePath {
			get {
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Wi-Fi Surveyor", "autosave.netspw");
			}
		}

		/// <summary>
		/// Sets the project to back up. The backup of the previous project is erased: it was saved or its changes were dropped.
		/// A project restored from the backup file is kept there.
		/// </summary>
		public Project ObservableProject {
			set {
				if(__ObservableProject != null && __ObservableProject.FilePath != FilePath) {
					EraseFile();
				}
				__ObservableProject = value;
				__LastBackupTime = DateTime.Now;
			}
		}

		/// <summary>
		/// Sets the backup interval; <see cref="TimeSpan.Zero"/> turns the backup off. The value is kept in the settings.
		/// </summary>
		public TimeSpan ExpirationInterval {
			set {
				__ExpirationInterval = value;
				Properties.Settings.Default.SurveyAutosaveTimeSpan = value;
				Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// Gets whether the backup is on, the project has unsaved changes and the interval has passed since the last backup.
		/// </summary>
		public Boolean IsBackupExpired {
			get {
				return __ExpirationInterval > TimeSpan.Zero && __ObservableProject != null && __ObservableProject.HasChanges
					&& __ExpirationInterval <= DateTime.Now - __LastBackupTime;
			}
		}

		/// <summary>
		/// Writes the observed project into the backup file. The project keeps its path and its unsaved state.
		/// </summary>
		public void UpdateBackup() {
			if(__ObservableProject != null) {
				Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
				__LastBackupTime = DateTime.Now;
				ProjectManagement.SaveProject(__ObservableProject, FilePath);
			}
		}

		/// <summary>
		/// Deletes the backup file, if there is one.
		/// </summary>
		public void EraseFile() {
			if(File.Exists(FilePath)) {
				File.Delete(FilePath);
			}
		}
	}
}
