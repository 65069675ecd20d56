/*
 * Supplies the bitmaps the screens ask for by name as blank images: 16 pixels square for tag
 * icons, 12 for series dots and 128 for device pictures.
 */
using System.Drawing;

namespace RFID_Demo.Properties
{
    // The pictures the screens name; blank placeholders.
    internal static class Resources
    {
        /// <summary>
        /// new Bitmap(w, h) is 32-bit ARGB with every pixel zero, so the image is fully
        /// transparent.
        /// </summary>
        static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Each read builds a new Bitmap, so two reads give two distinct objects, each owned by its
        /// caller.
        /// </summary>
        internal static Bitmap Tag_icon_orange { get { return Blank(16); } }
        internal static Bitmap Tag_icon_peach { get { return Blank(16); } }
        internal static Bitmap Tag_icon_grey { get { return Blank(16); } }
        internal static Bitmap dotSeries0 { get { return Blank(12); } }
        internal static Bitmap dotSeries1 { get { return Blank(12); } }
        internal static Bitmap dotSeries2 { get { return Blank(12); } }
        internal static Bitmap dotSeries3 { get { return Blank(12); } }
        internal static Bitmap dotSeries4 { get { return Blank(12); } }
        internal static Bitmap dotSeries5 { get { return Blank(12); } }
        internal static Bitmap SampoS1Eth { get { return Blank(128); } }
        internal static Bitmap SampoS1ExtAnt { get { return Blank(128); } }
        internal static Bitmap Stix { get { return Blank(128); } }
        internal static Bitmap NUR05WL2 { get { return Blank(128); } }
        internal static Bitmap NUR_module { get { return Blank(128); } }
    }
}
