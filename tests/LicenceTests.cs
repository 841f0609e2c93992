/*
 * Tests KeyActivator. Every activation route gives Refused, or null for a key request, and the
 * licence type stays Free. Using a gated feature returns false and raises FeatureBlocked with the
 * feature and licence, and the zone-count check allows 2 but not 3.
 */
using System.Threading;
using NetSpot.Activation;
using NetSpot.Core.Activation;
using Xunit;

namespace NetSpot.Tests
{
	/// <summary>
	/// The activation stand-in always refuses: the licence stays Free and gated features stay blocked.
	/// </summary>
	public class LicenceTests
	{
		[Fact]
		public void ActivationIsRefusedAndTheLicenceStaysFree()
		{
			var activator = new KeyActivator();
			var key = new KeyCode("ABCDE-12345-FGHIJ-67890-KLMNO");

			Assert.Equal(ErrorCode.Refused, activator.ActivateLicense().Result);
			Assert.Equal(ErrorCode.Refused, activator.ActivateLicenseByKey(key).Result);
			Assert.Null(activator.GetRequestForKey(key).Result);
			Assert.Equal(ErrorCode.Refused, activator.ActivateLicenseByResponse(new byte[] { 1, 2, 3 }).Result);
			Assert.Equal(LicenseType.Free, activator.License.Type);
		}

		[Fact]
		public void GatedFeatureIsRefusedAndRaisesFeatureBlocked()
		{
			var activator = new KeyActivator();
			FeatureBlockedEventArgs blocked = null;
			var raised = new ManualResetEventSlim();
			// The event can arrive after UsingFeature returns, so the handler sets a signal that
			// the test waits on for up to 5 s.
			activator.FeatureBlocked += (s, e) => { blocked = e; raised.Set(); };

			Assert.False(activator.UsingFeature(AppFeature.DiscoverExportPossibility));
			Assert.True(raised.Wait(5000));
			Assert.Equal(AppFeature.DiscoverExportPossibility, blocked.Feature);
			Assert.Equal(LicenseType.Free, blocked.License);
		}

		[Fact]
		public void ZoneListLimitIsTheZoneCreationGate()
		{
			var activator = new KeyActivator();

			// The limit sits between 2 and 3: 2 resolves, 3 does not.
			Assert.True(activator.IsFeatureResolved(AppFeature.SurveyZonesNumberOverage, 2));
			Assert.False(activator.IsFeatureResolved(AppFeature.SurveyZonesNumberOverage, 3));
		}
	}
}
