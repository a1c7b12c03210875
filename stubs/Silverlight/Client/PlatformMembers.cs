// Stand-ins for Silverlight's static Application.GetResourceStream(StreamResourceInfo, Uri),
// VisualTreeHelper.FindElementsInHostCoordinates and FontSource, which WPF lacks. Compiled into part
// 005, in its namespace, where they take the place of the WPF classes of the same names.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Resources;

namespace GarteTo.Reporting.Silverlight.Client
{
    internal static class Application
    {
        /// <summary>
        /// The entry of a zip archive, by its relative name.
        /// </summary>
        public static StreamResourceInfo GetResourceStream(StreamResourceInfo zipPackageStreamResourceInfo, Uri uriResource)
        {
            ZipArchive archive = new ZipArchive(zipPackageStreamResourceInfo.Stream, ZipArchiveMode.Read, true);
            ZipArchiveEntry entry = archive.GetEntry(uriResource.OriginalString);
            if (entry == null)
                return null;
            MemoryStream content = new MemoryStream();
            using (Stream stream = entry.Open())
                stream.CopyTo(content);
            content.Position = 0;
            return new StreamResourceInfo(content, null);
        }
    }

    internal static class VisualTreeHelper
    {
        /// <summary>
        /// The elements of the subtree under the point, topmost first.
        /// </summary>
        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
        {
            List<UIElement> elements = new List<UIElement>();
            System.Windows.Media.VisualTreeHelper.HitTest(subtree, null, result =>
            {
                for (DependencyObject element = result.VisualHit; element != null; element = System.Windows.Media.VisualTreeHelper.GetParent(element))
                    if (element is UIElement && !elements.Contains((UIElement)element))
                        elements.Add((UIElement)element);
                return HitTestResultBehavior.Continue;
            }, new PointHitTestParameters(intersectingPoint));
            return elements;
        }
    }

    /// <summary>
    /// Silverlight's FontSource: a font from the bytes of its file. WPF takes a font only from a
    /// file, so the bytes are written to a folder of their own under the temporary folder.
    /// </summary>
    internal class FontSource
    {
        private readonly Uri folder;

        public FontSource(Stream stream)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            using (FileStream file = File.Create(Path.Combine(path, "font.ttf")))
                stream.CopyTo(file);
            folder = new Uri(path + Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The family of that name in the font.
        /// </summary>
        public FontFamily GetFamily(string familyName)
        {
            return new FontFamily(folder, "./#" + familyName);
        }
    }

    internal static class FontSourceExtensions
    {
        /// <summary>
        /// Silverlight's FontSource property of text: the text's font family is then taken from
        /// the source.
        /// </summary>
        public static void SetFontSource(this DependencyObject text, FontSource source)
        {
            text.SetValue(TextElement.FontFamilyProperty, source.GetFamily(((FontFamily)text.GetValue(TextElement.FontFamilyProperty)).Source));
        }
    }
}
