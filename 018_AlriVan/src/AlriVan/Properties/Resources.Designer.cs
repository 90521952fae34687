using System;
using System.Drawing;
using System.IO;
using System.Resources;

namespace AlriVan.Properties
{
    /// <summary>
    /// The app's resources (Properties/Resources.resx). Images are held as base64 PNG text.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("AlriVan.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap image_tick => GetImage("image_tick");

        internal static Bitmap image_cross => GetImage("image_cross");

        private static Bitmap GetImage(string name)
        {
            return new Bitmap(new MemoryStream(Convert.FromBase64String(ResourceManager.GetString(name))));
        }
    }
}
