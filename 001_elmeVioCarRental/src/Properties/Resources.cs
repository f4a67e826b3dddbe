/*
 * Serves every named image as a new empty bitmap from one helper, so code that puts these images
 * on buttons and ribbons runs without any image files. Each getter calls Blank on every read, so
 * two reads return two separate Bitmap objects, and each caller owns and disposes its own.
 */
using System.Drawing;

namespace elmeVio.CarRental.Properties
{
    /// <summary>
    /// The images the code names, as blank placeholders: 16 px, the *Large and *_32x32 ones 32 px.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Builds a square bitmap of size by size pixels; size must be positive, or the Bitmap
        /// constructor throws ArgumentException.
        /// </summary>
        static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Each property passes its own size to Blank, so changing the size of one image never
        /// affects another.
        /// </summary>
        internal static Bitmap addItemButton { get { return Blank(16); } }
        internal static Bitmap cancelButton { get { return Blank(16); } }
        internal static Bitmap clearFilterButton { get { return Blank(16); } }
        internal static Bitmap deleteButton { get { return Blank(16); } }
        internal static Bitmap detailButton { get { return Blank(16); } }
        internal static Bitmap editButton { get { return Blank(16); } }
        internal static Bitmap filterButton { get { return Blank(16); } }
        internal static Bitmap Inbox { get { return Blank(16); } }
        internal static Bitmap infoButton { get { return Blank(16); } }
        internal static Bitmap outboxButton { get { return Blank(16); } }
        internal static Bitmap printButton { get { return Blank(16); } }
        internal static Bitmap refreshButton { get { return Blank(16); } }
        internal static Bitmap saveButton { get { return Blank(16); } }
        internal static Bitmap saveCloseButton { get { return Blank(16); } }
        /// <summary>
        /// The size depends only on the argument passed, not on the name: BOOrder_32x32 calls
        /// Blank(32) and gets a 32×32 bitmap, while addItemButton above gets 16×16.
        /// </summary>
        internal static Bitmap BOOrder_32x32 { get { return Blank(32); } }
        internal static Bitmap BOUser_32x32 { get { return Blank(32); } }
        internal static Bitmap Calendar_32x32 { get { return Blank(32); } }
        internal static Bitmap cancelButtonLarge { get { return Blank(32); } }
        internal static Bitmap closeButtonLarge { get { return Blank(32); } }
        internal static Bitmap Currency_32x32 { get { return Blank(32); } }
        internal static Bitmap detailButtonLarge { get { return Blank(32); } }
        internal static Bitmap editButtonLarge { get { return Blank(32); } }
        internal static Bitmap Inbox_32x32 { get { return Blank(32); } }
        internal static Bitmap outboxButtonLarge { get { return Blank(32); } }
        internal static Bitmap printButtonLarge { get { return Blank(32); } }
        internal static Bitmap refreshButtonLarge { get { return Blank(32); } }
        internal static Bitmap Report_32x32 { get { return Blank(32); } }
        internal static Bitmap saveButtonLarge { get { return Blank(32); } }
        internal static Bitmap Task_32x32 { get { return Blank(32); } }
        internal static Bitmap Team_32x32 { get { return Blank(32); } }
        internal static Bitmap Transit_32x32 { get { return Blank(32); } }
    }
}
