namespace NetSpot.Survey.Export.PDF {
    using System;
    using System.IO;
    using PdfSharp.Fonts;

    /// <summary>
    /// Serves the report's fonts to PDFsharp, which finds no system fonts by itself under Mono:
    /// DejaVu Sans (Debian's fonts-dejavu-core), or Arial from the Windows font folder.
    /// </summary>
    internal sealed class ReportFontResolver : IFontResolver {
        private const string DejaVuFolder = "/usr/share/fonts/truetype/dejavu";

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic) {
            return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans");
        }

        public byte[] GetFont(string faceName) {
            string path = Path.Combine(DejaVuFolder, faceName + ".ttf");
            if (!File.Exists(path)) {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), faceName.EndsWith("Bold") ? "arialbd.ttf" : "arial.ttf");
            }
            return File.ReadAllBytes(path);
        }
    }
}
