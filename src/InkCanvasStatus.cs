using System;
using System.Windows;
using System.Windows.Controls;

namespace LightPenIII
{
    /// <summary>
    /// The state that the window's handlers share.
    /// </summary>
    public static class InkCanvasStatus
    {
        /// <summary>
        /// The pen width that pen and eraser sizes are rebuilt from; it starts at the "04" that
        /// the view's width label shows.
        /// </summary>
        public static double CurrentPenWidth = 4;

        /// <summary>
        /// The EditingModeId name of the pen in use.
        /// </summary>
        public static string CurrentPenColor;

        /// <summary>
        /// The mode that the canvas is put back into after a tool, a popup or a dialog.
        /// </summary>
        public static InkCanvasEditingMode EditingMode = InkCanvasEditingMode.None;

        /// <summary>
        /// The size of a toolbar button, which the popups are placed by.
        /// </summary>
        public static double btnWidth;
        public static double btnHeight;

        /// <summary>
        /// Pastes since the last copy, and the point where the next paste lands.
        /// </summary>
        public static int PasteTimes;
        public static Point PastePoint;

        /// <summary>
        /// The name that the Save dialog proposes: the date and time of the save.
        /// </summary>
        public static string saveFileName
        {
            get { return DateTime.Now.ToString("yyyyMMdd_HHmmss"); }
        }
    }
}
