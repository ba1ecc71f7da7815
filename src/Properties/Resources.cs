// The OK and err icons: the art is missing, so both are blank placeholders of the icons' size.
using System.Drawing;

namespace PAR_OPRG.Properties
{
    internal static class Resources
    {
        internal static Bitmap OK
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap err
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
