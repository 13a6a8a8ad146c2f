/*
 * Describes one screen on a page for COM clients: title, description, display flags, visibility,
 * sequence and its screen options, linked back to the page through PageId.
 */
using System;
using System.Runtime.InteropServices;

namespace LORVATRA.BelmeLix.Configurator.Integration.COM.Outputs
{
    /// <summary>
    /// A screen on a page with a collection of screen options.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("FDE22F4B-20F8-49CF-A8CA-4C9401A30342")]
    public class Screen : IScreen
    {
        public string Id { get; internal set; }

        public string PageId { get; internal set; }

        public string Title { get; internal set; }

        public string Description { get; internal set; }

        public bool ShowDescription { get; internal set; }

        public bool ShowLine { get; internal set; }

        public bool ShowTitle { get; internal set; }

        public bool Visible { get; internal set; }

        public int Sequence { get; internal set; }

        /// <summary>
        /// This setter is public, unlike the internal ones beside it, so code outside this assembly
        /// can also assign the options.
        /// </summary>
        public ScreenOption[] ScreenOptions { get; set; }
    }
}
