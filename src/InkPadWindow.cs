/*
 * Handles part of the main ink window: the drawing-tool popup, the shape buttons, copy/paste of
 * selected strokes, and undo/redo. The shape handlers set ShapeFlag and pass it to DrawShape,
 * which maps it to ShapeStyle, sets DropShape and switches editing off before UpdateInkCanvas
 * runs. Copy and paste share InkCanvasStatus.PastePoint and PasteTimes: copy centres the point and
 * zeroes the count, and each later paste moves the point. Every handler that changes the canvas
 * first removes the current adorner from adornerLayer, if that layer exists.
 */
#pragma warning disable CS0168
#pragma warning disable CS0219
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Management;
using MessageBox = System.Windows.MessageBox;
using FileDialog = Microsoft.Win32.FileDialog;
using Forms = System.Windows.Forms;
namespace LightPenIII
{
    /**
\class		InkPadWindow
\extends	System.Windows.Window
Main application class. 	
**/
    /// <summary>
    /// InkPadWindow
    /// </summary>
    public partial class InkPadWindow : Window
    {
        /// <summary>
        /// Toggles the drawing-tools popup. With ExtWindowflag set, the offsets are taken from the
        /// bounds of the first non-primary screen, the one the window is on; otherwise they come
        /// from the primary screen size in SystemParameters.
        /// </summary>
        private void btn_DrawingTool_Click(object sender, RoutedEventArgs e)
        {
            //to support External monitor, I pass the adjest value to this.
            if (ExtWindowflag == true)
            {
                
                // Declared once for the whole loop body and created only in the branches that
                // query the OS name or architecture.
                GetOsInfo osinfo;
                // The body runs once, for the first screen that is not primary, and does the
                // toggle and placement using that screen's Bounds.
                foreach (System.Windows.Forms.Screen s in System.Windows.Forms.Screen.AllScreens)
                {
                    // Only the first non-primary screen is used, because the loop breaks at the
                    // end of this block; if every screen is primary, the click does nothing.
                    if (s.Primary == false)
                    {
                        // Closing the editor bar, in both orientations, and the width popup here
                        // leaves the drawing-tool popup as the only one of these open.
                        if (IsEditorBarOpen == true || popWidth.IsOpen == true)
                        {
                            popEditorBar.Visibility = popEditorBarHor.Visibility = EditorbarRealBorder.Visibility = EditorbarRealBorderHor.Visibility = EditorbarFakeBorder.Visibility = EditorbarFakeBorderHor.Visibility = System.Windows.Visibility.Collapsed;
                            btn_EditorBar.IsChecked = false;
                            btn_EditorBarHor.IsChecked = false;
                            IsEditorBarOpen = false;
                            popWidth.IsOpen = false;
                        }
                        // The mode switch, clock stop and pen reset happen on every click, even
                        // when the click ends up closing the popup.
                        CurrentMode = (int)EditingModeId.DrawingTool;
                       TimerClock.Stop();
                        //Pull the the pen width to current width 
                        inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = InkCanvasStatus.CurrentPenWidth;
                        // Width and Height get the same value, so a stroke is drawn with a round
                        // tip of CurrentPenWidth.
                        inkCanv_draw.DefaultDrawingAttributes.StylusTip = System.Windows.Ink.StylusTip.Ellipse;
                        // The popup acts as a toggle: it opens and is placed if closed, or just
                        // closes if open.
                        if (popDrawingTool.IsOpen == false)
                        {
                            popDrawingTool.IsOpen = true;

                            // When ToolbarRealBorderHor is visible, the offsets are fractions of
                            // the screen bounds; otherwise they come from toolbar, popup or button
                            // widths with a zero vertical offset.
                            if (ToolbarRealBorderHor.IsVisible == true)
                            {
                                osinfo = new GetOsInfo();
                                // The Vista branch and the other branch differ only in the
                                // constant added to the vertical term: 20 here, 8 below.
                                if (osinfo.getOSName() == "Vista")
                                {
                                    if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                    {
                                        // Bounds.Width is an int, so this is integer division: a
                                        // 1920-wide screen gives -(5760 / 5) = -1152, and a
                                        // 1366-wide one gives -819, not -819.6.
                                        popDrawingTool.HorizontalOffset = -(s.Bounds.Width * 3 / 5);
                                        // Worked example: a 1080-high screen gives 1080 * 3 / 4 =
                                        // 810; with btnHeight 40 the subtraction is 40 * 4.5 + 20
                                        // = 200, so the offset is 610.
                                        popDrawingTool.VerticalOffset = ((s.Bounds.Height * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5 + 20));
                                    }
                                    else
                                    {
                                        // Left-aligned toolbar: with width 1920 and btnHeight 40,
                                        // 1920 * 2 / 5 = 768 minus 100 gives 668.
                                        popDrawingTool.HorizontalOffset = (s.Bounds.Width * 2 / 5) - (InkCanvasStatus.btnHeight * 2.5);
                                        popDrawingTool.VerticalOffset = ((s.Bounds.Height * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5 + 20));
                                    }
                                }
                                else
                                {
                                    if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                    {
                                        popDrawingTool.HorizontalOffset = -(s.Bounds.Width * 3 / 5);
                                        // Same as the Vista right-aligned case, but with 8 in
                                        // place of 20, so the popup sits 12 units lower.
                                        popDrawingTool.VerticalOffset = ((s.Bounds.Height * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5 + 8));
                                    }
                                    else
                                    {
                                        popDrawingTool.HorizontalOffset = (s.Bounds.Width * 2 / 5) - (InkCanvasStatus.btnHeight * 2.5);
                                        popDrawingTool.VerticalOffset = ((s.Bounds.Height * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5 + 8));
                                    }
                                }
                            }
                            else
                            {
                                // When ToolbarRealBorderHor is hidden, the OS check decides the
                                // offset before alignment does, so an "XP" name or a 64
                                // architecture gives mainToolbar.Width whichever side the toolbar
                                // is on.
                                if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                {
                                    osinfo = new GetOsInfo();
                                    // getOSArchitecture is compared with the number 64, so its
                                    // result is numeric.
                                    if (osinfo.getOSName() == "XP" || osinfo.getOSArchitecture() == 64)
                                    {
                                        popDrawingTool.HorizontalOffset = mainToolbar.Width;
                                        popDrawingTool.VerticalOffset = 0;
                                    }
                                    else
                                    {
                                        popDrawingTool.VerticalOffset = 0;
                                        // A negative offset equal to the popup's own width puts
                                        // the popup's right edge at the placement anchor.
                                        popDrawingTool.HorizontalOffset = -popDrawingTool.Width;
                                    }
                                }
                                else
                                {
                                    osinfo = new GetOsInfo();
                                    if (osinfo.getOSName() == "XP" || osinfo.getOSArchitecture() == 64)
                                    {
                                        popDrawingTool.HorizontalOffset = mainToolbar.Width;
                                        popDrawingTool.VerticalOffset = 0;
                                    }
                                    else
                                    {
                                        // Left-aligned case: the popup is moved right by one
                                        // button width plus 10.
                                        popDrawingTool.HorizontalOffset = InkCanvasStatus.btnWidth + 10;
                                        popDrawingTool.VerticalOffset = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            popDrawingTool.IsOpen = false;
                        }
                        // Leaving the loop here makes sure that a second non-primary screen cannot
                        // toggle the popup back.
                        break;

                    }

                }
            }
            else
            {
                               
                        // Same steps as the external-screen branch, but SystemParameters supplies
                        // the sizes. No screen loop runs here, so the click always toggles the
                        // popup.
                        if (IsEditorBarOpen == true || popWidth.IsOpen == true)
                        {
                            popEditorBar.Visibility = popEditorBarHor.Visibility = EditorbarRealBorder.Visibility = EditorbarRealBorderHor.Visibility = EditorbarFakeBorder.Visibility = EditorbarFakeBorderHor.Visibility = System.Windows.Visibility.Collapsed;
                            btn_EditorBar.IsChecked = false;
                            btn_EditorBarHor.IsChecked = false;
                            IsEditorBarOpen = false;
                            popWidth.IsOpen = false;
                        }
                        CurrentMode = (int)EditingModeId.DrawingTool;
                        TimerClock.Stop();
                        //Pull the the pen width to current width 
                        inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = InkCanvasStatus.CurrentPenWidth;
                        inkCanv_draw.DefaultDrawingAttributes.StylusTip = System.Windows.Ink.StylusTip.Ellipse;
                        if (popDrawingTool.IsOpen == false)
                        {
                            popDrawingTool.IsOpen = true;
                            if (ToolbarRealBorderHor.IsVisible == true)
                            {
                                GetOsInfo osinfo = new GetOsInfo();
                                if (osinfo.getOSName() == "Vista")
                                {
                                    if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                    {
                                        // PrimaryScreenWidth is a double, so unlike the
                                        // external-screen branch nothing is truncated: a 1366
                                        // width gives -819.6.
                                        popDrawingTool.HorizontalOffset = -(System.Windows.SystemParameters.PrimaryScreenWidth * 3 / 5);
                                        popDrawingTool.VerticalOffset = ((System.Windows.SystemParameters.PrimaryScreenHeight * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5 + 20));
                                    }
                                    else
                                    {
                                        // Example with a 1920 by 1080 primary screen and btnHeight
                                        // 40: 768 - 100 = 668 horizontally, and 810 - 200 = 610
                                        // vertically.
                                        popDrawingTool.HorizontalOffset = (System.Windows.SystemParameters.PrimaryScreenWidth * 2 / 5) - (InkCanvasStatus.btnHeight * 2.5);
                                        popDrawingTool.VerticalOffset = ((System.Windows.SystemParameters.PrimaryScreenHeight * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5 + 20));
                                    }
                                }
                                else
                                {
                                    if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                    {
                                        popDrawingTool.HorizontalOffset = -(System.Windows.SystemParameters.PrimaryScreenWidth * 3 / 5);
                                        popDrawingTool.VerticalOffset = ((System.Windows.SystemParameters.PrimaryScreenHeight * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5 + 8));
                                    }
                                    else
                                    {
                                        popDrawingTool.HorizontalOffset = (System.Windows.SystemParameters.PrimaryScreenWidth * 2 / 5) - (InkCanvasStatus.btnHeight * 2.5);
                                        popDrawingTool.VerticalOffset = ((System.Windows.SystemParameters.PrimaryScreenHeight * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5 + 8));
                                    }
                                }
                            }
                            else
                            {
                                if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                {
                                    GetOsInfo osinfo = new GetOsInfo();
                                    // As above, an "XP" name or a 64 architecture puts the popup
                                    // at mainToolbar.Width, whatever the alignment.
                                    if (osinfo.getOSName() == "XP" || osinfo.getOSArchitecture() == 64)
                                    {
                                        popDrawingTool.HorizontalOffset = mainToolbar.Width;
                                        popDrawingTool.VerticalOffset = 0;
                                    }
                                    else
                                    {
                                        popDrawingTool.VerticalOffset = 0;
                                        popDrawingTool.HorizontalOffset = -popDrawingTool.Width;
                                    }
                                }
                                else
                                {
                                    GetOsInfo osinfo = new GetOsInfo();
                                    if (osinfo.getOSName() == "XP" || osinfo.getOSArchitecture() == 64)
                                    {
                                        popDrawingTool.HorizontalOffset = mainToolbar.Width;
                                        popDrawingTool.VerticalOffset = 0;
                                    }
                                    else
                                    {
                                        popDrawingTool.HorizontalOffset = InkCanvasStatus.btnWidth + 10;
                                        popDrawingTool.VerticalOffset = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the popup is already open, the click only closes it; the pen
                            // and mode changes above still apply.
                            popDrawingTool.IsOpen = false;
                        }
                    }
        }

        /// <summary>
        /// Closes the drawing-tool popup from its close text and then refreshes the button states.
        /// </summary>
        private void txtPopDrawingToolClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            popDrawingTool.IsOpen = false;
            UpdateBtnStatus();
        }

        private void btn_DrawCircle(object sender, RoutedEventArgs e)
        {
            ShapeFlag = 1;
            inkCanv_draw.DefaultDrawingAttributes.IsHighlighter = false;
            DrawShape(ShapeFlag);
            inkCanv_draw.DefaultDrawingAttributes.Color = currColor;
            btn_PenWidth_Icon.Background = new SolidColorBrush(inkCanv_draw.DefaultDrawingAttributes.Color);
            // Pads widths below 10 to two characters, so width 5 shows "05" and width 12 shows
            // "12".
            if (InkCanvasStatus.CurrentPenWidth < 10)
            {
                btn_PenWidth_text.Text = "0" + InkCanvasStatus.CurrentPenWidth.ToString();
            }
            else
            {
                btn_PenWidth_text.Text = InkCanvasStatus.CurrentPenWidth.ToString();
            }
            UpdateBtnStatus();
        }

        private void btn_DrawRectangle(object sender, RoutedEventArgs e)
        {
            ShapeFlag = 2;
            inkCanv_draw.DefaultDrawingAttributes.IsHighlighter = false;
            DrawShape(ShapeFlag);
            inkCanv_draw.DefaultDrawingAttributes.Color = currColor;
            btn_PenWidth_Icon.Background = new SolidColorBrush(inkCanv_draw.DefaultDrawingAttributes.Color);
            if (InkCanvasStatus.CurrentPenWidth < 10)
            {
                btn_PenWidth_text.Text = "0" + InkCanvasStatus.CurrentPenWidth.ToString();
            }
            else
            {
                btn_PenWidth_text.Text = InkCanvasStatus.CurrentPenWidth.ToString();
            }
            UpdateBtnStatus();
        }

        private void btn_DrawTriangle(object sender, RoutedEventArgs e)
        {
            ShapeFlag = 3;
            inkCanv_draw.DefaultDrawingAttributes.IsHighlighter = false;
            DrawShape(ShapeFlag);
            inkCanv_draw.DefaultDrawingAttributes.Color = currColor;
            btn_PenWidth_Icon.Background = new SolidColorBrush(inkCanv_draw.DefaultDrawingAttributes.Color);
            if (InkCanvasStatus.CurrentPenWidth < 10)
            {
                btn_PenWidth_text.Text = "0" + InkCanvasStatus.CurrentPenWidth.ToString();
            }
            else
            {
                btn_PenWidth_text.Text = InkCanvasStatus.CurrentPenWidth.ToString();
            }
            UpdateBtnStatus();
        }

        /// <summary>
        /// Uses flag 5, not 4; 4 belongs to the line button below.
        /// </summary>
        private void btn_DrawTriangle_02(object sender, RoutedEventArgs e)
        {
            ShapeFlag = 5;
            inkCanv_draw.DefaultDrawingAttributes.IsHighlighter = false;
            DrawShape(ShapeFlag);
            inkCanv_draw.DefaultDrawingAttributes.Color = currColor;
            btn_PenWidth_Icon.Background = new SolidColorBrush(inkCanv_draw.DefaultDrawingAttributes.Color);
            if (InkCanvasStatus.CurrentPenWidth < 10)
            {
                btn_PenWidth_text.Text = "0" + InkCanvasStatus.CurrentPenWidth.ToString();
            }
            else
            {
                btn_PenWidth_text.Text = InkCanvasStatus.CurrentPenWidth.ToString();
            }
            UpdateBtnStatus();
        }

        /// <summary>
        /// Line mode uses flag 4, which DrawShape turns into the "Line" style.
        /// </summary>
        private void btn_DrawLine(object sender, RoutedEventArgs e)
        {
            ShapeFlag = 4;
            inkCanv_draw.DefaultDrawingAttributes.IsHighlighter = false;
            DrawShape(ShapeFlag);
            inkCanv_draw.DefaultDrawingAttributes.Color = currColor;
            btn_PenWidth_Icon.Background = new SolidColorBrush(inkCanv_draw.DefaultDrawingAttributes.Color);
            if (InkCanvasStatus.CurrentPenWidth < 10)
            {
                btn_PenWidth_text.Text = "0" + InkCanvasStatus.CurrentPenWidth.ToString();
            }
            else
            {
                btn_PenWidth_text.Text = InkCanvasStatus.CurrentPenWidth.ToString();
            }
            UpdateBtnStatus();
        }
        
        /// <summary>
        /// The parameter hides the ShapeFlag field of the same name; callers set the field first
        /// and then pass it in, so both hold the same value.
        /// </summary>
        private void DrawShape(int ShapeFlag)
        {
            // Removing the adorner first means no selection decoration stays on the canvas while a
            // shape is being placed.
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            inkCanv_draw.IsEnabled = true;
            // Opacity is set near zero but not to zero, so borderImage stays in place while it is
            // almost invisible.
            borderImage.Opacity = 0.01;
            DropShape = true;
            // This edits the status object, not the canvas; the canvas takes the new mode only
            // when UpdateInkCanvas runs at the end.
            InkCanvasStatus.EditingMode = InkCanvasEditingMode.None;
            // Maps the numeric flag to the ShapeStyle string: 1 Ellipse, 2 Rectangle, 3 Triangle,
            // 4 Line, 5 Triangle_02.
            switch (ShapeFlag)
            {
                case 1:
                    ShapeStyle = "Ellipse";
                    break;
                case 2:
                    ShapeStyle = "Rectangle";
                    break;
                case 3:
                    ShapeStyle = "Triangle";
                    break;
                case 4:
                    ShapeStyle = "Line";
                    break;
                case 5:
                    ShapeStyle = "Triangle_02";
                    break;
                // Any other flag leaves ShapeStyle as it was, although DropShape and the editing
                // mode have still been changed.
                default:
                    break;
            }
            // Choosing a shape closes the tool popup before the canvas is updated.
            popDrawingTool.IsOpen = false;
            UpdateInkCanvas();
        }


        /// <summary>
        /// Copies the current stroke selection and prepares the point where the first paste will
        /// land.
        /// </summary>
        private void btn_Copy_Click(object sender, RoutedEventArgs e)
        {
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            // With nothing selected, the method falls through to the message and to Select mode.
            if (inkCanv_draw.GetSelectedStrokes().Count > 0)
            {
                // Zeroing the count makes the next paste use the centred point as it is, without
                // the 10-unit shift.
                InkCanvasStatus.PasteTimes = 0;
                inkCanv_draw.CopySelection();
                // Centres the selection on the canvas: an 800 by 600 canvas with a 200 by 100
                // selection gives (300, 250).
                InkCanvasStatus.PastePoint = new Point(inkCanv_draw.ActualWidth / 2 - inkCanv_draw.GetSelectionBounds().Width / 2, inkCanv_draw.ActualHeight / 2 - inkCanv_draw.GetSelectionBounds().Height / 2);
                // The early return skips UpdateInkCanvas, so a successful copy leaves the editing
                // mode as it was.
                return;
            }
            else
            {
                // If a shape was being placed, the drawing-tool state is reset before the user is
                // told to select.
                if (DropShape)
                {
                    DrawingToolReset();
                }
                MessageBox.Show("Please Select Objects first.");
                // Switching the status to Select and unchecking the marker pen lets the user make
                // a selection once UpdateInkCanvas applies the mode.
                InkCanvasStatus.EditingMode = InkCanvasEditingMode.Select;
                btn_MarkerPen.IsChecked = false;
            }
            UpdateInkCanvas();
        }

        /// <summary>
        /// Pastes the copied strokes, moving each paste after the first down and right so the
        /// copies do not sit exactly on top of each other.
        /// </summary>
        private void btn_Paste_Click(object sender, RoutedEventArgs e)
        {
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            // Applies the stored editing mode to the canvas before pasting.
            inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
            // The first paste after a copy, when PasteTimes is 0, uses the centred point; later
            // pastes shift it.
            if (InkCanvasStatus.PasteTimes > 0)
            {
                // Example: (300, 250) becomes (310, 260) for the second paste and (320, 270) for
                // the third.
                InkCanvasStatus.PastePoint = new Point(InkCanvasStatus.PastePoint.X + 10, InkCanvasStatus.PastePoint.Y + 10);
                // Wraps X to 0 when it nears the primary screen width, and moves Y another 10: on
                // a 1920-wide screen, (1900, 500) shifts to (1910, 510), then 1920 >= 1920 wraps
                // it to (0, 520).
                if (InkCanvasStatus.PastePoint.X + 10 >= System.Windows.SystemParameters.PrimaryScreenWidth)
                {
                    InkCanvasStatus.PastePoint = new Point(0, InkCanvasStatus.PastePoint.Y + 10);
                }
                // In the same way, Y wraps to 0 near the primary screen height while X moves
                // another 10.
                if (InkCanvasStatus.PastePoint.Y + 10 >= System.Windows.SystemParameters.PrimaryScreenHeight)
                {
                    InkCanvasStatus.PastePoint = new Point(InkCanvasStatus.PastePoint.X + 10, 0);
                }
            }
            // CanPaste gates the paste, so an empty or unusable clipboard leads to the message
            // below.
            if (inkCanv_draw.CanPaste())
            {
                inkCanv_draw.Paste(InkCanvasStatus.PastePoint);
                // The count grows only after a paste succeeds, so a failed attempt does not shift
                // the next one.
                InkCanvasStatus.PasteTimes++;
            }
            else
            {
                // As in copy, a failed paste switches the status to Select and unchecks the marker
                // pen.
                MessageBox.Show("Please Copy Objects first.");
                InkCanvasStatus.EditingMode = InkCanvasEditingMode.Select;
                btn_MarkerPen.IsChecked = false;
            }
            UpdateInkCanvas();
        }

        /// <summary>
        /// Undo and redo pass straight to the shared command stack _cmdStack, with no adorner
        /// removal or canvas update.
        /// </summary>
        private void Undo(object sender, RoutedEventArgs e)
        {
            _cmdStack.Undo();
        }

        /// <summary>
        /// Redo counterpart of Undo, calling the same _cmdStack.
        /// </summary>
        private void Redo(object sender, RoutedEventArgs e)
        {
            _cmdStack.Redo();
        }
    }
}
#pragma warning restore CS0168
#pragma warning restore CS0219
