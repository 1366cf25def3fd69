/*
 * The horizontal toolbar's click handlers. Most of them run the vertical bar's handler, so both
 * bars change the same CurrentMode, IsEditorBarOpen and InkCanvasStatus values. The white board
 * button also calls VToHToolbarSync after that handler. The editor bar button toggles the
 * horizontal editor bar's three elements with one shared flag. The toolbar button hides this bar,
 * shows the vertical one, and re-checks the vertical bar's button from CurrentMode.
 */
using System.Windows;

namespace LightPenIII
{
    /// <summary>
    /// The horizontal toolbar's handlers. Most hand on to their vertical twins, which already
    /// place popWidth and popDrawingTool for this bar.
    /// </summary>
    public partial class InkPadWindow : Window
    {
        private void btn_MouseHor_Click(object sender, RoutedEventArgs e)
        {
            btn_Mouse_Click(sender, e);
        }

        private void btn_PenRedHor_Click(object sender, RoutedEventArgs e)
        {
            btn_PenRed_Click(sender, e);
        }

        private void btn_PenGreenHor_Click(object sender, RoutedEventArgs e)
        {
            btn_PenGreen_Click(sender, e);
        }

        private void btn_PenBlueHor_Click(object sender, RoutedEventArgs e)
        {
            btn_PenBlue_Click(sender, e);
        }

        private void btn_MarkerPenHor_Click(object sender, RoutedEventArgs e)
        {
            btn_MarkerPen_Click(sender, e);
        }

        private void btn_DrawingToolHor_Click(object sender, RoutedEventArgs e)
        {
            btn_DrawingTool_Click(sender, e);
        }

        private void btn_PenWidthHor_Click(object sender, RoutedEventArgs e)
        {
            btn_PenWidth_Click(sender, e);
        }

        private void btn_EraserHor_Click(object sender, RoutedEventArgs e)
        {
            btn_Eraser_Click(sender, e);
        }

        private void btn_EraserAllHor_Click(object sender, RoutedEventArgs e)
        {
            btn_EraserAll_Click(sender, e);
        }

        private void btn_SaveHor_Click(object sender, RoutedEventArgs e)
        {
            btn_Save_Click(sender, e);
        }

        private void btn_PageUpHor_Click(object sender, RoutedEventArgs e)
        {
            btn_PageUp_Click(sender, e);
        }

        private void btn_PageDownHor_Click(object sender, RoutedEventArgs e)
        {
            btn_PageDown_Click(sender, e);
        }

        private void btn_OSKHor_Click(object sender, RoutedEventArgs e)
        {
            btn_OSK_Click(sender, e);
        }

        private void btn_WhiteBoardHor_Click(object sender, RoutedEventArgs e)
        {
            btn_WhiteBoard_Click(sender, e);
            // This is called only after btn_WhiteBoard_Click has returned, as btn_HorToolBar_Click
            // calls it last when it shows this bar; none of the other forwarding handlers here
            // make this call.
            VToHToolbarSync();
        }

        private void btn_EditorBarHor_Click(object sender, RoutedEventArgs e)
        {
            CloseAllMenu();
            // EditorTool has no case in UpdateBtnStatus, so while this mode stands a later
            // UpdateBtnStatus call leaves the checked buttons as they are.
            CurrentMode = (int)EditingModeId.EditorTool;
            // All three elements take the value read from IsEditorBarOpen before it flips: a
            // closed bar (false) gives Visible and the flag becomes true, and a second click hides
            // all three and clears it.
            popEditorBarHor.Visibility = EditorbarRealBorderHor.Visibility = EditorbarFakeBorderHor.Visibility =
                IsEditorBarOpen ? Visibility.Hidden : Visibility.Visible;
            IsEditorBarOpen = !IsEditorBarOpen;
        }

        private void btn_HorToolBarHor_Click(object sender, RoutedEventArgs e)
        {
            // The horizontal bar and its editor bar are hidden, the editor toggle is unchecked and
            // IsEditorBarOpen is cleared, so the next editor click on either bar starts from
            // closed.
            ToolbarRealBorderHor.Visibility = Visibility.Hidden;
            popEditorBarHor.Visibility = EditorbarRealBorderHor.Visibility = EditorbarFakeBorderHor.Visibility = Visibility.Hidden;
            btn_EditorBarHor.IsChecked = false;
            IsEditorBarOpen = false;
            ToolbarFakeBorder.Visibility = ToolbarRealBorder.Visibility = Visibility.Visible;
            CloseAllMenu();
            // The vertical bar was hidden while this bar was in use, so the checked button for
            // CurrentMode is set again on both bars.
            UpdateBtnStatus();
        }
    }
}
