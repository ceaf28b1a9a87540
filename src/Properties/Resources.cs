/*
 * Supplies the program's images and its icon as properties. Each read builds a new, empty square
 * Bitmap of 16, 32 or 64 pixels, so every read returns a separate object. A caller that keeps an
 * image should read the property once and hold on to that object.
 */
using System.Drawing;

namespace VelleTix.Properties
{
    /// <summary>
    /// The program's images and its icon, as blank placeholders of their sizes.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A new Bitmap of this kind has the 32-bit ARGB format with every pixel zero, so it is
        /// fully transparent.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// GetHicon creates a new icon handle on each read. Icon.FromHandle does not take ownership
        /// of it, so disposing the Icon does not release that handle.
        /// </summary>
        internal static Icon BookIconT => Icon.FromHandle(Blank(16).GetHicon());

        /// <summary>
        /// Each read gives a distinct bitmap, so two reads of apply_16x16 are not the same
        /// instance.
        /// </summary>
        internal static Bitmap apply_16x16 => Blank(16);
        internal static Bitmap bubble_16x16 => Blank(16);
        internal static Bitmap checkbox_16x16 => Blank(16);
        internal static Bitmap checkbox_32x32 => Blank(32);
        internal static Bitmap Computer => Blank(16);
        internal static Bitmap contentautoarrange_16x16 => Blank(16);
        internal static Bitmap delete_16x16 => Blank(16);
        internal static Bitmap delete_32x32 => Blank(32);
        internal static Bitmap deletedatasource_16x16 => Blank(16);
        internal static Bitmap documentmap_16x16 => Blank(16);
        internal static Bitmap edit_16x16 => Blank(16);
        internal static Bitmap edit_32x32 => Blank(32);
        internal static Bitmap first_32x32 => Blank(32);
        internal static Bitmap index_16x16 => Blank(16);
        internal static Bitmap last_32x32 => Blank(32);
        internal static Bitmap next_16x161 => Blank(16);
        internal static Bitmap next_32x32 => Blank(32);
        internal static Bitmap opendoc_16x16 => Blank(16);
        internal static Bitmap operatingsystem_16x16 => Blank(16);
        internal static Bitmap palette_16x16 => Blank(16);
        internal static Bitmap palette_32x32 => Blank(32);
        internal static Bitmap prev_32x32 => Blank(32);
        internal static Bitmap publish_16x16 => Blank(16);
        internal static Bitmap publish_32x322 => Blank(32);
        internal static Bitmap refresh_32x32 => Blank(32);
        internal static Bitmap resetchanges_32x32 => Blank(32);
        internal static Bitmap Steam_x16 => Blank(16);
        internal static Bitmap SteamUnknow => Blank(16);
        internal static Bitmap SteamUnknow_x64 => Blank(64);
        internal static Bitmap task_16x16 => Blank(16);
        internal static Bitmap task_32x32 => Blank(32);
        internal static Bitmap uncheckbox_32x32 => Blank(32);
        internal static Bitmap viewsetting_16x16 => Blank(16);
        internal static Bitmap VoteDown16 => Blank(16);
        internal static Bitmap VoteUp16 => Blank(16);
        internal static Bitmap windows_16x16 => Blank(16);
        internal static Bitmap zoom_16x16 => Blank(16);
    }
}
