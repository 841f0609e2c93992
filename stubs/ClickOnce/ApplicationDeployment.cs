// Stand-in for ClickOnce's ApplicationDeployment (System.Deployment), which Mono does not have.
// It declares only the members the program calls. The published version is read from the local
// stand-in server (stubs/service_stub.py) at the address in the UpdateVersionUri setting and compared
// with the running assembly's version. There is no ClickOnce install behind it: the program is not
// network-deployed, and Update only records the published version as the downloaded one.
using System.Net;

namespace System.Deployment.Application
{
	public sealed class ApplicationDeployment
	{
		private static readonly ApplicationDeployment s_Current = new ApplicationDeployment();

		public static bool IsNetworkDeployed
		{
			get { return false; }
		}

		public static ApplicationDeployment CurrentDeployment
		{
			get { return s_Current; }
		}

		/// <summary>
		/// No ClickOnce install exists, so no run is the first one after an install.
		/// </summary>
		public bool IsFirstRun
		{
			get { return false; }
		}

		public Version CurrentVersion
		{
			get { return typeof(ApplicationDeployment).Assembly.GetName().Version; }
		}

		/// <summary>
		/// The version fetched by Update; the current version until then.
		/// </summary>
		public Version UpdatedVersion
		{
			get { return m_UpdatedVersion ?? CurrentVersion; }
		}
		private volatile Version m_UpdatedVersion;

		public UpdateCheckInfo CheckForDetailedUpdate(bool persistUpdateCheckResult)
		{
			var available = GetPublishedVersion();
			return new UpdateCheckInfo(available > CurrentVersion, available);
		}

		/// <summary>
		/// Returns true when a newer version was published and is now the updated version.
		/// </summary>
		public bool Update()
		{
			var available = GetPublishedVersion();
			if (available <= CurrentVersion)
				return false;

			m_UpdatedVersion = available;
			return true;
		}

		private static Version GetPublishedVersion()
		{
			using (var client = new WebClient())
				return Version.Parse(client.DownloadString(NetSpot.Properties.Settings.Default.UpdateVersionUri).Trim());
		}
	}
}
