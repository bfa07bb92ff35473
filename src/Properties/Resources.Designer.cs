/*
 * The program's resources. Strings are read from Resources.resx; every image is a blank placeholder
 * (the program's own art is not part of this code).
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace GalneRa.Properties
{
    internal static partial class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("GalneRa.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>A blank image of the given size, standing in for a picture of the program's art.</summary>
        private static Bitmap Blank(int width = 16, int height = 16)
        {
            return new Bitmap(width, height);
        }
    }
}
