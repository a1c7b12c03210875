using System;
using System.Collections.Generic;

namespace GarteTo.Reporting.Silverlight.Client.Fonts
{
    /// <summary>
    /// Fetches the font files that pages name from the report service, once each, and keeps them.
    /// </summary>
    public class FontsManager
    {
        private static FontsManager instance;
        private readonly Dictionary<string, byte[]> fonts = new Dictionary<string, byte[]>();
        private readonly HashSet<string> requested = new HashSet<string>();
        private Action<string, Action<string, byte[]>> getFontSource;

        private FontsManager()
        {
        }

        /// <summary>
        /// The one manager; fonts are fetched through the source given last.
        /// </summary>
        public static FontsManager GetInstance(Action<string, Action<string, byte[]>> getFontSource)
        {
            if (instance == null)
                instance = new FontsManager();
            instance.getFontSource = getFontSource;
            return instance;
        }

        /// <summary>
        /// Raised, on the thread that received it, when a font file has arrived.
        /// </summary>
        public event EventHandler<EventArgs> FontLoaded;

        public void RequestFont(string fontFamily)
        {
            lock (fonts)
            {
                if (!requested.Add(fontFamily))
                    return;
            }
            getFontSource(fontFamily, FontReceived);
        }

        public byte[] GetFont(string fontFamily)
        {
            byte[] font;
            lock (fonts)
                return fonts.TryGetValue(fontFamily, out font) ? font : null;
        }

        private void FontReceived(string fontFamily, byte[] font)
        {
            lock (fonts)
                fonts[fontFamily] = font;
            if (FontLoaded != null)
                FontLoaded(this, EventArgs.Empty);
        }
    }
}
