// Stand-in for ClickOnce's UpdateCheckInfo (System.Deployment), which Mono does not have; see ApplicationDeployment.cs.
namespace System.Deployment.Application
{
	public class UpdateCheckInfo
	{
		public bool UpdateAvailable { get; }

		public Version AvailableVersion { get; }

		internal UpdateCheckInfo(bool updateAvailable, Version availableVersion)
		{
			UpdateAvailable = updateAvailable;
			AvailableVersion = availableVersion;
		}
	}
}
