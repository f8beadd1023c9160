/*
 * Declares the comctl32 image-list drag functions for P/Invoke. BeginDrag starts a drag image,
 * DragEnter locks a window and shows the image, DragMove follows the cursor, and DragLeave and
 * EndDrag finish the drag.
 */
using System;
using System.Runtime.InteropServices;

namespace SytaTor
{
    /// <summary>
    /// comctl32 的拖动图像函数，MyTreeView 拖动节点时调用。
    /// </summary>
    internal class DragHelper
    {
        [DllImport("comctl32.dll")]
        public static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragMove(int x, int y);

        [DllImport("comctl32.dll")]
        public static extern void ImageList_EndDrag();

        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragLeave(IntPtr hwndLock);

        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragShowNolock(bool fShow);
    }
}
