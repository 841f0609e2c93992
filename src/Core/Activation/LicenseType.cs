/*
 * Lists the license types, numbered 0 for Free through 6 for Unlimited.
 */
namespace NetSpot.Core.Activation
{
	public enum LicenseType
	{
		Free,
		Home,
		ProTechnician,
		Pro,
		EnterpriseTechnician,
		Enterprise,
		Unlimited
	}
}
