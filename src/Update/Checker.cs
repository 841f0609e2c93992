/*
 * Runs ClickOnce update checks on request or every three hours, and leads the user through the
 * outcome. CheckForUpdates claims a single running slot under a lock, queries the deployment on a
 * worker task, then reads the fields the worker filled in to pick a failure, prompt,
 * already-downloaded or no-update dialog. Downloading goes through TryDownloadUpdates, which holds
 * IsBusy true, and a ready update ends in RestartApplication.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Deployment.Application;
using System.Diagnostics;
using System.Threading.Tasks;
using NetSpot.Core.Diagnostics;

namespace NetSpot.Update
{
	public class Checker : Component
	{
		/// <summary>
		/// Occurs every time value of IsBusy changes.
		/// </summary>
		[Category("PropertyChanged")]
		public event EventHandler IsBusyChanged;

		private readonly object m_SyncRoot;
		/// <summary>
		/// True while a check loop runs; calls arriving meanwhile find it set under m_SyncRoot and
		/// return without checking.
		/// </summary>
		private volatile bool m_IsEnabled;
		private volatile bool m_IsSilent;
		/// <summary>
		/// Filled by CheckForUpdatesFunc on a worker thread and read after the await; null means
		/// the query failed and m_Error holds the cause.
		/// </summary>
		private UpdateCheckInfo m_Info;
        private Exception m_Error;
		/// <summary>
		/// A Windows Forms timer, so each tick runs on the UI thread and starts a silent check.
		/// </summary>
		private Timer m_AutoCheck;

		[Category("Behavior")]
		[DefaultValue(null)]
		public Form ParentForm
		{
			get { return m_ParentForm; }
			set { m_ParentForm = value; }
		}
		private Form m_ParentForm;


		[Browsable(false)]
		public bool IsBusy
		{
			get { return m_IsBusy; }
			private set
			{
				if (m_IsBusy != value)
				{
					m_IsBusy = value;
					OnIsBusyChanged(EventArgs.Empty);
				}
			}
		}

		private bool m_IsBusy;

		public Checker()
		{
			m_SyncRoot = new object();
			m_IsEnabled = false;
			m_IsSilent = false;
			m_Info = null;
            m_Error = null;

			m_AutoCheck = new Timer();
			// Three hours is 10,800,000 milliseconds.
			m_AutoCheck.Interval = (int)TimeSpan.FromHours(3.0).TotalMilliseconds;
			m_AutoCheck.Enabled = true;
			m_AutoCheck.Tick += AutoCheck_Tick;

			m_ParentForm = null;
			m_IsBusy = false;
		}
        
		public Checker(IContainer c)
            : this()
        {
            c.Add(this);
        }
        

		/// <summary>
		/// The method is async void, so callers cannot await it; code after each await resumes on
		/// the caller's synchronization context, which is the UI thread when it is called from a
		/// form or the timer.
		/// </summary>
		public async void CheckForUpdates(bool silent, TimeSpan delay)
		{
			// A silent request counts only when no loop is running yet.
			m_IsSilent = (silent && !m_IsEnabled);

			var start = false;
			lock (m_SyncRoot)
			{
				if (!m_IsEnabled)
				{
					m_IsEnabled = true;
					start = true;
				}
			}

			if (start)
			{
				// Only Retry in the failure dialog sets start again, so every other outcome ends
				// the loop after one pass.
				while (start)
				{
					start = false;

					if (delay != TimeSpan.Zero)
					{
						// The first pass waits the caller's delay, and a retry waits one second.
						await Task.Delay(delay);
					}

					await Task.Factory.StartNew(CheckForUpdatesFunc);

                    if (m_Info == null)
                    {
                        if (!m_IsSilent)
                        {
                            var result = MsgBox.Show(m_ParentForm, MsgBox.IconType.Warning, Localization.Lang.DPL_MB_CAPT_ERROR, string.Format(Localization.Lang.DPL_MB_CHECKING_UPDATES_FAILED, Localization.Lang.GLOB_PRODUCT_NAME), MsgBox.Buttons.RetryCancel, true, m_Error.GetType().Name, m_Error.Message);
                            if (result == DialogResult.Retry)
                            {
                                start = true;
                                delay = TimeSpan.FromSeconds(1.0);
                            }
                        }
                    }
                    else if (m_Info.UpdateAvailable)
                    {
                        // UpdatedVersion is the version already downloaded; a match means only a
                        // restart is needed.
                        if (m_Info.AvailableVersion != ApplicationDeployment.CurrentDeployment.UpdatedVersion)
                        {
                            // Silent checks skip the version the user chose to ignore, while
                            // explicit checks always prompt.
                            if (!m_IsSilent || (Properties.Settings.Default.OverlookedVersion != m_Info.AvailableVersion.ToString()))
                            {
                                var result = PromptForm.Show(m_ParentForm, ApplicationDeployment.CurrentDeployment.CurrentVersion, m_Info.AvailableVersion);
                                if (result == DialogResult.OK)
                                {
                                    TryDownloadUpdates();
                                }
                                else if (result == DialogResult.Ignore)
                                {
                                    // Ignore stores this version so later silent checks stay quiet
                                    // until a different version is offered.
                                    Properties.Settings.Default.OverlookedVersion = m_Info.AvailableVersion.ToString();
                                    Properties.Settings.Default.Save();
                                }
                            }
                        }
                        else
                        {
                            if (!m_IsSilent)
                            {
                                var result = MsgBox.Show(m_ParentForm, MsgBox.IconType.Question, Localization.Lang.DPL_MB_CAPT_ALREADY_DOWNLOADED, string.Format(Localization.Lang.DPL_MB_ALREADY_DOWNLOADED, Localization.Lang.GLOB_PRODUCT_NAME), MsgBox.Buttons.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    RestartApplication();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!m_IsSilent) MsgBox.Show(m_ParentForm, MsgBox.IconType.Information, Localization.Lang.DPL_MB_CAPT_NO_UPDATES, string.Format(Localization.Lang.DPL_MB_NO_UPDATES, Localization.Lang.GLOB_PRODUCT_NAME, ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString(4)), MsgBox.Buttons.Ok);
                    }
                }

				lock (m_SyncRoot)
				{
					m_IsEnabled = false;
				}
			}
		}

		private void CheckForUpdatesFunc()
        {
			try
			{
				m_Info = ApplicationDeployment.CurrentDeployment.CheckForDetailedUpdate(false);
			}
			catch (Exception ex)
			{
			    Program.Debugger.Log(ImportanceType.Warning, ex, $"Can't get updates at {DateTime.UtcNow}");
                // A null m_Info sends the caller to the failure branch, which shows this
                // exception's type and message.
                m_Error = ex;
                m_Info = null;
			}
		}

        private void TryDownloadUpdates()
        {
            IsBusy = true;

            var repeat = true;
            while (repeat)
            {
                repeat = false;
                // Each attempt gets a fresh form: Retry repeats, OK restarts into the update, and
                // any other result ends the loop.
                var form = new DownloadForm();
                var result = form.ShowDialog(m_ParentForm);
                if (result == DialogResult.OK)
                {
                    RestartApplication();
                }
                else if (result == DialogResult.Retry)
                {
                    repeat = true;
                }
            }

            IsBusy = false;
        }

        private void RestartApplication()
        {
            Program.Debugger.CloseRepository(true);
            Application.Restart();
        }

		private void OnIsBusyChanged(EventArgs args)
		{
		    var handler = IsBusyChanged;
		    handler?.Invoke(this, args);
		}

		private void AutoCheck_Tick(object sender, EventArgs args)
		{
			// Timer checks are silent, start at once, and do nothing while a check is already
			// running.
			CheckForUpdates(true, TimeSpan.Zero);
		}
	}
}
