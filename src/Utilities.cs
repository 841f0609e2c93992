/*
 * Display helpers: a colour for each network index from a twelve-colour palette that darkens on
 * each pass through it, a security label built from a native authentication and cipher pair, and a
 * proportional resize of an image into a new bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using NativeWifi;

namespace NetSpot
{
    public static class Utilities
    {
        private static readonly Color[] Palette =
        {
            Color.FromArgb(31, 119, 180), Color.FromArgb(255, 127, 14), Color.FromArgb(44, 160, 44), Color.FromArgb(214, 39, 40),
            Color.FromArgb(148, 103, 189), Color.FromArgb(140, 86, 75), Color.FromArgb(227, 119, 194), Color.FromArgb(127, 127, 127),
            Color.FromArgb(188, 189, 34), Color.FromArgb(23, 190, 207), Color.FromArgb(0, 0, 128), Color.FromArgb(128, 0, 0),
        };

        /// <summary>
        /// Colour of the n-th network. The palette repeats, a shade darker on each round.
        /// </summary>
        public static Color ColorForIndex(int index)
        {
            // The index must be zero or more, since a negative remainder would fall outside the
            // palette.
            var color = Palette[index % Palette.Length];
            // Round 0 keeps full brightness, and each later round loses 20 %, floored at 40 % from
            // round 3 on; e.g. index 13 is entry 1 (255,127,14) at 80 %, giving (204,101,11) after
            // integer division.
            int shade = Math.Max(40, 100 - 20 * (index / Palette.Length));
            return Color.FromArgb(color.R * shade / 100, color.G * shade / 100, color.B * shade / 100);
        }

        /// <summary>
        /// Text that, with '-' read as '_', names a WlanNetwork.SecurityMode; "Unknown" otherwise.
        /// </summary>
        public static string CreateSecurityString(WlanApi.Dot11AuthAlgorithm authAlgorithm, WlanApi.Dot11CipherAlgorithm cipherAlgorithm)
        {
            switch (authAlgorithm)
            {
                case WlanApi.Dot11AuthAlgorithm.IEEE80211_Open:
                    // Open authentication with any cipher other than None is reported as WEP.
                    return cipherAlgorithm == WlanApi.Dot11CipherAlgorithm.None ? "Open" : "WEP";
                case WlanApi.Dot11AuthAlgorithm.IEEE80211_SharedKey:
                    return "WEP";
                case WlanApi.Dot11AuthAlgorithm.WPA_PSK:
                    return "WPA-Personal";
                case WlanApi.Dot11AuthAlgorithm.RSNA_PSK:
                    return "WPA2-Personal";
                case WlanApi.Dot11AuthAlgorithm.WPA:
                    return "WPA-Enterprise";
                case WlanApi.Dot11AuthAlgorithm.RSNA:
                    return "WPA2-Enterprise";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// A new bitmap of the image scaled, keeping its proportions, to the largest size that fits.
        /// </summary>
        public static Image FitImageToSize(Image image, Size size)
        {
            // The smaller ratio makes both sides fit, and images smaller than the size are
            // enlarged; e.g. 400x200 into 100x100 gives 0.25, so 100x50.
            double scale = Math.Min((double)size.Width / image.Width, (double)size.Height / image.Height);
            // Max keeps each side at least one pixel when truncation would give zero.
            var result = new Bitmap(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }
    }
}
