// Stand-in for the designer-generated resource class: the art is not in the tree, so every bitmap is a
// blank placeholder of the size in its name; the font is the free DejaVu Sans ExtraLight (fonts-dejavu-core).
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;

namespace NetSpot.Properties
{
	/// <summary>
	/// Hands out embedded file bytes and generated bitmaps through static properties, each built on
	/// first use and then kept for the life of the process in one shared dictionary.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Keyed by the name of the property that asked, so each property has exactly one entry;
		/// the value is a Bitmap for Blank callers and a byte array for File callers, and the
		/// property names keep the two kinds apart.
		/// </summary>
		private static readonly Dictionary<string, object> cache = new Dictionary<string, object>();

		/// <summary>
		/// The compiler fills in the calling property's name, so callers pass nothing; a direct
		/// call from any other member would use that member's name as the key and as the source of
		/// the size.
		/// </summary>
		private static Bitmap Blank([CallerMemberName] string name = null)
		{
			// The lock covers both the lookup and the creation, so two threads reading the same
			// property at once still get one shared bitmap rather than building two.
			lock (cache)
			{
				object image;
				// Only a miss builds a bitmap; every later read of the same property returns the
				// instance made the first time.
				if (!cache.TryGetValue(name, out image))
				{
					// The size is the text after the last underscore, split at 'x' with width
					// first: "Btn_MapPrefs_42x32" gives "42x32", then ["42","32"], so the bitmap
					// is 42 wide and 32 tall. Names with underscores inside, such as
					// "Dscv_Network_Free_Connected_15x15", still work because only the last
					// underscore counts.
					var size = name.Substring(name.LastIndexOf('_') + 1).Split('x');
					// int.Parse throws FormatException if the suffix is not two whole numbers, and
					// an index error follows if it has no 'x', so every property calling Blank
					// must end in "_<width>x<height>".
					var bitmap = new Bitmap(int.Parse(size[0]), int.Parse(size[1]));
					// The sample map is a plain white sheet; the other placeholders stay transparent.
					if (name.StartsWith("Srv_SampleMap"))
						using (var g = Graphics.FromImage(bitmap))
							g.Clear(Color.White);
					// Stored before returning, so the white fill for the sample map happens only
					// once, on first use.
					cache[name] = image = bitmap;
				}
				// The same object goes to every caller, so a caller that draws on it or disposes
				// it changes or breaks it for every later read of that property.
				return (Bitmap)image;
			}
		}

		// Bytes of the embedded file NetSpot.Resources.<file>, or an empty array when it is not there.
		private static byte[] File(string file, [CallerMemberName] string name = null)
		{
			// Shares the lock with Blank because both use the same dictionary, and Dictionary is
			// not safe for concurrent writes.
			lock (cache)
			{
				object bytes;
				// The key is the property name, not the file name, so two properties reading the
				// same file would each keep their own copy.
				if (!cache.TryGetValue(name, out bytes))
				{
					// The manifest name is the fixed prefix plus the file argument, for example
					// "NetSpot.Resources.SampleProject_01.netspw"; GetManifestResourceStream
					// returns null when no resource has that exact name.
					using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("NetSpot.Resources." + file))
					using (var memory = new MemoryStream())
					{
						// With no stream, the memory stream stays empty, and the result is a
						// zero-length array rather than null.
						if (stream != null)
							stream.CopyTo(memory);
						// A missing resource is cached as that empty array too, so the assembly is
						// searched only once per property and later reads do not retry.
						cache[name] = bytes = memory.ToArray();
					}
				}
				// The array is shared rather than copied, so a caller that writes into it changes
				// what every later caller receives.
				return (byte[])bytes;
			}
		}

		/// <summary>
		/// The property name and the embedded file name differ; the bytes come from the file passed
		/// here, and the property name only serves as the cache key.
		/// </summary>
		internal static byte[] Font_HelveticaNeue_Thin { get { return File("DejaVuSans-ExtraLight.ttf"); } }
		/// <summary>
		/// Each sample project has its own property and therefore its own cache entry, read once on
		/// first access.
		/// </summary>
		internal static byte[] SampleProject_01 { get { return File("SampleProject_01.netspw"); } }
		internal static byte[] SampleProject_02 { get { return File("SampleProject_02.netspw"); } }

		/// <summary>
		/// Each size is a separate property with its own cache entry, so asking for all five logo
		/// sizes creates five bitmaps.
		/// </summary>
		internal static Bitmap App_Logo_128x128 { get { return Blank(); } }
		internal static Bitmap App_Logo_144x144 { get { return Blank(); } }
		internal static Bitmap App_Logo_192x192 { get { return Blank(); } }
		internal static Bitmap App_Logo_256x256 { get { return Blank(); } }
		internal static Bitmap App_Logo_96x96 { get { return Blank(); } }
		internal static Bitmap Btn_Back_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_Back_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_Back_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_Back_48x48 { get { return Blank(); } }
		internal static Bitmap Btn_CloseForm_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_CloseForm_48x48 { get { return Blank(); } }
		internal static Bitmap Btn_Collapse_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_Collapse_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_Collapse_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_Collapse_48x48 { get { return Blank(); } }
		internal static Bitmap Btn_Details_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_Details_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_Details_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_Details_48x48 { get { return Blank(); } }
		internal static Bitmap Btn_Discover_32x32 { get { return Blank(); } }
		internal static Bitmap Btn_Discover_64x64 { get { return Blank(); } }
		internal static Bitmap Btn_Expand_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_Expand_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_Expand_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_Expand_48x48 { get { return Blank(); } }
		/// <summary>
		/// Non-square names show the order: 42x32 makes a bitmap 42 wide and 32 high.
		/// </summary>
		internal static Bitmap Btn_MapPrefs_42x32 { get { return Blank(); } }
		internal static Bitmap Btn_MapPrefs_84x64 { get { return Blank(); } }
		internal static Bitmap Btn_Next_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_Next_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_Next_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_Next_48x48 { get { return Blank(); } }
		internal static Bitmap Btn_Options_42x32 { get { return Blank(); } }
		internal static Bitmap Btn_Options_84x64 { get { return Blank(); } }
		internal static Bitmap Btn_Pause_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_Pause_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_Pause_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_Pause_48x48 { get { return Blank(); } }
		internal static Bitmap Btn_Resume_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_Resume_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_Resume_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_Resume_48x48 { get { return Blank(); } }
		/// <summary>
		/// 16x18 is 16 wide and 18 high; the 32x36 variant below is a separate bitmap, not a scaled
		/// copy.
		/// </summary>
		internal static Bitmap Btn_Rotate_Clockwise_16x18 { get { return Blank(); } }
		internal static Bitmap Btn_Rotate_Clockwise_32x36 { get { return Blank(); } }
		internal static Bitmap Btn_Rotate_Counterclockwise_16x18 { get { return Blank(); } }
		internal static Bitmap Btn_Rotate_Counterclockwise_32x36 { get { return Blank(); } }
		internal static Bitmap Btn_Survey_32x32 { get { return Blank(); } }
		internal static Bitmap Btn_Survey_64x64 { get { return Blank(); } }
		internal static Bitmap Btn_TopOptions_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_TopOptions_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_TopOptions_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_TopOptions_48x48 { get { return Blank(); } }
		internal static Bitmap Btn_Undo_24x24 { get { return Blank(); } }
		internal static Bitmap Btn_Undo_30x30 { get { return Blank(); } }
		internal static Bitmap Btn_Undo_36x36 { get { return Blank(); } }
		internal static Bitmap Btn_Undo_48x48 { get { return Blank(); } }
		internal static Bitmap Dm_DiscoverExport_32x32 { get { return Blank(); } }
		internal static Bitmap Dm_DiscoverExport_64x64 { get { return Blank(); } }
		internal static Bitmap Dm_ProjectTransparent_48x48 { get { return Blank(); } }
		internal static Bitmap Dm_ProjectTransparent_96x96 { get { return Blank(); } }
		internal static Bitmap Dm_Project_48x48 { get { return Blank(); } }
		internal static Bitmap Dm_Project_96x96 { get { return Blank(); } }
		internal static Bitmap Dm_SmartManagement_32x32 { get { return Blank(); } }
		internal static Bitmap Dm_SmartManagement_64x64 { get { return Blank(); } }
		internal static Bitmap Dm_SurveyMode_32x32 { get { return Blank(); } }
		internal static Bitmap Dm_SurveyMode_64x64 { get { return Blank(); } }
		internal static Bitmap Dm_SurveyPoints_32x32 { get { return Blank(); } }
		internal static Bitmap Dm_SurveyPoints_64x64 { get { return Blank(); } }
		/// <summary>
		/// Large sizes are allocated in full on first read: 2860x400 at 32 bits per pixel is about
		/// 4.5 MB.
		/// </summary>
		internal static Bitmap Dscv_Clouds_1430x200 { get { return Blank(); } }
		internal static Bitmap Dscv_Clouds_2860x400 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Free_15x15 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Free_30x30 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Free_Connected_15x15 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Free_Connected_30x30 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Free_Selected_15x15 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Free_Selected_30x30 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Secured_15x15 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Secured_30x30 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Secured_Connected_15x15 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Secured_Connected_30x30 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Secured_Selected_15x15 { get { return Blank(); } }
		internal static Bitmap Dscv_Network_Secured_Selected_30x30 { get { return Blank(); } }
		internal static Bitmap Dscv_NoInterfaces_128x128 { get { return Blank(); } }
		internal static Bitmap Dscv_NoInterfaces_64x64 { get { return Blank(); } }
		internal static Bitmap Dscv_NoInterfaces_80x80 { get { return Blank(); } }
		internal static Bitmap Dscv_NoInterfaces_96x96 { get { return Blank(); } }
		internal static Bitmap Dscv_NoNetworks_128x128 { get { return Blank(); } }
		internal static Bitmap Dscv_NoNetworks_64x64 { get { return Blank(); } }
		internal static Bitmap Mb_Confirm_128x128 { get { return Blank(); } }
		internal static Bitmap Mb_Confirm_64x64 { get { return Blank(); } }
		internal static Bitmap Mb_Confirm_80x80 { get { return Blank(); } }
		internal static Bitmap Mb_Confirm_96x96 { get { return Blank(); } }
		internal static Bitmap Mb_Info_128x128 { get { return Blank(); } }
		internal static Bitmap Mb_Info_64x64 { get { return Blank(); } }
		internal static Bitmap Mb_Info_80x80 { get { return Blank(); } }
		internal static Bitmap Mb_Info_96x96 { get { return Blank(); } }
		internal static Bitmap Pr_HeaderBackground_420x162 { get { return Blank(); } }
		internal static Bitmap Pr_HeaderBackground_840x324 { get { return Blank(); } }
		internal static Bitmap Pr_WhiteFieldLeft_10x52 { get { return Blank(); } }
		internal static Bitmap Pr_WhiteFieldLeft_5x26 { get { return Blank(); } }
		internal static Bitmap Pr_WhiteFieldRight_10x52 { get { return Blank(); } }
		internal static Bitmap Pr_WhiteFieldRight_5x26 { get { return Blank(); } }
		internal static Bitmap SrvAs_Off_38x24 { get { return Blank(); } }
		internal static Bitmap SrvAs_Off_48x30 { get { return Blank(); } }
		internal static Bitmap SrvAs_Off_57x36 { get { return Blank(); } }
		internal static Bitmap SrvAs_Off_76x48 { get { return Blank(); } }
		internal static Bitmap SrvAs_On_38x24 { get { return Blank(); } }
		internal static Bitmap SrvAs_On_48x30 { get { return Blank(); } }
		internal static Bitmap SrvAs_On_57x36 { get { return Blank(); } }
		internal static Bitmap SrvAs_On_76x48 { get { return Blank(); } }
		internal static Bitmap SrvEx_Browse_100x50 { get { return Blank(); } }
		/// <summary>
		/// 125x63 parses exactly as written; no rounding or aspect correction happens.
		/// </summary>
		internal static Bitmap SrvEx_Browse_125x63 { get { return Blank(); } }
		internal static Bitmap SrvEx_Browse_150x75 { get { return Blank(); } }
		internal static Bitmap SrvEx_Browse_200x100 { get { return Blank(); } }
		internal static Bitmap Srv_AccessPointTransparent_29x32 { get { return Blank(); } }
		internal static Bitmap Srv_AccessPointTransparent_58x64 { get { return Blank(); } }
		internal static Bitmap Srv_AccessPointTransparent_Selected_29x32 { get { return Blank(); } }
		internal static Bitmap Srv_AccessPointTransparent_Selected_58x64 { get { return Blank(); } }
		internal static Bitmap Srv_AccessPoint_29x32 { get { return Blank(); } }
		internal static Bitmap Srv_AccessPoint_58x64 { get { return Blank(); } }
		internal static Bitmap Srv_AccessPoint_Selected_29x32 { get { return Blank(); } }
		internal static Bitmap Srv_AccessPoint_Selected_58x64 { get { return Blank(); } }
		internal static Bitmap Srv_Bad_16x16 { get { return Blank(); } }
		internal static Bitmap Srv_Bad_20x20 { get { return Blank(); } }
		internal static Bitmap Srv_Bad_24x24 { get { return Blank(); } }
		internal static Bitmap Srv_Bad_32x32 { get { return Blank(); } }
		internal static Bitmap Srv_DetailedPointTransparent_32x41 { get { return Blank(); } }
		internal static Bitmap Srv_DetailedPointTransparent_64x82 { get { return Blank(); } }
		internal static Bitmap Srv_DetailedPoint_32x41 { get { return Blank(); } }
		internal static Bitmap Srv_DetailedPoint_64x82 { get { return Blank(); } }
		internal static Bitmap Srv_Good_16x16 { get { return Blank(); } }
		internal static Bitmap Srv_Good_20x20 { get { return Blank(); } }
		internal static Bitmap Srv_Good_24x24 { get { return Blank(); } }
		internal static Bitmap Srv_Good_32x32 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Green_12x12 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Green_24x24 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Green_Secured_12x12 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Green_Secured_24x24 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Red_12x12 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Red_24x24 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Red_Secured_12x12 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Red_Secured_24x24 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Yellow_12x12 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Yellow_24x24 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Yellow_Secured_12x12 { get { return Blank(); } }
		internal static Bitmap Srv_Network_Yellow_Secured_24x24 { get { return Blank(); } }
		internal static Bitmap Srv_PointTransparent_12x18 { get { return Blank(); } }
		internal static Bitmap Srv_PointTransparent_24x36 { get { return Blank(); } }
		internal static Bitmap Srv_Point_12x18 { get { return Blank(); } }
		internal static Bitmap Srv_Point_24x36 { get { return Blank(); } }
		/// <summary>
		/// The largest bitmap here: 3468 by 2400 pixels at 4 bytes each is 33,292,800 bytes,
		/// allocated and filled white on the first read and then kept.
		/// </summary>
		internal static Bitmap Srv_SampleMap_3468x2400 { get { return Blank(); } }
		/// <summary>
		/// The last entry, like every other Blank property, takes its size only from its own name.
		/// </summary>
		internal static Bitmap Srv_WorkBackground_670x516 { get { return Blank(); } }
	}
}
