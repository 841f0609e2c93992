/*
 * Declares the license states; Ok is the only value defined.
 */
namespace NetSpot.Core.Activation
{
	public enum LicenseState
	{
		Ok
	}
}
