// Stands in for the fonts the Telerik PDF export embeds: finds TrueType files for a family (Calibri, or Carlito, DejaVu Sans or Liberation Sans in its place) in the system font folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace Telerik.Windows.Documents.Fixed
{
    public class FontFileResolver : IFontResolver
    {
        // File names per family: regular, bold, italic, bold italic.
        private static readonly Dictionary<string, string[]> Families = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["Calibri"] = new[] { "calibri.ttf", "calibrib.ttf", "calibrii.ttf", "calibriz.ttf" },
            ["Carlito"] = new[] { "Carlito-Regular.ttf", "Carlito-Bold.ttf", "Carlito-Italic.ttf", "Carlito-BoldItalic.ttf" },
            ["DejaVu Sans"] = new[] { "DejaVuSans.ttf", "DejaVuSans-Bold.ttf", "DejaVuSans-Oblique.ttf", "DejaVuSans-BoldOblique.ttf" },
            ["Liberation Sans"] = new[] { "LiberationSans-Regular.ttf", "LiberationSans-Bold.ttf", "LiberationSans-Italic.ttf", "LiberationSans-BoldItalic.ttf" },
            ["Arial"] = new[] { "arial.ttf", "arialbd.ttf", "ariali.ttf", "arialbi.ttf" },
        };

        private static readonly string[] Fallbacks = { "Carlito", "Liberation Sans", "DejaVu Sans", "Arial" };

        private readonly Lazy<Dictionary<string, string>> files = new Lazy<Dictionary<string, string>>(FindFontFiles);

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            int style = (bold ? 1 : 0) + (italic ? 2 : 0);
            var order = new[] { familyName }.Concat(Fallbacks);
            foreach (var family in order.Where(Families.ContainsKey))
            {
                var names = Families[family];
                if (files.Value.ContainsKey(names[style].ToLowerInvariant()))
                    return new FontResolverInfo(names[style]);
                if (files.Value.ContainsKey(names[0].ToLowerInvariant()))
                    return new FontResolverInfo(names[0], bold, italic);
            }
            var any = files.Value.Keys.FirstOrDefault();
            return any == null ? null : new FontResolverInfo(any, bold, italic);
        }

        public byte[] GetFont(string faceName)
        {
            return files.Value.TryGetValue(faceName.ToLowerInvariant(), out var path) ? File.ReadAllBytes(path) : null;
        }

        private static Dictionary<string, string> FindFontFiles()
        {
            var found = new Dictionary<string, string>();
            var folders = new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                "/usr/share/fonts",
                "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
            };
            foreach (var folder in folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
            {
                foreach (var file in Directory.EnumerateFiles(folder, "*.ttf", SearchOption.AllDirectories))
                {
                    var key = Path.GetFileName(file).ToLowerInvariant();
                    if (!found.ContainsKey(key))
                        found[key] = file;
                }
            }
            return found;
        }
    }
}
