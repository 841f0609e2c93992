/*
 * Acts as the main window, switching the work area between a discovery view and a survey view. The
 * chosen mode is saved in application settings, so the next start reopens it. Commands come from
 * the survey menu, the top-right menu, keyboard shortcuts, drag and drop and launch arguments.
 * Most survey commands first click SurveyBtn and go on only if CurrentMode is then Survey, because
 * either view can veto the switch from its Activate call. Events from SurveyView and its
 * ProjectManagement keep the toolbar buttons, the Active Scan toggle and the window caption in
 * step with the open project. System power and session events pause and resume discovery scanning.
 */
using Microsoft.Win32;

using NetSpot.Activation;
using NetSpot.Controls;
using NetSpot.Core;
using NetSpot.Core.Activation;
using NetSpot.Core.Diagnostics;
using NetSpot.Discover;
using NetSpot.Forms;
using NetSpot.Localization;
using NetSpot.Preferences;
using NetSpot.Properties;
using NetSpot.Reporter;
using NetSpot.Survey;
using NetSpot.Survey.Active;
using NetSpot.Update;
using NetSpot.Wlan;

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Deployment.Application;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MenuItem = NetSpot.Controls.MenuItem;
using RadioButton = NetSpot.Controls.RadioButton;
using View = NetSpot.Reporter.View;

namespace NetSpot
{
	public partial class NetSpotMainForm : RestorableForm, IMessageFilter
	{
		#region Inclusions

		#region Methods

		/// <summary>
		/// Native lookup of the window under a screen point, used by PreFilterMessage to pick the
		/// target of a mouse-wheel message.
		/// </summary>
		[DllImport("user32.dll")]
		static extern IntPtr WindowFromPoint(Point pt);

		/// <summary>
		/// Native synchronous message send, used to hand a wheel message straight to another
		/// window.
		/// </summary>
		[DllImport("user32.dll")]
		static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);

		/// <summary>
		/// Persisted mode, read from and written to Settings.Default.StartMode, so it lives across
		/// runs and is shared with OnLoad, which restores it.
		/// </summary>
		[Browsable(false)]
		public Mode CurrentMode
		{
			get
			{
				// The getter casts without checking, so an out-of-range stored integer comes back
				// as an undefined Mode; OnLoad's switch sends that case to Discover.
				return (Mode) Settings.Default.StartMode;
			}
			set
			{
				// Rejects values outside the enum before anything is stored, so only 0 or 1 can
				// ever be saved.
				if (!Enum.IsDefined(typeof (Mode), value))
					throw new InvalidEnumArgumentException("value", (int)value, typeof(Mode));

				var index = (int)value;
				// Saves only on a real change, so clicking the already active mode button does not
				// write the settings file again.
				if (Settings.Default.StartMode != index)
				{
					Settings.Default.StartMode = index;
					Settings.Default.Save();
				}
			}
		}

		#endregion

		/// <summary>
		/// Numeric values matter, because they are what Settings.Default.StartMode stores.
		/// </summary>
		public enum Mode
		{
			Discover = 0,
			Survey
		}

		#endregion

		/// <summary>
		/// Shared by both views and the active-scan network list; stays null when scanner creation
		/// fails.
		/// </summary>
		private WlanScanner m_WlanScanner;
		/// <summary>
		/// Created before InitializeComponent and kept for the form's lifetime, so every
		/// ActiveScanForm opened later reads from the same provider.
		/// </summary>
		private readonly NetworkListProvider ActiveScanNetworkListProvider;
		/// <summary>
		/// Remembers which tab the preferences dialog was left on, so the next opening starts
		/// there.
		/// </summary>
		private PreferencesForm.Tab m_LastPreferencesTab = PreferencesForm.Tab.Discover;
		/// <summary>
		/// Set while HasSurveyChanged moves the Active Scan toggle in code, so
		/// ActiveScanBtn_ToggledChanging does not open its dialog or clear profiles for that
		/// change.
		/// </summary>
		private bool m_IsActiveScanFormSuppressed = false;

		public NetSpotMainForm()
		{
			ActiveScanNetworkListProvider = new NetworkListProvider();

			InitializeComponent();

			// Registers PreFilterMessage for every message on this thread's loop, which lets
			// mouse-wheel messages be redirected before any control sees them.
			Application.AddMessageFilter(this);


			// Localized texts replace the designer's fixed English captions; this runs after
			// InitializeComponent, or the designer would overwrite it.
			SurveyBtn.Text = Lang.APP_BTN_SURVEY;


			Srv_New_MenuItem.Text = Lang.APP_SRV_MI_CREATE_PROJECT;
			Srv_Open_MenuItem.Text = Lang.APP_SRV_MI_OPEN_PROJECT;
			Srv_OpenRecent_MenuItem.Text = Lang.APP_SRV_MI_OPEN_RECENT_PROJECT;
			Srv_ClearRecent_MenuItem.Text = Lang.APP_SRV_MI_RESET_RECENT_PROJECTS;
			Srv_OpenSample_MenuItem.Text = Lang.APP_SRV_MI_OPEN_SAMPLE_PROJECT;
			Srv_FirstSample_MenuItem.Text = string.Format(Lang.APP_SRV_MI_SAMPLE_PROJECT, Lang.SRV_FIRST_SAMPLE_PROJECT_NAME);
			Srv_SecondSample_MenuItem.Text = string.Format(Lang.APP_SRV_MI_SAMPLE_PROJECT, Lang.SRV_SECOND_SAMPLE_PROJECT_NAME);
			Srv_Save_MenuItem.Text = Lang.APP_SRV_MI_SAVE_PROJECT;
			Srv_SaveAs_MenuItem.Text = Lang.APP_SRV_MI_SAVE_PROJECT_AS;
			Srv_Project_MenuItem.Text = Lang.APP_SRV_MI_PROJECT;
			Srv_RenameProject_MenuItem.Text = Lang.APP_SRV_MI_RENAME_PROJECT;
			Srv_ChangeProjectDescription_MenuItem.Text = Lang.APP_SRV_MI_DESCRIBE_PROJECT;
			Srv_Zone_MenuItem.Text = Lang.APP_SRV_MI_ZONE;
			Srv_AddZone_MenuItem.Text = Lang.APP_SRV_MI_ADD_ZONE;
			Srv_RenameZone_MenuItem.Text = Lang.APP_SRV_MI_RENAME_ZONE;
			Srv_ChangeZoneDescription_MenuItem.Text = Lang.APP_SRV_MI_DESCRIBE_ZONE;
			Srv_RemoveZone_MenuItem.Text = Lang.APP_SRV_MI_REMOVE_ZONE;
			Srv_View_MenuItem.Text = Lang.APP_SRV_MI_VIEW;
			Srv_ZoomIn_MenuItem.Text = Lang.APP_SRV_MI_ZOOM_IN;
			Srv_ZoomOut_MenuItem.Text = Lang.APP_SRV_MI_ZOOM_OUT;
			Srv_FitToView_MenuItem.Text = Lang.APP_SRV_MI_FIT_TO_VIEW;
			Srv_ZoomToMeasurementArea_MenuItem.Text = Lang.APP_SRV_MI_ZOOM_TO_MEASUREMENT_AREA;
			Srv_ViewUnits_MenuItem.Text = Lang.APP_SRV_MI_UNITS_TYPE;
			Srv_Meters_MenuItem.Text = string.Format(Lang.APP_SRV_MI_UNITS, Lang.GLOB_METERS);
			Srv_Feet_MenuItem.Text = string.Format(Lang.APP_SRV_MI_UNITS, Lang.GLOB_FEET);
			Srv_Autosave_MenuItem.Text = Lang.APP_SRV_MI_AUTOSAVE;
			Srv_AutosaveOff_MenuItem.Text = Lang.APP_SRV_MI_DISABLE_AUTOSAVE;
			// Each interval shown here must match the minutes stored in the item's Tag (1, 5 and
			// 30), because the Tag, not the text, is parsed when the item is clicked or checked.
			Srv_AutosaveShortInterval_MenuItem.Text = string.Format(Lang.APP_SRV_MI_AUTOSAVE_INTERVAL, 1, Lang.GLOB_MIN);
			Srv_AutosaveMediumInterval_MenuItem.Text = string.Format(Lang.APP_SRV_MI_AUTOSAVE_INTERVAL, 5, Lang.GLOB_MIN);
			Srv_AutosaveLongInterval_MenuItem.Text = string.Format(Lang.APP_SRV_MI_AUTOSAVE_INTERVAL, 30, Lang.GLOB_MIN);
			

			DiscoverBtn.Text = Lang.APP_BTN_DISCOVER;


			ExportBtn.Text = Lang.APP_BTN_EXPORT;


			ActiveScanBtn.Text = Lang.APP_BTN_ACTIVE_SCAN;


			Msc_PreferencesMenuItem.Text = Lang.APP_MI_PREFERENCES;
			Msc_ActivateMenuItem.Text = string.Format(Lang.APP_MI_ACTIVATION, Lang.GLOB_PRODUCT_NAME);
			Msc_CheckForUpdatesMenuItem.Text = Lang.APP_MI_UPDATE;
			Msc_FeedbackMenuItem.Text = Lang.APP_MI_REPORT;
			Msc_UserGuideMenuItem.Text = Lang.APP_MI_USER_GUIDE;
			Msc_AboutMenuItem.Text = Lang.APP_MI_ABOUT;

			// These subscriptions drive the toolbar buttons and the caption; the project pair also
			// moves the name and path handlers from the old project to the new one.
			SurveyView.HasSurveyChanged += SurveyView_HasSurveyChanged;
			SurveyView.CanExportChanged += SurveyView_CanExportChanged;
			SurveyView.IsWorkViewBusyChanged += SurveyView_IsWorkViewBusyChanged;
			SurveyView.WorkModeChanged += SurveyView_WorkModeChanged;
			SurveyView.ProjectManagement.CurrentProjectChanging += ProjectManagement_CurrentProjectChanging;
			SurveyView.ProjectManagement.CurrentProjectChanged += ProjectManagement_CurrentProjectChanged;
		}

		/// <summary>
		/// Builds the title from the current mode; in Survey it shows the project name plus its
		/// file name, for example "Office" saved as C:\work\office.netspw gives "Office
		/// (office.netspw)", which is then placed in the APP_CAPT_NORMAL format with the product
		/// name.
		/// </summary>
		private void AdjustCaption()
		{
			// Project events may be raised off the UI thread, so the call is repeated through
			// Invoke before any control is touched.
			if (InvokeRequired)
			{
				var del = new Action(AdjustCaption);
				Invoke(del);
				return;
			}

			if (CurrentMode == Mode.Survey)
			{
				var prj = SurveyView.ProjectManagement.CurrentProject;
				string title;
				if (prj != null)
				{
					// A project that has never been saved has no path, so only its name is shown.
					if (prj.FilePath != null)
					{
						var fn = Path.GetFileName(prj.FilePath);
						title = prj.Name + " (" + fn + ")";
					}
					else
					{
						title = prj.Name;
					}
				}
				else
				{
					// No project open yet: the generic survey label is used instead.
					title = Lang.GLOB_SURVEY;
				}
				title = string.Format(Lang.APP_CAPT_NORMAL, Lang.GLOB_PRODUCT_NAME, title);
				Text = title;
			}
			else if (CurrentMode == Mode.Discover)
			{
				var title = string.Format(Lang.APP_CAPT_NORMAL
				                          , Lang.GLOB_PRODUCT_NAME
				                          , Lang.GLOB_DISCOVER);
				Text = title;
			}
			else
			{
				Text = Lang.GLOB_PRODUCT_NAME;
			} // if
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The scanner is created before the mode is restored, so whichever view activates next
			// already has it.
			InitializeWlanScanner();

				// PerformClick raises the button's ToggledChanging and ToggledChanged events,
				// which activate the view and set CurrentMode, the same as a user click.
				switch ((Mode)Settings.Default.StartMode)
				{
					case Mode.Discover:
					default:
						DiscoverBtn.PerformClick();
						break;

					case Mode.Survey:
						SurveyBtn.PerformClick();
						break;
				} // switch


				// On the first run of a network-deployed install, the current time is stored as
				// the last time system events were sent.
				if (ApplicationDeployment.IsNetworkDeployed && ApplicationDeployment.CurrentDeployment.IsFirstRun)
				{
					Settings.Default.SysEventsLastSent = DateTime.Now;
					Settings.Default.Save();
				} // if


				// The flag is cleared before the report dialog opens, so the crash report is
				// offered only once.
				if (Program.Base.IsPreviousInstanceCrashed)
				{
					Program.Base.IsPreviousInstanceCrashed = false;
					View.Instance.ShowDialog(View.Mode.LastClosing, this);
				} // if

			// Startup update check, delayed by three seconds; the manual menu command passes false
			// and no delay.
			ApplicationUpdater.CheckForUpdates(true, TimeSpan.FromSeconds(3.0)); // delay
		}

		/// <summary>
		/// Runs once the window is visible, so the question boxes below have an owner on screen.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			var isOpened = false;


			// An autosave file left behind on startup is offered for restore before any file
			// passed at launch is opened.
			if (File.Exists(SurveyView.ProjectManagement.AutoSave.FilePath))
			{
				var result = MsgBox.Show(this, MsgBox.IconType.Question
				                         , Lang.SRV_MB_CAPT_RESTORE_PROJECT
				                         , Lang.SRV_MB_RESTORE_PROJECT
				                         , MsgBox.Buttons.YesNo);

				if (result == DialogResult.Yes)
				{
					// CloseProject can be declined by the user; the autosave is loaded only when
					// no survey is open or closing succeeded.
					if (SurveyView.HasSurvey == false
					    || SurveyView.CloseProject())
					{
						SurveyView.LoadSurveyFromFile(SurveyView.ProjectManagement.AutoSave.FilePath);
						isOpened = true;
					} // if
				} // if


				// The file is erased only when the user refuses the restore; a Yes that was then
				// blocked by CloseProject leaves it on disk.
				if (result != DialogResult.Yes)
				{
					SurveyView.ProjectManagement.AutoSave.EraseFile();
				} // if
			} // if


			if (isOpened == false)
			{
				// Launch arguments come from the deployment activation data; only the first entry
				// is used, and only when no autosave was restored.
				var parameters = AppDomain.CurrentDomain.SetupInformation.ActivationArguments?.ActivationData;
				if (parameters != null
				    && parameters.Length > 0)
				{
					OpenFile(parameters[0]);
				} // if
			} // if


			// When enabled, settings are imported on every start and the user is told whether the
			// import worked.
			if (Settings.Default.IsAutoimportSettingsEnabled)
			{
				var result = AppConfigComponent.AutoImport();
				if (result)
				{
					MsgBox.Show(this, MsgBox.IconType.Information
					            , Lang.APP_MB_CAPT_SETTINGS_AUTOIMPORT
					            , Lang.APP_MB_SETTINGS_IMPORTED
					            , MsgBox.Buttons.Ok);
				}
				else
				{
					MsgBox.Show(this, MsgBox.IconType.Error
					            , Lang.APP_MB_CAPT_SETTINGS_AUTOIMPORT
					            , Lang.APP_MB_SETTINGS_IMPORT_FAILED
					            , MsgBox.Buttons.Ok);
				} // if
			} // if


			// Subscribed here and removed in OnFormClosing, so the static SystemEvents do not keep
			// calling a closed form.
			SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
			SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);

			// An exit requested through Application.Exit skips the save prompt and the cleanup
			// below.
			if (e.CloseReason != CloseReason.ApplicationExitCall)
			{
				// Closing goes ahead only when no survey is open or CloseProject succeeds;
				// discovery is then stopped and the system event handlers removed.
				if (SurveyView.HasSurvey == false
				    || SurveyView.CloseProject())
				{
					DiscoverView.Activate(false);

					SystemEvents.PowerModeChanged -= SystemEvents_PowerModeChanged;
					SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;
				}
				else
				{
					// The user kept the project open, so the window stays.
					e.Cancel = true;
				} // if
			} // if
		}

		/// <summary>
		/// Gets keys before the focused control because KeyPreview is set in the designer; the zoom
		/// menu items also route through here with synthetic arguments.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs args)
		{
			base.OnKeyDown(args);

			if (args.Control)
			{
				// View shortcuts act only while the survey view is visible, because they drive its
				// work view.
				if (SurveyView.Visible)
				{
					switch (args.KeyCode)
					{
						#region ZoomIn
						case Keys.Oemplus:
						case Keys.Add:
							SurveyView.SurveyWorkView.ZoomIn();
							break;
						#endregion

						#region ZoomOut
						case Keys.OemMinus:
						case Keys.Subtract:
							SurveyView.SurveyWorkView.ZoomOut();
							break;
						#endregion

						#region Fit to view
						case Keys.D0:
						case Keys.NumPad0:
							SurveyView.SurveyWorkView.ZoomFit();
							break;
						#endregion

						#region Undo
						case Keys.Z:
							// Ctrl+Z is honoured only in scan mode, where it removes the last scan
							// point. In other work modes it is ignored.
							if (SurveyView.SurveyWorkView.Mode == SurveyWorkView.ViewMode.Scan)
								SurveyView.SurveyWorkView.Undo();
							break;
						#endregion
					} // switch
				} // if


				// Project shortcuts work from either mode: N and O switch to Survey first, while S
				// saves without changing mode.
				switch (args.KeyCode)
				{
					#region Create project
					case Keys.N:
						{
							SurveyBtn.PerformClick();
							if (CurrentMode == Mode.Survey)
							{
								if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectCreationPossibility)
								    && (SurveyView.HasSurvey == false || SurveyView.CloseProject()))
								{
									SurveyView.CreateProject();
								}
							} // if
							// Stops the key from reaching the focused control even when the
							// feature check or the mode switch failed.
							args.SuppressKeyPress = true;
						}
						break;
					#endregion

					#region Open project
					case Keys.O:
						{
							SurveyBtn.PerformClick();
							if (CurrentMode == Mode.Survey)
							{
								SurveyView.OpenProject();
							}
							args.SuppressKeyPress = true;
						}
						break;
					#endregion

					#region Save project / Save Project as
					// Shift picks Save As; both need the project-change feature.
					case Keys.S:
						{
							if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
							{
								if (args.Shift)
								{
									SurveyView.SaveSurveyAs();
								}
								else
								{
									SurveyView.SaveSurvey();
								}
							}
							args.SuppressKeyPress = true;
						}
						break;
					#endregion
				} // switch
			} // if
		}

		/// <summary>
		/// Only a drag of exactly one file with the .netspw extension (any case) shows the copy
		/// cursor; all other drops are refused.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);

			// Reset first so every rejected case ends with no drop allowed.
			e.Effect = DragDropEffects.None;

			var names = e.Data.GetData(DataFormats.FileDrop) as string[];
			if (names != null && names.Length == 1)
			{
				var ext = ".netspw";
				var postfix = Path.GetExtension(names[0]);
				if (ext.Equals(postfix, StringComparison.InvariantCultureIgnoreCase))
				{
					e.Effect = DragDropEffects.Copy;
				} // if
			} // if
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);

			var names = e.Data.GetData(DataFormats.FileDrop) as string[];

			// OnDragDrop relies on OnDragEnter's check that there is exactly one .netspw file.
			SurveyBtn.PerformClick();


			// Switching may be vetoed by DiscoverView, so the mode is checked again before
			// loading.
			if (CurrentMode == Mode.Survey)
			{
				if (SurveyView.HasSurvey == false || SurveyView.CloseProject())
				{
					SurveyView.LoadSurveyFromFile(names[0]);
					ProjectManagement.AddRecentProjectFile(names[0]);
				} // if
			} // if
		}

		#region WLAN scanner

		/// <summary>
		/// Returns true when a scanner exists; on failure the exception is logged as a warning and
		/// both views get null.
		/// </summary>
		public bool InitializeWlanScanner()
		{
			try
			{
				// Cleared first so a failed re-creation leaves null rather than the previous
				// scanner.
				m_WlanScanner = null;

				m_WlanScanner = new WlanScanner();
				ActiveScanNetworkListProvider.Scanner = m_WlanScanner;
				ActiveScanNetworkListProvider.UpdateLists();
			}
			catch (Exception ex)
			{
				Program.Debugger.Log(ImportanceType.Warning, ex);
			} // catch

			// Runs after the try block, so the views always get the current value, even when it is
			// null.
			DiscoverView.WlanScanner = m_WlanScanner;
			SurveyView.WlanScanner = m_WlanScanner;

			return (m_WlanScanner != null);
		}

		#endregion

		#region KeyBoard & DD

		/// <summary>
		/// A path that does not exist is ignored with no message; a loaded file is also added to
		/// the recent list.
		/// </summary>
		public void OpenFile(string name)
		{
			if (File.Exists(name))
			{
				SurveyBtn.PerformClick();

				if (CurrentMode == Mode.Survey)
				{
					if (SurveyView.HasSurvey == false || SurveyView.CloseProject())
					{
						SurveyView.LoadSurveyFromFile(name);
						ProjectManagement.AddRecentProjectFile(name);
					} // if
				} // if
			} // if
		}

		#endregion

		#region Discover

		/// <summary>
		/// Exports the discovery table to a chosen folder; the presenter links the selector form to
		/// the exporter, and the folder dialog opens only if the selector was accepted.
		/// </summary>
		private void ExportDiscoverTable()
		{
			var selectorForm = new Discover.ExportSelectorForm();
			var exporter = new Exporter(DiscoverView);
			var exporterPresenter = new ExportSelectorPresenter(selectorForm, exporter);

			// Short-circuit order: Cancel on the selector means the folder dialog never appears.
			if (selectorForm.ShowDialog() == DialogResult.OK &&
			    DiscoverExportFolderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				try {
					exporter.ExportTo(DiscoverExportFolderBrowserDialog.SelectedPath);
					MsgBox.Show(this, MsgBox.IconType.Information, "Success",
					                "Successfully exported.",
					                MsgBox.Buttons.Ok);
				}
				catch (Exception ex) {
					MsgBox.Show(this, MsgBox.IconType.Error, "Fail", "An error has occured while exporting.",
					            MsgBox.Buttons.Ok);
					Program.Debugger.Log(ImportanceType.Warning, ex, "Discover export error.");
				}
			}
		}

		#endregion

		#region Top menu

		/// <summary>
		/// Rebuilds the Open recent submenu from Settings.Default.RecentFiles each time the survey
		/// menu opens; with no list, or one that cannot be read, the submenu is disabled and left
		/// unchanged.
		/// </summary>
		private void AdjustOpenRecentMenuItem()
		{
			var menu = Srv_OpenRecent_MenuItem;

			StringCollection files;
			try
			{
				files = Settings.Default.RecentFiles;
			}
			catch (Exception)
			{
				files = null;
			} // catch

			if (files == null || files.Count == 0)
			{
				menu.Enabled = false;
				return;
			}


			menu.Enabled = true;

			// Removes the leading MenuItem entries one by one and stops at the first entry of any
			// other type, so the fixed entries added by the designer stay; each removed item also
			// drops its Click handler.
			var len = menu.DropDownItems.Count;
			for (var x = len - 1; x >= 0; x--)
			{
				if (menu.DropDownItems[0] is MenuItem)
				{
					menu.DropDownItems[0].Click -= Srv_RecentFile_MenuItem_Click;
					menu.DropDownItems.RemoveAt(0);
				}
				else
					break;
			} // for


			// Entries are built from the last to the first and each is inserted at the top, so the
			// menu order matches the stored order and numbering starts at 1.
			const int charLimit = 50;
			for (var x = files.Count - 1; x >= 0; x--)
			{
				var filename = files[x];

				#region shorten name
				// Long paths keep their root and tail. Example: a 70-character path with root
				// "C:\" (3 characters) keeps its last 50 − 3 − 1 = 46 characters, cut forward to
				// the next directory separator, so root + "…" + tail is at most 50 characters.
				if (charLimit < filename.Length)
				{
					var root = Path.GetPathRoot(filename);
					var rest = filename.Substring(filename.Length - (charLimit - root.Length - 1));

					// Starting the tail at a separator avoids showing part of a folder name.
					var index = rest.IndexOf(Path.DirectorySeparatorChar);
					if (index != -1)
					{
						rest = rest.Substring(index);
					}

					filename = root + "…" + rest;
				} // if
				#endregion


				var item = new MenuItem();
				item.Text = string.Format("{0}. {1}", x + 1, filename);
				// The full path is kept in Tag, because the text may have been shortened.
				item.Tag = files[x];
				item.Padding = new Padding(10, 2, 0, 2);

				item.Click += Srv_RecentFile_MenuItem_Click;

				menu.DropDownItems.Insert(0, item);
			} // for
		}

		/// <summary>
		/// Leaving Survey asks SurveyView to deactivate; a false result cancels the toggle, so the
		/// mode stays.
		/// </summary>
		private void DiscoverBtn_ToggledChanging(object sender, CancelEventArgs e)
		{
			if (SurveyView.Activate(false) == false)
			{
				e.Cancel = true;
			} // if
		}

		/// <summary>
		/// Runs only for the button that became toggled; it shows Discover, saves the mode, updates
		/// the caption and enables Export for the discovery table.
		/// </summary>
		private void DiscoverBtn_ToggledChanged(object sender, EventArgs e)
		{
			var btn = sender as RadioButton;
			if (btn.Toggled)
			{
				SurveyView.Visible = false;

				DiscoverView.Visible = true;
				DiscoverView.Activate(true);

				CurrentMode = Mode.Discover;

				AdjustCaption();


				ExportBtn.Visible = true;
				ExportBtn.Enabled = true;


				ActiveScanBtn.Visible = false;
			}
		}

		/// <summary>
		/// Entering Survey needs DiscoverView to stop first; a false result cancels the switch.
		/// </summary>
		private void SurveyBtn_ToggledChanging(object sender, CancelEventArgs e)
		{
			if (DiscoverView.Activate(false) == false)
			{
				e.Cancel = true;
			} // if
		}

		private void SurveyBtn_ToggledChanged(object sender, EventArgs e)
		{
			var btn = sender as RadioButton;
			if (btn.Toggled)
			{
				DiscoverView.Visible = false;

				SurveyView.Visible = true;
				SurveyView.Activate(true);

				CurrentMode = Mode.Survey;

				AdjustCaption();


				// Active Scan and Export swap with the work mode: Export shows only in
				// Visualization, and its enabled state follows SurveyView.CanExport.
				ActiveScanBtn.Visible = (SurveyView.WorkMode != SurveyWorkView.ViewMode.Visualization);
				ExportBtn.Visible = (SurveyView.WorkMode == SurveyWorkView.ViewMode.Visualization);
				ExportBtn.Enabled = SurveyView.CanExport;
			}
		}

		/// <summary>
		/// Recomputes which items are enabled and checked each time the menu opens, because none of
		/// these states are kept up to date while it is closed.
		/// </summary>
		private void SurveyMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			var isSurveyMode = (CurrentMode == Mode.Survey);
			var hasSurvey = SurveyView.HasSurvey;


			// Save, project and zone commands need both Survey mode and an open survey.
			Srv_Save_MenuItem.Enabled = isSurveyMode & hasSurvey;
			Srv_SaveAs_MenuItem.Enabled = isSurveyMode & hasSurvey;
			Srv_Project_MenuItem.Enabled = isSurveyMode & hasSurvey;
			Srv_Zone_MenuItem.Enabled = isSurveyMode & hasSurvey;

			Srv_View_MenuItem.Enabled = isSurveyMode;
			Srv_Autosave_MenuItem.Enabled = isSurveyMode;

			Srv_ZoomIn_MenuItem.Enabled = hasSurvey;
			Srv_ZoomOut_MenuItem.Enabled = hasSurvey;
			Srv_FitToView_MenuItem.Enabled = hasSurvey;
			Srv_ZoomToMeasurementArea_MenuItem.Enabled = hasSurvey;

			// Removing a zone needs at least two zones in the project, the same rule
			// Srv_RemoveZone_MenuItem_Click checks.
			var hasMoreThanTwoZones = (hasSurvey) && (2 <= SurveyView.ProjectManagement.CurrentProject.Count);
			Srv_RemoveZone_MenuItem.Enabled = hasMoreThanTwoZones;


			// Each unit item's Tag is a numeric string (Meters "0", Feet "1"), compared with the
			// stored ViewUnits index; the cast means every entry must be a MenuItem.
			foreach (MenuItem item in Srv_ViewUnits_MenuItem.DropDown.Items)
			{
				var index = int.Parse((string)item.Tag);
				item.Checked = index == Settings.Default.ViewUnits;
			} // foreach

			// Tags hold minutes ("0", "1", "5", "30"); "0" becomes TimeSpan.Zero, which matches
			// the Off item when autosave is disabled.
			foreach (MenuItem item in Srv_Autosave_MenuItem.DropDown.Items)
			{
				var interval = TimeSpan.FromMinutes(int.Parse((string)item.Tag));
				item.Checked = (interval == Settings.Default.SurveyAutosaveTimeSpan);
			} // foreach


			// The recent list is rebuilt last, so it reflects any change to the settings since the
			// previous opening.
			AdjustOpenRecentMenuItem();
		}

		/// <summary>
		/// Creation needs the feature check and a closed or successfully closed current survey; the
		/// feature check runs first.
		/// </summary>
		private void Srv_New_MenuItem_Click(object sender, EventArgs e)
		{
			SurveyBtn.PerformClick();
			if (CurrentMode == Mode.Survey)
			{
				if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectCreationPossibility)
				    && (SurveyView.HasSurvey == false || SurveyView.CloseProject()))
				{
					SurveyView.CreateProject();
				}
			} // if
		}

		private void Srv_Open_MenuItem_Click(object sender, EventArgs e)
		{
			SurveyBtn.PerformClick();
			if (CurrentMode == Mode.Survey)
			{
				SurveyView.OpenProject();
			}
		}

		/// <summary>
		/// Loads the path stored in the clicked item's Tag, not its possibly shortened text.
		/// </summary>
		private void Srv_RecentFile_MenuItem_Click(object sender, EventArgs e)
		{
			var item = (MenuItem)sender;
			var name = (string)item.Tag;


			SurveyBtn.PerformClick();

			if (CurrentMode == Mode.Survey)
			{
				if ((SurveyView.HasSurvey == false || SurveyView.CloseProject()))
				{
					SurveyView.LoadSurveyFromFile(name);
				} // if
			} // if
		}

		/// <summary>
		/// Clears the stored list and saves it at once, then lets SurveyView refresh its own
		/// recent-project buttons.
		/// </summary>
		private void Srv_ClearRecent_MenuItem_Click(object sender, EventArgs e)
		{
			Settings.Default.RecentFiles.Clear();
			Settings.Default.Save();
			SurveyView.AdjustOpenRecentProjectButtons();
		}

		/// <summary>
		/// Sample projects load from built-in data rather than from a file, after the current
		/// survey is closed.
		/// </summary>
		private void Srv_FirstSample_MenuItem_Click(object sender, EventArgs e)
		{
			SurveyBtn.PerformClick();
			if (CurrentMode == Mode.Survey)
			{
				if (SurveyView.HasSurvey == false || SurveyView.CloseProject())
				{
					SurveyView.LoadSurveyFromData(Survey.SampleProject.HomeOfficeAndFamilySpace);
				} // if
			} // if
		}

		private void Srv_SecondSample_MenuItem_Click(object sender, EventArgs e)
		{
			SurveyBtn.PerformClick();
			if (CurrentMode == Mode.Survey)
			{
				if (SurveyView.HasSurvey == false || SurveyView.CloseProject())
				{
					SurveyView.LoadSurveyFromData(Survey.SampleProject.SingleFamilyHouse);
				} // if
			} // if
		}

		private void Srv_Save_MenuItem_Click(object sender, EventArgs e)
		{
			SurveyBtn.PerformClick();
			if (CurrentMode == Mode.Survey)
			{
				if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
				{
					SurveyView.SaveSurvey();
				}
			} // if
		}

		private void Srv_SaveAs_MenuItem_Click(object sender, EventArgs e)
		{
			SurveyBtn.PerformClick();
			if (CurrentMode == Mode.Survey)
			{
				if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
				{
					SurveyView.SaveSurveyAs();
				}
			} // if
		}

		/// <summary>
		/// The feature check comes before the mode switch, so a refused feature leaves the mode
		/// unchanged.
		/// </summary>
		private void Srv_RenameProject_MenuItem_Click(object sender, EventArgs args)
		{
			if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
			{
				SurveyBtn.PerformClick();
				if (CurrentMode == Mode.Survey)
				{
					if (SurveyView.ProjectManagement.CurrentProject != null)
					{
						var form = new InlineStringForm(Lang.SRV_TB_CAPT_RENAME_PROJECT, Lang.SRV_TB_PROJECT_NAME);
						form.Value = SurveyView.ProjectManagement.CurrentProject.Name;
						// An empty project name is not accepted by the dialog.
						form.CanBeEmpty = false;
	
						if (form.ShowDialog(this) == DialogResult.OK)
						{
							SurveyView.ProjectManagement.CurrentProject.Name = form.Value;
						} // if
					} // if
				} // if
			} // if
		}

		private void Srv_ChangeProjectDescription_MenuItem_Click(object sender, EventArgs args)
		{
			if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
			{
				SurveyBtn.PerformClick();
				if (CurrentMode == Mode.Survey)
				{
					if (SurveyView.ProjectManagement.CurrentProject != null)
					{
						var form = new MultilineStringForm(Lang.SRV_TB_CAPT_DESCRIBE_PROJECT, Lang.SRV_TB_PROJECT_DESCRIPTION);
						form.Value = SurveyView.ProjectManagement.CurrentProject.Description;
						form.CanBeEmpty = true;
	
						if (form.ShowDialog(this) == DialogResult.OK)
						{
							SurveyView.ProjectManagement.CurrentProject.Description = form.Value;
						} // if
					} // if
				} // if
			} // if
		}

		/// <summary>
		/// The zone feature is checked against the count the project would have after adding, for
		/// example 4 when 3 zones exist.
		/// </summary>
		private void Srv_AddZone_MenuItem_Click(object sender, EventArgs e)
		{
			if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility)
			    && Program.Base.Activator.UsingFeature(AppFeature.SurveyZoneCreationPossibility
			                                           , SurveyView.ProjectManagement.CurrentProject.Count + 1))
			{
				SurveyBtn.PerformClick();
				if (CurrentMode == Mode.Survey)
				{
					SurveyView.CreateZone();
				}
			} // if
		}

		/// <summary>
		/// Renames the current zone. When the typed name clashes, the project offers a revised
		/// name; answering No reopens the same dialog, while Cancel or an unchanged name leaves the
		/// zone as it was.
		/// </summary>
		private void Srv_RenameZone_MenuItem_Click(object sender, EventArgs args)
		{
			if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
			{
				SurveyBtn.PerformClick();
				if (CurrentMode == Mode.Survey)
				{
					if (SurveyView.ProjectManagement.CurrentZone != null)
					{
						var form = new InlineStringForm(Lang.SRV_TB_CAPT_RENAME_ZONE, Lang.SRV_TB_ZONE_NAME);
						form.Value = SurveyView.ProjectManagement.CurrentZone.Name;
						form.CanBeEmpty = false;
	
						bool retry;
						string newName;
						// The loop repeats only after a refused revised name; continue jumps to
						// the while test, which sees retry as true.
						do
						{
							retry = false;
							newName = null;
	
							if (form.ShowDialog(this) == DialogResult.OK)
							{
								// Typing the zone's current name leaves newName null, so nothing
								// is assigned.
								if (SurveyView.ProjectManagement.CurrentZone.Name.Equals(form.Value) == false)
								{
									newName = SurveyView.ProjectManagement.CurrentProject.GetRevisedName(form.Value);

									// GetRevisedName returns a different string only when the
									// typed name cannot be used as it is.
									if (form.Value.Equals(newName) == false)
									{
										var text = string.Format(Lang.SRV_MB_ZONE_NAME_EXISTS, form.Value, newName);
										var result = MsgBox.Show(this, MsgBox.IconType.Question, Lang.SRV_MB_CAPT_ZONE_NAME_EXISTS, text, MsgBox.Buttons.YesNo);
										if (result == DialogResult.No)
										{
											retry = true;
											continue;
										} // if
									} // if
								} // if
							} // if
						} while (retry);

						// Null here means Cancel, no change, or a loop that ended without a name.
						if (newName != null)
						{
							SurveyView.ProjectManagement.CurrentZone.Name = newName;
						} // if
					} // if
				} // if
			} // if
		}

		private void Srv_ChangeZoneDescription_MenuItem_Click(object sender, EventArgs args)
		{
			if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
			{
				SurveyBtn.PerformClick();
				if (CurrentMode == Mode.Survey)
				{
					if (SurveyView.ProjectManagement.CurrentZone != null)
					{
						var form = new MultilineStringForm(Lang.SRV_TB_CAPT_DESCRIBE_ZONE
						                                   , string.Format(Lang.SRV_TB_ZONE_DESCRIPTION
						                                                   , 120));
						form.Value = SurveyView.ProjectManagement.CurrentZone.Description;
						form.CanBeEmpty = true;
						// The 120-character limit is enforced by the dialog and also shown in its
						// prompt text.
						form.MaxLength = 120;
	
						if (form.ShowDialog(this) == DialogResult.OK)
						{
							// The description is written only when it changed, so an OK with the
							// same text changes nothing.
							if (SurveyView.ProjectManagement.CurrentZone.Description.Equals(form.Value) == false)
							{
								SurveyView.ProjectManagement.CurrentZone.Description = form.Value;
							} // if
						} // if
					} // if
				} // if
			} // if
		}

		/// <summary>
		/// Removal needs at least two zones, so a project always keeps one; after removal the first
		/// zone becomes current.
		/// </summary>
		private void Srv_RemoveZone_MenuItem_Click(object sender, EventArgs e)
		{
			if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
			{
				SurveyBtn.PerformClick();
				if (CurrentMode == Mode.Survey)
				{
					if (SurveyView.ProjectManagement.CurrentZone != null
					    && 2 <= SurveyView.ProjectManagement.CurrentProject.Count)
					{
						var result = MsgBox.Show(this, MsgBox.IconType.Question
						                         , Lang.SRV_MB_CAPT_REMOVE_ZONE
						                         , Lang.SRV_MB_REMOVE_ZONE
						                         , MsgBox.Buttons.YesNo);
						if (result == DialogResult.Yes)
						{
							SurveyView.ProjectManagement.CurrentProject.Remove(SurveyView.ProjectManagement.CurrentZone);
							// Selecting index 0 replaces the removed zone as the current one.
							SurveyView.ProjectManagement.CurrentZone = SurveyView.ProjectManagement.CurrentProject[0];
						} // if
					} // if
				} // if
			} // if
		}

		/// <summary>
		/// The zoom menu items build a Ctrl key event and pass it to OnKeyDown, so menu and
		/// keyboard share one code path.
		/// </summary>
		private void Srv_ZoomIn_MenuItem_Click(object sender, EventArgs e)
		{
			var evnt = new KeyEventArgs(Keys.Oemplus | Keys.Control);
			OnKeyDown(evnt);
		}

		private void Srv_ZoomOut_MenuItem_Click(object sender, EventArgs e)
		{
			var evnt = new KeyEventArgs(Keys.OemMinus | Keys.Control);
			OnKeyDown(evnt);
		}

		private void Srv_FitToView_MenuItem_Click(object sender, EventArgs e)
		{
			var evnt = new KeyEventArgs(Keys.NumPad0 | Keys.Control);
			OnKeyDown(evnt);
		}

		private void Srv_ZoomToMeasurementArea_MenuItem_Click(object sender, EventArgs e)
		{
			var evnt = new KeyEventArgs(Keys.NumPad1 | Keys.Control);
			OnKeyDown(evnt);
		}

		/// <summary>
		/// Works like a radio group: only the clicked item is checked, and its Tag index is stored
		/// as ViewUnits.
		/// </summary>
		private void ViewUnitsMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			var menu = (ContextMenuStrip)sender;

			foreach (MenuItem item in menu.Items)
			{
				item.Checked = (item == e.ClickedItem);
			} // foreach

			var index = int.Parse((string)e.ClickedItem.Tag);
			Settings.Default.ViewUnits = index;
		}

		/// <summary>
		/// Without the autosave feature the click changes neither the checks nor the interval.
		/// </summary>
		private void AutosaveMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectAutoSavePossibility))
			{
				var menu = (ContextMenuStrip)sender;

				foreach (MenuItem item in menu.Items)
				{
					item.Checked = (item == e.ClickedItem);
				} // foreach

				// The Tag's minutes become the expiration interval; "0" gives TimeSpan.Zero.
				var index = int.Parse((string) e.ClickedItem.Tag);
				SurveyView.ProjectManagement.AutoSave.ExpirationInterval = TimeSpan.FromMinutes(index);
			} // if
		}

		#endregion

		/// <summary>
		/// The same button exports the discovery table in Discover and the current project in
		/// Survey, each with its own feature check.
		/// </summary>
		private void ExportBtn_Click(object sender, EventArgs e)
		{
			switch (CurrentMode)
			{
				case Mode.Discover:
					if (Program.Base.Activator.UsingFeature(AppFeature.DiscoverExportPossibility))
					{
						ExportDiscoverTable();
					} // if
					break;


				case Mode.Survey:
					if (SurveyView.ProjectManagement.CurrentProject != null)
					{
						// Sample projects can be exported without the survey export feature.
						if(SurveyView.ProjectManagement.CurrentProject.IsSampleProject || Program.Base.Activator.UsingFeature(AppFeature.SurveyExportPossibility))
						{
							Program.Base.ShowSurveyExportForm(SurveyView.ProjectManagement);
						} // if
					} // if
					break;
			} // switch
		}

		/// <summary>
		/// Opens preferences modally, then pushes the possibly changed settings to both views and
		/// the autosave timer.
		/// </summary>
		private void Msc_PreferencesMenuItem_Click(object sender, EventArgs e)
		{
			var form = new PreferencesForm();
			// Reopens on the tab used last; the tab is read back after the dialog closes.
			form.CurrentTab = m_LastPreferencesTab;
			form.ShowDialog(this);
			m_LastPreferencesTab = form.CurrentTab;

			DiscoverView.PerformSettingsChanged();
			SurveyView.PerformSettingsChanged();

			// Re-read because the interval may have been changed in the dialog.
			SurveyView.ProjectManagement.AutoSave.ExpirationInterval = Settings.Default.SurveyAutosaveTimeSpan;
		}

		private void Msc_ActivateMenuItem_Click(object sender, EventArgs args)
		{
			Program.Base.ShowActivationForm();
		}

		private void Msc_CheckForUpdatesMenuItem_Click(object sender, EventArgs e)
		{
			ApplicationUpdater.CheckForUpdates(false, TimeSpan.Zero);
		}

		/// <summary>
		/// The feedback view is a single instance: a visible one is restored from minimized instead
		/// of being opened a second time.
		/// </summary>
		private void Msc_FeedbackMenuItem_Click(object sender, EventArgs e)
		{
			if (View.Instance.Visible == false)
			{
				View.Instance.ShowDialog(View.Mode.Feedback, this);
			}
			else
			{
				if (View.Instance.WindowState == FormWindowState.Minimized)
				{
					View.Instance.WindowState = FormWindowState.Normal;
				}
			} // if
		}

		private void Msc_UserGuideMenuItem_Click(object sender, EventArgs e)
		{
			Browser.Browse(Localization.UriList.UT_USER_GUIDE);
		}

		private void Msc_AboutMenuItem_Click(object sender, EventArgs args)
		{
			Program.Base.ShowAboutForm();
		}

		#region System event handlers

		/// <summary>
		/// Only Discover mode reacts: scanning stops on suspend and restarts on resume.
		/// </summary>
		private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
		{
			if (CurrentMode == Mode.Discover)
			{
				switch (e.Mode)
				{
					case PowerModes.Suspend:
						DiscoverView.Activate(false);
						break;

					case PowerModes.Resume:
						DiscoverView.Activate(true);
						break;
				} // switch
			} // if
		}

		/// <summary>
		/// In Discover mode, scanning stops on lock or logoff and restarts on unlock or logon.
		/// </summary>
		private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
		{
			if (CurrentMode == Mode.Discover)
			{
				switch (e.Reason)
				{
					case SessionSwitchReason.SessionLock:
						DiscoverView.Activate(false);
						break;

					case SessionSwitchReason.SessionUnlock:
						DiscoverView.Activate(true);
						break;

					case SessionSwitchReason.SessionLogoff:
						DiscoverView.Activate(false);
						break;

					case SessionSwitchReason.SessionLogon:
						DiscoverView.Activate(true);
						break;
				} // switch
			} // if
		}

		#endregion

		/// <summary>
		/// Active Scan is usable only while a survey is open and its work view is not busy.
		/// </summary>
		private void AdjustActiveScanBtn()
		{
			ActiveScanBtn.Enabled = (SurveyView.HasSurvey && !SurveyView.IsWorkViewBusy);
		}

		/// <summary>
		/// Can arrive off the UI thread; it is re-raised through ActiveScanBtn.Invoke before any
		/// button state changes.
		/// </summary>
		private void SurveyView_HasSurveyChanged(object sender, EventArgs e)
		{
			if (ActiveScanBtn.InvokeRequired)
			{
				ActiveScanBtn.Invoke(new EventHandler(SurveyView_HasSurveyChanged), sender, e);
				return;
			} // if

			AdjustActiveScanBtn();

			// Suppression stops ActiveScanBtn_ToggledChanging from treating this code-driven
			// change as a user action.
			m_IsActiveScanFormSuppressed = true;
			// Toggled is on when the current snapshot has at least one active-scan profile, and
			// off when there is no snapshot.
			ActiveScanBtn.Toggled = (SurveyView.ProjectManagement.CurrentSnapshot != null
				&& SurveyView.ProjectManagement.CurrentSnapshot.ActiveScanProfiles.Count != 0);
			m_IsActiveScanFormSuppressed = false;
		}

		/// <summary>
		/// Can arrive off the UI thread, so it is re-raised through ExportBtn.Invoke first.
		/// </summary>
		private void SurveyView_CanExportChanged(object sender, EventArgs e)
		{
			if (ExportBtn.InvokeRequired)
			{
				ExportBtn.Invoke(new EventHandler(SurveyView_CanExportChanged), sender, e);
				return;
			} // if

			// In Discover mode the button belongs to Discover export.
			if (CurrentMode == Mode.Survey)
				ExportBtn.Enabled = SurveyView.CanExport;
		}

		/// <summary>
		/// Re-raised on the UI thread, then re-evaluates Active Scan's enabled state.
		/// </summary>
		private void SurveyView_IsWorkViewBusyChanged(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new EventHandler(SurveyView_IsWorkViewBusyChanged), sender, e);
				return;
			} // if

			AdjustActiveScanBtn();
		}

		/// <summary>
		/// Sends mouse-wheel messages to the window under the cursor instead of the focused one;
		/// returning true consumes the original, false lets it continue.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			// user32 exists on Windows only.
			if (m.Msg == 0x020a && Environment.OSVersion.Platform == PlatformID.Win32NT) // WM_MOUSEWHEEL, find the control at screen position m.LParam
			{
				// The low 16 bits of LParam hold x and the high bits hold y, in screen
				// coordinates; for example 0x00C80064 gives x = 100 and y = 200.
				var pos = new Point(m.LParam.ToInt32() & 0xffff, m.LParam.ToInt32() >> 16);
				var wnd = WindowFromPoint(pos);
				// Forwards only to a different window that belongs to one of this application's
				// controls, so other programs' windows and the original target are left out.
				if (wnd != IntPtr.Zero && wnd != m.HWnd && Control.FromHandle(wnd) != null)
				{
					// SendMessage calls the target window's procedure directly instead of posting
					// to the queue, so the forwarded copy does not pass through this filter again.
					SendMessage(wnd, m.Msg, m.WParam, m.LParam);
					return true;
				}
			} // if

			return false;
		}

		/// <summary>
		/// Toggled still holds the state before the change. Turning off clears the snapshot's
		/// profiles; turning on needs the feature and an accepted network dialog, whose checked
		/// SSIDs become the profiles. A refused feature or Cancel vetoes the toggle.
		/// </summary>
		private void ActiveScanBtn_ToggledChanging(object sender, CancelEventArgs args)
		{
			if (m_IsActiveScanFormSuppressed == false)
			{
				if (ActiveScanBtn.Toggled)
				{
					SurveyView.ProjectManagement.CurrentSnapshot.ActiveScanProfiles = new List<string>();
				}
				else
				{
					if (Program.Base.Activator.UsingFeature(AppFeature.SurveyActiveScanPossibility))
					{
						var form = new ActiveScanForm(ActiveScanNetworkListProvider);
	
						// Cancel returns at once, so the profiles are left as they were.
						if (form.ShowDialog(this) == DialogResult.Cancel)
						{
							args.Cancel = true;
							return;
						} // if
	
						SurveyView.ProjectManagement.CurrentSnapshot.ActiveScanProfiles = form.CheckedNetworkSsids;
					}
					else
					{
						args.Cancel = true;
					} // if
				} // if
			} // if
		}

		/// <summary>
		/// Discovery scanning pauses while the updater is busy and restarts when it is done.
		/// </summary>
		private void ApplicationUpdater_IsBusyChanged(object sender, EventArgs e)
		{
			if(ApplicationUpdater.IsBusy)
			{
				DiscoverView.StopScan();
			}
			else
			{
				DiscoverView.StartScan();
			}
		}

		#region Work mode

		private void SurveyView_WorkModeChanged(object sender, EventArgs e)
		{
			// A project loaded in the background (autosave restore) must not change Discover's
			// toolbar; SurveyBtn_ToggledChanged applies the rule on entering Survey.
			if (CurrentMode != Mode.Survey)
				return;

			// Other work modes leave both buttons as they are.
			switch (SurveyView.WorkMode)
			{
				case SurveyWorkView.ViewMode.Visualization:
					ActiveScanBtn.Hide();
					ExportBtn.Show();
					break;

				case SurveyWorkView.ViewMode.Scan:
				case SurveyWorkView.ViewMode.Calibration:
					ActiveScanBtn.Show();
					ExportBtn.Hide();
					break;
			} // switch
		}

		#endregion
		
		#region Project caption

		/// <summary>
		/// Handlers are removed from the outgoing project, so only the current project can change
		/// the caption.
		/// </summary>
		private void ProjectManagement_CurrentProjectChanging(object sender, EventArgs args)
		{
			if (SurveyView.ProjectManagement.CurrentProject != null)
			{
				SurveyView.ProjectManagement.CurrentProject.NameChanged
						-= CurrentProject_NameChanged;
				SurveyView.ProjectManagement.CurrentProject.FilePathChanged
						-= CurrentProject_FilePathChanged;
			} // if
		}

		/// <summary>
		/// Attaches to the new project and refreshes the caption right away; with no project it
		/// shows the generic survey title.
		/// </summary>
		private void ProjectManagement_CurrentProjectChanged(object sender, EventArgs args)
		{
			if (SurveyView.ProjectManagement.CurrentProject != null)
			{
				SurveyView.ProjectManagement.CurrentProject.NameChanged
						+= CurrentProject_NameChanged;
				SurveyView.ProjectManagement.CurrentProject.FilePathChanged
						+= CurrentProject_FilePathChanged;
			} // if

			AdjustCaption();
		}

		private void CurrentProject_NameChanged(object sender, EventArgs args)
		{
			AdjustCaption();
		}

		private void CurrentProject_FilePathChanged(object sender, EventArgs args)
		{
			AdjustCaption();
		}

		#endregion
	}
}
