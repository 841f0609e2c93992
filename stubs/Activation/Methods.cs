// Stand-in for the native activation library that KeyActivatorClient calls (Methods.X64 / Methods.X86).
// That library cannot be had, so this managed replacement ALWAYS REFUSES: every activation reply is
// the default Free licence with a non-zero error code, no offline request is produced, no key is read,
// stored or derived, and nothing is contacted. The program therefore runs in its Free edition.
using System.Text;
using NetSpot.Core.Activation;

namespace NetSpot.Activation.Interop
{
	internal static class Methods
	{
		private static readonly string s_Refusal = "ErrorCode: " + (int)ErrorCode.Refused + "\nKey: \nUserName: \nLicense: Free\nStatus: "
			+ (int)LicenseState.Ok + "\nDaysLimit: -1\nIsExpired: False\n";

		private const string LOG = "Activation is not available: the licence stays Free.\n";

		internal static class X64
		{
			internal static void Init() { }
			internal static void Dispose() { }
			internal static string PopLogContents() { return LOG; }
			internal static string ActivateLicense() { return s_Refusal; }
			internal static string ActivateLicenseByKey(StringBuilder key) { return s_Refusal; }
			internal static string GetRequestForKey(StringBuilder key) { return null; }
			internal static string ActivateLicenseByResponse(byte[] data, int length) { return s_Refusal; }
		}

		internal static class X86
		{
			internal static void Init() { }
			internal static void Dispose() { }
			internal static string PopLogContents() { return LOG; }
			internal static string ActivateLicense() { return s_Refusal; }
			internal static string ActivateLicenseByKey(StringBuilder key) { return s_Refusal; }
			internal static string GetRequestForKey(StringBuilder key) { return null; }
			internal static string ActivateLicenseByResponse(byte[] data, int length) { return s_Refusal; }
		}
	}
}
