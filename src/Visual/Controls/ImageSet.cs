using System;
using System.Collections.Generic;
using System.Drawing;

namespace NetSpot.Visual.Controls {
    /// <summary>
    /// The same image made for several display scales.
    /// </summary>
    public class ImageSet {
        public List<ImageVariant> Variants { get; private set; }

        public ImageSet() {
            Variants = new List<ImageVariant>();
        }

        /// <summary>
        /// The variant for the given scale (dpi / 96) or the nearest larger one, else the largest.
        /// </summary>
        internal ImageVariant GetCompatibleVariant(float scale) {
            ImageVariant found = null;
            foreach (var variant in Variants) {
                if (variant.Image == null) {
                    continue;
                }
                if (found == null
                    || (found.Scale < scale && variant.Scale > found.Scale)
                    || (variant.Scale >= scale && variant.Scale < found.Scale)) {
                    found = variant;
                }
            }
            return found;
        }

        /// <summary>
        /// The image for the screen's scale and the size it takes there, e.g. a 48x48 200 %
        /// variant is 24x24 at 96 DPI.
        /// </summary>
        internal Image GetScreenImage(out Size size) {
            var scale = NetSpot.Controls.Picture.ScreenDpi / 96f;
            var variant = GetCompatibleVariant(scale);
            if (variant == null) {
                size = Size.Empty;
                return null;
            }
            size = new Size((int)Math.Round(variant.Image.Width * scale / variant.Scale), (int)Math.Round(variant.Image.Height * scale / variant.Scale));
            return variant.Image;
        }

        public Image GetCompatibleImage(float scale) {
            var variant = GetCompatibleVariant(scale);
            return variant == null ? null : variant.Image;
        }
    }
}
