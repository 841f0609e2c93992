/*
 * Declares the handler signature for events that report a blocked feature.
 */
using NetSpot.Activation;

namespace NetSpot.Core.Activation
{
	public delegate void FeatureBlockedEventHandler(object sender, FeatureBlockedEventArgs e);
}
