using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows.Forms;
using NetSpot.Survey.II;

namespace NetSpot.Survey {
	/// <summary>
	/// Provides access to the currently displayed project/zone/snapshot (<see cref="CurrentProject"/>, <see cref="CurrentZone"/>, <see cref="CurrentSnapshot"/>).
	/// </summary>
	public class ProjectManagement {

		/// <summary>
		/// The current project.
		/// </summary>
		private Project __CurrentProject;
		/// <summary>
		/// The current zone.
		/// </summary>
		private Zone __CurrentZone;
		/// <summary>
		/// The current survey data (snapshot).
		/// </summary>
		private SurveyData __CurrentSnapshot;

		/// <summary>
		/// Initializes a new instance of the ProjectManagement class.
		/// </summary>
		public ProjectManagement() {
			__CurrentProject = null;
			__CurrentZone = null;
			__CurrentSnapshot = null;

			// The AutoSave system starts with no project, and CurrentProject keeps its
			// ObservableProject in step.
			__AutoSaveSystem = new AutoSaveSystem();
		}

		/// <summary>
		/// Raised when the current project is about to change.
		/// </summary>
		public event EventHandler CurrentProjectChanging;
		/// <summary>
		/// Raised when the current project is changed.
		/// </summary>
		public event EventHandler CurrentProjectChanged;
		/// <summary>
		/// Raised when the current zone is about to change.
		/// </summary>
		public event EventHandler CurrentZoneChanging;
		/// <summary>
		/// Raised when the current zone is changed.
		/// </summary>
		public event EventHandler CurrentZoneChanged;
		/// <summary>
		/// Raised when the current snapshot is about to change.
		/// </summary>
		public event EventHandler CurrentSnapshotChanging;
		/// <summary>
		/// Raised when the current snapshot is changed.
		/// </summary>
		public event EventHandler CurrentSnapshotChanged;

		/// <summary>
		/// Gets or sets the current project.
		/// </summary>
		/// <value>The current project; or <c>null</c>, if there is no any.</value>
		/// <seealso cref="CurrentProjectChanging"/>
		/// <seealso cref="CurrentProjectChanged"/>
		public Project CurrentProject {
			get {
				return __CurrentProject;
			}
			set {
				// Setting the same value again raises no events and keeps the current zone.
				if(__CurrentProject != value) {
					OnCurrentProjectChanging(EventArgs.Empty);
					// The zone is cleared first, which also clears the snapshot. This keeps the
					// rule that the zone belongs to the project and the snapshot to the zone. It
					// runs after the Changing event and before the Changed one.
					CurrentZone = null;
					__CurrentProject = value;
					// The AutoSave system is pointed at the new project, null included.
					__AutoSaveSystem.ObservableProject = value;
					OnCurrentProjectChanged(EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Gets or sets the current zone.
		/// </summary>
		/// <value>The current zone; or <c>null</c>, if there is no any.</value>
		/// <seealso cref="CurrentZoneChanging"/>
		/// <seealso cref="CurrentZoneChanged"/>
		/// <exception cref="ArgumentException">Specified value does not belong to the project <see cref="CurrentProject"/>.</exception>
		/// <exception cref="InvalidOperationException">Unable to set a non-null value, because project is <c>null</c>.</exception>
		public Zone CurrentZone {
			get {
				return __CurrentZone;
			}
			set {
				// A non-null zone must belong to the current project, while null is always
				// accepted and clears the zone.
				if(value != null && __CurrentProject == null) {
					throw new InvalidOperationException("Unable to change the current zone, because the current project is null.");
				}
				if(value != null && !__CurrentProject.Contains(value)) {
					throw new ArgumentException("Invalid value of the parameter.", "value");
				}
				if(__CurrentZone != value) {
					OnCurrentZoneChanging(EventArgs.Empty);
					// The snapshot is cleared while the old zone is still current. Snapshot events
					// therefore fire before the zone switches, and handlers never see a snapshot
					// paired with another zone.
					CurrentSnapshot = null;
					__CurrentZone = value;
					// This must follow the field assignment, because the snapshot setter checks
					// the value against __CurrentZone. The first snapshot is selected, and an
					// empty zone leaves the snapshot null.
					CurrentSnapshot = (value != null && value.Count != 0) ? value[0] : null;
					OnCurrentZoneChanged(EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Gets or sets the survey data (snapshot) that is currently displayed.
		/// </summary>
		/// <value>The current snapshot; or <c>null</c>, if there is no any.</value>
		/// <seealso cref="CurrentSnapshotChanging"/>
		/// <seealso cref="CurrentSnapshotChanged"/>
		/// <exception cref="ArgumentException">Specified value does not belong to the zone <see cref="CurrentZone"/>.</exception>
		/// <exception cref="InvalidOperationException">Unable to set a non-null value, because zone is <c>null</c>.</exception>
		public SurveyData CurrentSnapshot {
			get {
				return __CurrentSnapshot;
			}
			set {
				// A non-null snapshot must belong to the current zone, while null is always
				// accepted.
				if(value != null && __CurrentZone == null) {
					throw new InvalidOperationException("Unable to change the current snapshot, because the current zone is null.");
				}
				if(value != null && !__CurrentZone.Contains(value)) {
					throw new ArgumentException("Invalid value of the parameter.", "value");
				}
				if(__CurrentSnapshot != value) {
					OnCurrentSnapshotChanging(EventArgs.Empty);
					__CurrentSnapshot = value;
					OnCurrentSnapshotChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Returns list of BSSIDs, which must be put on the floor plan picture.
		/// </summary>
		/// <returns>List of BSSIDs.</returns>
		public List<String> GetCurrentFloorBssids() {
			// The list stays empty when there is no current project or no current zone.
			List<String> retVal = new List<String>();
			if(__CurrentProject != null && __CurrentZone != null) {
				Dictionary<Zone, List<Tuple<String, Double>>> dictBssidZ = new Dictionary<Zone, List<Tuple<String, Double>>>(__CurrentProject.Count);
				List<Tuple<String, Double>> sbs;
				Tuple<String, Double> sd;
				foreach(Zone z in __CurrentProject) {
					sbs = new List<Tuple<String, Double>>();
					dictBssidZ.Add(z, sbs);
					foreach(SurveyData sd0 in z) {
						foreach(WlanNetwork n in sd0.GetFullNetworkList()) {
							// Only the strongest reading per BSSID is kept. A stronger one
							// replaces the whole tuple, because Tuple items are read-only. Find is
							// a linear search, so the cost grows with the square of the networks
							// per zone.
							sd = sbs.Find((o) => { return o.Item1.Equals(n.BSSID); });
							if(sd == null) {
								sd = Tuple.Create<String, Double>(n.BSSID, n.Rssi);
								sbs.Add(sd);
							} else if(sd.Item2 < n.Rssi) {
								sbs.Remove(sd);
								sd = Tuple.Create<String, Double>(n.BSSID, n.Rssi);
								sbs.Add(sd);
							}
						}
					}
				}
				// Each zone's list holds, per BSSID, the strongest RSSI heard in any of its
				// snapshots. A BSSID of the current zone stays visible unless another zone heard
				// it strictly stronger, so on a tie it shows on both floors. Example: heard at -60
				// here and -50 in another zone, -60 < -50, so it is left off this floor.
				sbs = dictBssidZ[__CurrentZone];
				Boolean visible;
				foreach(Tuple<String, Double> sb in sbs) {
					visible = true;
					foreach(KeyValuePair<Zone, List<Tuple<String, Double>>> p in dictBssidZ) {
						if(p.Key != __CurrentZone) {
							sd = p.Value.Find((o) => { return o.Item1.Equals(sb.Item1); });
							if(sd != null && sb.Item2 < sd.Item2) {
								visible = false;
								break;
							}
						}
					}
					if(visible) {
						retVal.Add(sb.Item1);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Opens the project from the specified stream.
		/// </summary>
		/// <param name="stream">The stream from which to read the project.</param>
		/// <returns>Opened project, or <c>null</c> if some error occurred.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="stream"/> parameter is null.</exception>
		/// <exception cref="ArgumentException">The stream does not support reading or the stream is empty.</exception>
		public static Project OpenProject(Stream stream) {
			if(stream == null) {
				throw new ArgumentNullException("stream", "The value of the parameter is null.");
			}
			if(!stream.CanRead) {
				throw new ArgumentException("The stream does not support reading.", "stream");
			}
			// Length needs a seekable stream; on one that cannot seek, it throws
			// NotSupportedException.
			if(stream.Length == 0) {
				throw new ArgumentException("The stream is empty.", "stream");
			}
			return OpenProjectFromStream(stream);
		}

		/// <summary>
		/// Asynchronously opens the project from the specified stream.
		/// </summary>
		/// <param name="stream">The stream from which to read the project.</param>
		/// <returns>Task object, <see cref="Task"/>. Task result value is the opened project (<see cref="Project"/>), or <c>null</c> if some error occurred.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="stream"/> parameter is null.</exception>
		/// <exception cref="ArgumentException">The stream does not support reading or the stream is empty.</exception>
		public static Task<Project> OpenProjectAsync(Stream stream) {
			// Arguments are checked on the calling thread, so these exceptions are thrown directly
			// instead of being stored in the task.
			if(stream == null) {
				throw new ArgumentNullException("stream", "The value of the parameter is null.");
			}
			if(!stream.CanRead) {
				throw new ArgumentException("The stream does not support reading.", "stream");
			}
			if(stream.Length == 0) {
				throw new ArgumentException("The stream is empty.", "stream");
			}
			// The stream reaches the worker through the state tuple and is disposed there once it
			// has been read.
			Func<Object, Project> method = (state) => {
				return OpenProject(((Tuple<Stream>)state).Item1);
			};
			return Task<Project>.Factory.StartNew(method, Tuple.Create<Stream>(stream));
		}

		/// <summary>
		/// Opens the project from the specified file.
		/// </summary>
		/// <param name="filepath">The path to the file from which to read the project.</param>
		/// <returns>Opened project, or <c>null</c> if some error occurred.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="filepath"/> parameter is null.</exception>
		public static Project OpenProject(String filepath) {
			if(filepath == null) {
				throw new ArgumentNullException("filepath", "The value of the parameter is null.");
			}
			FileStream fs;
			try {
				// A failure to open the file is logged and gives null, the same result as
				// unreadable content.
				fs = File.OpenRead(filepath);
			} catch(Exception ex) {
				Program.Debugger.Log(Core.Diagnostics.ImportanceType.Warning, ex, "Could not open the file for reading.");
				fs = null;
			}
			Project retVal;
			if(fs == null) {
				return null;
			} else {
				retVal = OpenProjectFromStream(fs);
			}
			// FilePath is set only on success, so SaveProject(Project) later writes back to this
			// file.
			if(retVal != null) {
				retVal.FilePath = filepath;
			}
			return retVal;
		}

		/// <summary>
		/// Asynchronously opens the project from the specified file.
		/// </summary>
		/// <param name="filepath">The path to the file from which to read the project.</param>
		/// <returns>Task object, <see cref="Task"/>. Task result value is the opened project (<see cref="Project"/>), or <c>null</c> if some error occurred.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="filepath"/> parameter is null.</exception>
		public static Task<Project> OpenProjectAsync(String filepath) {
			if(filepath == null) {
				throw new ArgumentNullException("filepath", "The value of the parameter is null.");
			}
			Func<Object, Project> method = (state) => {
				return OpenProject(((Tuple<String>)state).Item1);
			};
			return Task<Project>.Factory.StartNew(method, Tuple.Create<String>(filepath));
		}

		/// <summary>
		/// Opens the sample project.
		/// </summary>
		/// <param name="type">Type of the sample project to open.</param>
		/// <returns>Opened project, or <c>null</c> if some error occurred.</returns>
		/// <exception cref="InvalidEnumArgumentException">The value of the <paramref name="type"/> parameter is out of range.</exception>
		public static Project OpenSampleProject(SampleProject type) {
			if(!Enum.IsDefined(typeof(SampleProject), type)) {
				throw new InvalidEnumArgumentException("type", (Int32)type, typeof(SampleProject));
			}
			MemoryStream ms;
			switch(type) {
				case SampleProject.HomeOfficeAndFamilySpace:
					ms = new MemoryStream(Properties.Resources.SampleProject_01);
					break;
				case SampleProject.SingleFamilyHouse:
					ms = new MemoryStream(Properties.Resources.SampleProject_02);
					break;
				// Any other defined member falls back to the first sample.
				default:
					ms = new MemoryStream(Properties.Resources.SampleProject_01);
					break;
			}
			Project retVal = OpenProjectFromStream(ms);
			// IsSampleProject marks projects read from the embedded resources.
			if(retVal != null) {
				retVal.IsSampleProject = true;
			}
			return retVal;
		}

		/// <summary>
		/// Asynchronously opens the sample project.
		/// </summary>
		/// <param name="type">Type of the sample project to open.</param>
		/// <returns>Task object, <see cref="Task"/>. Task result value is the opened project (<see cref="Project"/>), or <c>null</c> if some error occurred.</returns>
		/// <exception cref="InvalidEnumArgumentException">The value of the <paramref name="type"/> parameter is out of range.</exception>
		public static Task<Project> OpenSampleProjectAsync(SampleProject type) {
			if(!Enum.IsDefined(typeof(SampleProject), type)) {
				throw new InvalidEnumArgumentException("type", (Int32)type, typeof(SampleProject));
			}
			Func<Object, Project> method = (state) => {
				return OpenSampleProject(((Tuple<SampleProject>)state).Item1);
			};
			return Task<Project>.Factory.StartNew(method, Tuple.Create<SampleProject>(type));
		}

		/// <summary>
		/// Opens the project from the specified stream.
		/// </summary>
		/// <param name="stream">The stream from which to read the project.</param>
		/// <returns>Opened project, or <c>null</c> if some error occurred.</returns>
		private static Project OpenProjectFromStream(Stream stream) {
			// The same Vertex surrogate is registered as in SaveProjectIntoStream, so saved files
			// read back the same way. The binder is set only when reading.
			SurrogateSelector ss = new SurrogateSelector();
			StreamingContext context = new StreamingContext(StreamingContextStates.All);
			ISerializationSurrogate vertexSerializationSurrogate = new NetSpot.Survey.Serialization.VertexSerializationSurrogate();
			ss.AddSurrogate(typeof(NetSpot.Survey.II.Vertex), context, vertexSerializationSurrogate);
			SerializationBinder binder = new NetSpot.Survey.Serialization.OldProjectSerializationBinder();
			IFormatter formatter = new BinaryFormatter();
			formatter.SurrogateSelector = ss;
			formatter.Binder = binder;
			Object deserialized;
			// Only SerializationException is turned into a null result, and other exceptions
			// propagate. The stream is disposed either way, so callers must not reuse it.
			try {
				deserialized = formatter.Deserialize(stream);
			} catch(SerializationException ex) {
				Program.Debugger.Log(Core.Diagnostics.ImportanceType.Warning, ex, "Unable to deserialize object from a stream.");
				deserialized = null;
			} finally {
				stream.Dispose();
			}
			Project retVal;
			if(deserialized == null) {
				retVal = null;
			} else if(deserialized is SurveyData) {
				retVal = new Project();
				retVal.IsLegacy = true;
				Zone z = new Zone();
				z.Name = Localization.Lang.SRV_DEFAULT_ZONE_NAME;
				retVal.Add(z);
				SurveyData sd0 = (SurveyData)deserialized;
				retVal.Name = sd0.Name;
				sd0.Name = Localization.Lang.SRV_DEFAULT_SNAPSHOT_NAME;
				z.Add(sd0);
				// This is cleared last, after all edits, so the wrapped project opens as
				// unmodified.
				retVal.HasChanges = false;
			} else {
				// Any other deserialized type yields null.
				retVal = (deserialized as Project);
			}
			return retVal;
		}

		/// <summary>
		/// Saves the project into the specified stream.
		/// </summary>
		/// <param name="project">The project to be saved.</param>
		/// <param name="stream">The stream to write the project into.</param>
		/// <returns><c>true</c> if the project was saved; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="project"/> parameter or the <paramref name="stream"/> parameter is null.</exception>
		/// <exception cref="ArgumentException">The stream does not support writing.</exception>
		public static Boolean SaveProject(Project project, Stream stream) {
			if(project == null) {
				throw new ArgumentNullException("project", "The value of the parameter is null.");
			}
			if(stream == null) {
				throw new ArgumentNullException("stream", "The value of the parameter is null.");
			}
			if(!stream.CanWrite) {
				throw new ArgumentException("The stream does not support writing.", "stream");
			}
			return SaveProjectIntoStream(project, stream);
		}

		/// <summary>
		/// Asynchronously saves the project into the specified stream.
		/// </summary>
		/// <param name="project">The project to be saved.</param>
		/// <param name="stream">The stream to write the project into.</param>
		/// <returns>Task object, <see cref="Task"/>. Task result value is <c>true</c> if the project was saved; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="project"/> parameter or the <paramref name="stream"/> parameter is null.</exception>
		/// <exception cref="ArgumentException">The stream does not support writing.</exception>
		public static Task<Boolean> SaveProjectAsync(Project project, Stream stream) {
			if(project == null) {
				throw new ArgumentNullException("project", "The value of the parameter is null.");
			}
			if(stream == null) {
				throw new ArgumentNullException("stream", "The value of the parameter is null.");
			}
			if(!stream.CanWrite) {
				throw new ArgumentException("The stream does not support writing.", "stream");
			}
			Func<Object, Boolean> method = (state) => {
				Tuple<Project, Stream> t = (Tuple<Project, Stream>)state;
				return SaveProject(t.Item1, t.Item2);
			};
			return Task<Boolean>.Factory.StartNew(method, Tuple.Create<Project, Stream>(project, stream));
		}

		/// <summary>
		/// Saves the project into the specified file, knowing path.
		/// </summary>
		/// <param name="project">The project to be saved.</param>
		/// <param name="filepath">The path to the file where to save the project.</param>
		/// <returns><c>true</c> if the project was saved; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="project"/> parameter or the <paramref name="filepath"/> parameter is null.</exception>
		public static Boolean SaveProject(Project project, String filepath) {
			if(project == null) {
				throw new ArgumentNullException("project", "The value of the parameter is null.");
			}
			if(filepath == null) {
				throw new ArgumentNullException("filepath", "The value of the parameter is null.");
			}
			FileStream fs;
			try {
				// File.Create overwrites an existing file. A failure to open is logged and returns
				// false.
				fs = File.Create(filepath);
			} catch(Exception ex) {
				Program.Debugger.Log(Core.Diagnostics.ImportanceType.Warning, ex, "Could not open the file for writing.");
				fs = null;
			}
			if(fs == null) {
				return false;
			} else {
				return SaveProjectIntoStream(project, fs);
			}
		}

		/// <summary>
		/// Asynchronously saves the project into the specified file, knowing path.
		/// </summary>
		/// <param name="project">The project to be saved.</param>
		/// <param name="filepath">The path to the file where to save the project.</param>
		/// <returns>Task object, <see cref="Task"/>. Task result value is <c>true</c> if the project was saved; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="project"/> parameter or the <paramref name="filepath"/> parameter is null.</exception>
		public static Task<Boolean> SaveProjectAsync(Project project, String filepath) {
			if(project == null) {
				throw new ArgumentNullException("project", "The value of the parameter is null.");
			}
			if(filepath == null) {
				throw new ArgumentNullException("filepath", "The value of the parameter is null.");
			}
			Func<Object, Boolean> method = (state) => {
				Tuple<Project, String> t = (Tuple<Project, String>)state;
				return SaveProject(t.Item1, t.Item2);
			};
			return Task<Boolean>.Factory.StartNew(method, Tuple.Create<Project, String>(project, filepath));
		}

		/// <summary>
		/// Saves the project, using the project's predefined path to the file.
		/// </summary>
		/// <param name="project">The project to be saved.</param>
		/// <returns><c>true</c> if the project was saved; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="project"/> parameter is null.</exception>
		/// <exception cref="ArgumentException">The project does not have a predefined path to the file.</exception>
		public static Boolean SaveProject(Project project) {
			if(project == null) {
				throw new ArgumentNullException("project", "The value of the parameter is null.");
			}
			// Only projects that have a FilePath, such as those opened from a file, can be saved
			// this way.
			if(project.FilePath == null) {
				throw new ArgumentException("The project does not have a predefined path to the file.", "project");
			}
			return SaveProject(project, project.FilePath);
		}

		/// <summary>
		/// Asynchronously saves the project, using the project's predefined path to the file.
		/// </summary>
		/// <param name="project">The project to be saved.</param>
		/// <returns>Task object, <see cref="Task"/>. Task result value is <c>true</c> if the project was saved; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="project"/> parameter is null.</exception>
		/// <exception cref="ArgumentException">The project does not have a predefined path to the file.</exception>
		public static Task<Boolean> SaveProjectAsync(Project project) {
			if(project == null) {
				throw new ArgumentNullException("project", "The value of the parameter is null.");
			}
			if(project.FilePath == null) {
				throw new ArgumentException("The project does not have a predefined path to the file.", "project");
			}
			Func<Object, Boolean> method = (state) => {
				return SaveProject(((Tuple<Project>)state).Item1);
			};
			return Task<Boolean>.Factory.StartNew(method, Tuple.Create<Project>(project));
		}

		/// <summary>
		/// Saves the project into the specified stream.
		/// </summary>
		/// <param name="project">The project to be saved.</param>
		/// <param name="stream">The stream to write the project into.</param>
		/// <returns><c>true</c> if the project was saved; otherwise, <c>false</c>.</returns>
		private static Boolean SaveProjectIntoStream(Project project, Stream stream) {
			SurrogateSelector ss = new SurrogateSelector();
			StreamingContext context = new StreamingContext(StreamingContextStates.All);
			ISerializationSurrogate vertexSerializationSurrogate = new NetSpot.Survey.Serialization.VertexSerializationSurrogate();
			ss.AddSurrogate(typeof(NetSpot.Survey.II.Vertex), context, vertexSerializationSurrogate);
			IFormatter formatter = new BinaryFormatter();
			formatter.SurrogateSelector = ss;
			// Every exception is logged and reported as false. The stream is disposed in all
			// cases, so a caller-provided stream is closed after saving.
			try {
				formatter.Serialize(stream, project);
				stream.Flush();
				return true;
			} catch(Exception ex) {
				Program.Debugger.Log(Core.Diagnostics.ImportanceType.Warning, ex, "Unable to serialize object into a stream.");
				return false;
			} finally {
				stream.Dispose();
			}
		}

		/// <summary>
		/// Adds the specified path to the MRU list.
		/// </summary>
		/// <param name="filepath">The path to be added.</param>
		/// <exception cref="ArgumentNullException">The value of the <paramref name="filepath"/> parameter is null.</exception>
		/// <exception cref="FileNotFoundException"><paramref name="filepath"/> doesn't refer to an existing file.</exception>
		public static void AddRecentProjectFile(String filepath) {
			if(filepath == null) {
				throw new ArgumentNullException("filepath", "The value of the parameter is null.");
			}
			if(!File.Exists(filepath)) {
				throw new FileNotFoundException("File not found.", filepath);
			}
			// A missing setting is created and saved, so the code below always works on a
			// collection.
			if(Properties.Settings.Default.RecentFiles == null) {
				Properties.Settings.Default.RecentFiles = new System.Collections.Specialized.StringCollection();
				Properties.Settings.Default.Save();
			}
			System.Collections.Specialized.StringCollection mru = Properties.Settings.Default.RecentFiles;
			// An existing entry is moved to the front instead of being duplicated.
			// StringCollection compares with ordinal string equality, so paths that differ only in
			// case stay as separate entries.
			if(mru.Contains(filepath)) {
				mru.Remove(filepath);
			}
			mru.Insert(0, filepath);
			// The list is capped at 10 entries. Example: 10 entries plus a new path gives 11, and
			// index 10, the oldest, is removed.
			Int32 maximum = 10;
			while(maximum < mru.Count) {
				mru.RemoveAt(maximum);
			}
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Raises the CurrentProjectChanging event.
		/// </summary>
		/// <param name="args">The event arguments object passed to the event handlers.</param>
		/// <seealso cref="CurrentProjectChanging"/>
		protected virtual void OnCurrentProjectChanging(EventArgs args) {
			// Handlers run synchronously on the thread that set the property. For the Changing
			// events, they run before any state has changed.
			if(CurrentProjectChanging != null) {
				CurrentProjectChanging(this, args);
			}
		}
		/// <summary>
		/// Raises the CurrentProjectChanged event.
		/// </summary>
		/// <param name="args">The event arguments object passed to the event handlers.</param>
		/// <seealso cref="CurrentProjectChanged"/>
		protected virtual void OnCurrentProjectChanged(EventArgs args) {
			if(CurrentProjectChanged != null) {
				CurrentProjectChanged(this, args);
			}
		}
		protected virtual void OnCurrentZoneChanging(EventArgs args) {
			if(CurrentZoneChanging != null) {
				CurrentZoneChanging(this, args);
			}
		}
		protected virtual void OnCurrentZoneChanged(EventArgs args) {
			if(CurrentZoneChanged != null) {
				CurrentZoneChanged(this, args);
			}
		}
		protected virtual void OnCurrentSnapshotChanging(EventArgs args) {
			if(CurrentSnapshotChanging != null) {
				CurrentSnapshotChanging(this, args);
			}
		}
		protected virtual void OnCurrentSnapshotChanged(EventArgs args) {
			if(CurrentSnapshotChanged != null) {
				CurrentSnapshotChanged(this, args);
			}
		}

		/// <summary>
		/// The AutoSave system.
		/// </summary>
		private AutoSaveSystem __AutoSaveSystem;
		/// <summary>
		/// Gets the AutoSave system object.
		/// </summary>
		/// <value>The AutoSave system.</value>
		public AutoSaveSystem AutoSave {
			get {
				return __AutoSaveSystem;
			}
		}
	}
}
