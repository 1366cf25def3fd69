/*
 * Handles the ink toolbar buttons and popups of the drawing window: pen width and colour, eraser,
 * clear-all, the editor bar, selection, rotation, deletion and launching helper tools. Most
 * handlers follow the same path. They remove any rotation adorner, write the chosen mode or
 * attributes to both inkCanv_draw.DefaultDrawingAttributes and the shared InkCanvasStatus, and
 * then call UpdateInkCanvas to apply them. The width popup also holds the colour swatches, which
 * createGridOfColor rebuilds each time the popup is toggled. Its placement depends on whether an
 * external display is in use, how the toolbar is oriented and aligned, and what GetOsInfo reports.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.IO;
using System.Timers;

namespace LightPenIII
{
    /// <summary>
    /// InkPadWindow.xaml
    /// </summary>
    public partial class InkPadWindow : Window
    {
        // 畫筆線條寬度
        private void btn_PenWidth_Click(object sender, RoutedEventArgs e)
        {
            // With an external display, the popup is positioned using the bounds of the first
            // non-primary screen, the one the window is on. Otherwise the primary screen size is used.
            if (ExtWindowflag)
            {
                // Only the first non-primary screen is used: the break at the end of this branch
                // stops the loop after it. If every screen is primary, nothing happens at all, not
                // even the toggle.
                foreach (System.Windows.Forms.Screen Screens in System.Windows.Forms.Screen.AllScreens)
                {
                    // Primary is false only for secondary monitors, so Screens.Bounds below is the
                    // external display's rectangle in its own pixel size.
                    if (Screens.Primary == false)
                    {
                        // Close EditorBar Menu while PopMenu is Open
                        if (IsEditorBarOpen || popDrawingTool.IsOpen == true)
                        {
                            // The chained assignment hides all six editor-bar borders and popups
                            // at once, both vertical and horizontal variants, so only the width
                            // popup stays on screen.
                            popEditorBar.Visibility = popEditorBarHor.Visibility = EditorbarRealBorder.Visibility = EditorbarRealBorderHor.Visibility = EditorbarFakeBorder.Visibility = EditorbarFakeBorderHor.Visibility = Visibility.Hidden;
                            btn_EditorBar.IsChecked = false;
                            btn_EditorBarHor.IsChecked = false;
                            IsEditorBarOpen = false;
                            popDrawingTool.IsOpen = false;
                        }

                        //暫停計時器
                        TimerClock.Stop();

                        // The button toggles: a closed popup is opened and positioned, and an open
                        // one is closed.
                        if (popWidth.IsOpen == false)
                        {
                            popWidth.IsOpen = true;
                            // A visible horizontal toolbar means the popup is placed by fractions
                            // of the screen size. The vertical toolbar branch below places it
                            // beside the toolbar instead.
                            if (ToolbarRealBorderHor.IsVisible == true)
                            {
                                GetOsInfo getInfo = new GetOsInfo();
                                if (getInfo.getOSName() == "Vista")
                                {
                                    if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                    {
                                        // Bounds.Width is an int, so Width * 3 / 5 truncates.
                                        // Example: width 1366 gives 4098 / 5 = 819, where the
                                        // primary-screen branch using a double would give 819.6.
                                        popWidth.HorizontalOffset = -(Screens.Bounds.Width * 3 / 5);
                                        // Example: height 1080 and btnHeight 40 give 810 - 180 =
                                        // 630. The non-Vista branch subtracts btnHeight * 4 - 10 =
                                        // 150 instead, giving 660.
                                        popWidth.VerticalOffset = (Screens.Bounds.Height * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5);
                                    }
                                    else
                                    {
                                        popWidth.HorizontalOffset = (Screens.Bounds.Width * 2 / 5) - (InkCanvasStatus.btnHeight * 2.5);
                                        popWidth.VerticalOffset = (Screens.Bounds.Height * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5);
                                    }
                                }
                                else
                                {
                                    // Same placement as the Vista branch, except the vertical
                                    // offset subtracts btnHeight * 4 - 10 rather than btnHeight *
                                    // 4.5.
                                    if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                    {
                                        popWidth.HorizontalOffset = -(Screens.Bounds.Width*3/5);
                                        popWidth.VerticalOffset = (Screens.Bounds.Height * 3 / 4) - ((InkCanvasStatus.btnHeight * 4) - 10);
                                    }
                                    else
                                    {
                                        popWidth.HorizontalOffset = (Screens.Bounds.Width*2/5) - (InkCanvasStatus.btnHeight * 2.5);
                                        popWidth.VerticalOffset = (Screens.Bounds.Height * 3 / 4) - ((InkCanvasStatus.btnHeight * 4) - 10);
                                    }
                                }
                            }
                            else
                            {
                                // For a vertical toolbar, the XP or 64-bit case puts the popup at
                                // mainToolbar.Width whichever side the toolbar is on. Only the
                                // remaining systems depend on the alignment.
                                if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                                {
                                    GetOsInfo getInfo = new GetOsInfo();
                                    if (getInfo.getOSName() == "XP" || getInfo.getOSArchitecture() == 64)
                                    {
                                        popWidth.HorizontalOffset = mainToolbar.Width;
                                        popWidth.VerticalOffset = 0;
                                    }
                                    else
                                    {
                                        popWidth.VerticalOffset = 0;
                                        // A negative offset of the popup's own width places it to
                                        // the left, next to a right-aligned toolbar.
                                        popWidth.HorizontalOffset = -(popWidth.Width);
                                    }
                                }
                                else
                                {
                                    GetOsInfo getInfo = new GetOsInfo();
                                    if (getInfo.getOSName() == "XP" || getInfo.getOSArchitecture() == 64)
                                    {
                                        popWidth.HorizontalOffset = mainToolbar.Width;
                                        popWidth.VerticalOffset = 0;
                                    }
                                    else
                                    {
                                        // For a left-aligned toolbar, the offset is one button
                                        // width plus a 10-unit gap, to the right of the buttons.
                                        popWidth.HorizontalOffset = InkCanvasStatus.btnWidth + 10;
                                        popWidth.VerticalOffset = 0;
                                    }
                                }                               
                            }
                        }
                        else
                        {
                            popWidth.IsOpen = false;
                        }
                        // The swatches are rebuilt on both open and close, so the vertical colour
                        // grid always holds the 18 fixed entries.
                        createGridOfColor();
                        break;
                    }
                }
            }
            else
            {
                // Close EditorBar Menu while PopMenu is Open
                if (IsEditorBarOpen || popDrawingTool.IsOpen == true)
                {
                    popEditorBar.Visibility = popEditorBarHor.Visibility = EditorbarRealBorder.Visibility = EditorbarRealBorderHor.Visibility = EditorbarFakeBorder.Visibility = EditorbarFakeBorderHor.Visibility = Visibility.Hidden;
                    btn_EditorBar.IsChecked = false;
                    btn_EditorBarHor.IsChecked = false;
                    IsEditorBarOpen = false;
                    popDrawingTool.IsOpen = false;
                }

                //暫停計時器
                TimerClock.Stop();

                // Same toggle and placement as the external-display branch, but sized from
                // SystemParameters.PrimaryScreenWidth/Height. These are doubles, so the fractions
                // are not truncated.
                if (popWidth.IsOpen == false)
                {
                    popWidth.IsOpen = true;
                    if (ToolbarRealBorderHor.IsVisible == true)
                    {
                        GetOsInfo getInfo = new GetOsInfo();
                        if (getInfo.getOSName() == "Vista")
                        {
                            if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                            {
                                // Example: a 1920-wide primary screen gives -(5760 / 5) = -1152.
                                popWidth.HorizontalOffset = -(SystemParameters.PrimaryScreenWidth * 3 / 5);
                                popWidth.VerticalOffset = (SystemParameters.PrimaryScreenHeight * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5);
                            }
                            else
                            {
                                popWidth.HorizontalOffset = (SystemParameters.PrimaryScreenWidth * 2 / 5) - (InkCanvasStatus.btnHeight * 2.5);
                                popWidth.VerticalOffset = (SystemParameters.PrimaryScreenHeight * 3 / 4) - (InkCanvasStatus.btnHeight * 4.5);
                            }
                        }
                        else
                        {
                            if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                            {
                                popWidth.HorizontalOffset = -(SystemParameters.PrimaryScreenWidth * 3 / 5);
                                popWidth.VerticalOffset = (SystemParameters.PrimaryScreenHeight * 3 / 4) - ((InkCanvasStatus.btnHeight * 4) - 10);
                            }
                            else
                            {
                                popWidth.HorizontalOffset = (SystemParameters.PrimaryScreenWidth * 2 / 5) - (InkCanvasStatus.btnHeight * 2.5);
                                popWidth.VerticalOffset = (SystemParameters.PrimaryScreenHeight * 3 / 4) - ((InkCanvasStatus.btnHeight * 4) - 10);
                            }
                        }
                    }
                    else
                    {
                        if (ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
                        {
                            GetOsInfo getInfo = new GetOsInfo();
                            // As in the external-display branch, XP or a 64-bit system puts the
                            // popup at mainToolbar.Width regardless of alignment.
                            if (getInfo.getOSName() == "XP" || getInfo.getOSArchitecture() == 64)
                            {
                                popWidth.HorizontalOffset = mainToolbar.Width;
                                popWidth.VerticalOffset = 0;
                            }
                            else
                            {
                                popWidth.VerticalOffset = 0;
                                popWidth.HorizontalOffset = -(popWidth.Width);
                            }
                        }
                        else
                        {
                            GetOsInfo getInfo = new GetOsInfo();
                            if (getInfo.getOSName() == "XP" || getInfo.getOSArchitecture() == 64)
                            {
                                popWidth.HorizontalOffset = mainToolbar.Width;
                                popWidth.VerticalOffset = 0;
                            }
                            else
                            {
                                popWidth.HorizontalOffset = InkCanvasStatus.btnWidth + 10;
                                popWidth.VerticalOffset = 0;
                            }
                        }
                    }
                }
                else
                {
                    popWidth.IsOpen = false;
                }
                createGridOfColor();
            }
        }

        /// <summary>
        /// Closing the popup from its own close text also calls UpdateBtnStatus, so the toolbar
        /// buttons' checked states are brought back in line with the current mode.
        /// </summary>
        private void txtPopWidthClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
            popWidth.IsOpen = false;
            UpdateBtnStatus();
        }

        // 畫筆顏色
        private void createGridOfColor()
        {
            // adornerLayer stays null until btn_Rotation_Click first fetches it. Removing the
            // current adorner ends any rotation in progress before the swatches are rebuilt.
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }

            // Clearing first keeps repeated calls from adding another 18 buttons each time.
            ugColors.Children.Clear();
            // Five grey steps from white down to black come first, followed by 13 fully saturated
            // hues.
            AddColor(Colors.White);
            AddColor(System.Windows.Media.Color.FromRgb(192, 192, 192));
            AddColor(System.Windows.Media.Color.FromRgb(128, 128, 128));
            AddColor(System.Windows.Media.Color.FromRgb(64, 64, 64));
            AddColor(System.Windows.Media.Color.FromRgb(0, 0, 0));
            int hueCount = 13;
            for (int i = 0; i < hueCount; i++)
            {
                // Hue runs from 0 to 0.9 in 12 equal steps of 0.075, so the last swatch stops
                // short of wrapping back to red. Example: i = 0 gives hue 0, pure red (255,0,0); i
                // = 12 gives 0.9, which HsvToColor turns into (255,0,153).
                double h = 0.9 * i / (hueCount - 1);
                System.Windows.Media.Color c = HsvToColor(h, 1.0, 1.0);
                AddColor(c);
            }
        }

        /// <summary>
        /// Horizontal-toolbar copy of createGridOfColor. It fills ugColorsHor with the same 5 greys
        /// and 13 hues, and each swatch goes to the same click handler.
        /// </summary>
        private void createGridOfColorHor()
        {
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }

            ugColorsHor.Children.Clear();
            AddColorHor(Colors.White);
            AddColorHor(System.Windows.Media.Color.FromRgb(192, 192, 192));
            AddColorHor(System.Windows.Media.Color.FromRgb(128, 128, 128));
            AddColorHor(System.Windows.Media.Color.FromRgb(64, 64, 64));
            AddColorHor(System.Windows.Media.Color.FromRgb(0, 0, 0));
            int hueCount = 13;
            for (int i = 0; i < hueCount; i++)
            {
                double h = 0.9 * i / (hueCount - 1);
                System.Windows.Media.Color c = HsvToColor(h, 1.0, 1.0);
                AddColorHor(c);
            }
        }

        /// <summary>
        /// Converts hue, saturation and value, each expected in 0..1, to an opaque RGB colour. The
        /// hue circle is split into six 60-degree sectors, and within a sector one channel is held
        /// at val, one at p and one ramps through q or t. Example: hue 0.075 becomes 0.45, so
        /// sector 0 with f = 0.45 gives t = 0.45, and the result is (255,114,0) after truncation.
        /// </summary>
        public static Color HsvToColor(double hue, double sat, double val)
        {
            double nRed = 0.0, nGreen = 0.0, nBlue = 0.0;
            // Zero saturation means no hue, so all three channels take val and the hue argument is
            // ignored.
            if (sat == 0)
            {
                // 灰階
                nRed = nGreen = nBlue = val;
            }
            else
            {
                // 色盤
                if (hue == 1.0)
                {
                    // Exactly 1.0 is the same angle as 0.0, and folding it back keeps Floor(hue *
                    // 6) within the six switch cases. A hue outside [0,1] matches no case and
                    // returns black.
                    hue = 0.0;
                }
                hue = hue * 6.0;
                // i selects the sector (0 to 5), and f is how far the hue lies into that sector,
                // from 0 to just under 1.
                int i = (int)Math.Floor(hue);
                double f = hue - i;
                // p is the lowest channel level. q falls and t rises across a sector, and with sat
                // = 1, p = 0, q = val * (1 - f) and t = val * f.
                double p = val * (1.0 - sat);
                double q = val * (1.0 - (sat * f));
                double t = val * (1.0 - (sat * (1 - f)));
                switch (i)
                {
                    case 0:
                        nRed = val;
                        nGreen = t;
                        nBlue = p;
                        break;
                    case 1:
                        nRed = q;
                        nGreen = val;
                        nBlue = p;
                        break;
                    case 2:
                        nRed = p;
                        nGreen = val;
                        nBlue = t;
                        break;
                    case 3:
                        nRed = p;
                        nGreen = q;
                        nBlue = val;
                        break;
                    case 4:
                        nRed = t;
                        nGreen = p;
                        nBlue = val;
                        break;
                    case 5:
                        nRed = val;
                        nGreen = p;
                        nBlue = q;
                        break;
                }
            }

            // Casting to byte truncates rather than rounds, so 0.45 * 255 = 114.75 becomes 114.
            // Channel values in 0..1 stay within 0..255.
            return System.Windows.Media.Color.FromRgb((byte)(nRed * 255), (byte)(nGreen * 255), (byte)(nBlue * 255));
        }

        /// <summary>
        /// Each swatch carries its colour only in its Background brush. ColorSwatch_Click reads the
        /// colour back from there, so no separate colour list is kept.
        /// </summary>
        private void AddColor(System.Windows.Media.Color c)
        {
            System.Windows.Controls.Button b = new System.Windows.Controls.Button();
            b.Background = new SolidColorBrush(c);
            b.Foreground = Brushes.Transparent;
            b.BorderBrush = Brushes.Transparent;
            // Horizontal and vertical swatches share this handler.
            b.Click += new RoutedEventHandler(ColorSwatch_Click);
            ugColors.Children.Add(b);
        }

        private void AddColorHor(System.Windows.Media.Color c)
        {
            System.Windows.Controls.Button b = new System.Windows.Controls.Button();
            b.Background = new SolidColorBrush(c);
            b.Foreground = Brushes.Transparent;
            b.BorderBrush = Brushes.Transparent;
            b.Click += new RoutedEventHandler(ColorSwatch_Click);
            ugColorsHor.Children.Add(b);
        }

        /// <summary>
        /// Switches to a custom-colour pen using the colour of the swatch that was clicked. It
        /// updates the canvas attributes, both toolbar icons and InkCanvasStatus, then closes the
        /// popup and returns the canvas to ink mode.
        /// </summary>
        private void ColorSwatch_Click(object sender, RoutedEventArgs e)
        {

            CurrentMode = (int)EditingModeId.CustomPen;

            // Releases the mouse hook stored in MouseHook._hookID before the canvas takes input
            // again.
            MouseHook.UnhookWindowsHookEx(MouseHook._hookID);
            //Clear selection
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }

            // The sender must be one of the swatch buttons built by AddColor or AddColorHor, whose
            // Background is always a SolidColorBrush.
            currColor=(((sender as System.Windows.Controls.Button).Background as SolidColorBrush)).Color;
            inkCanv_draw.DefaultDrawingAttributes.Color = currColor;
            btn_PenWidth_Icon.Background = new SolidColorBrush(currColor);
            btn_PenWidth_IconHor.Background = new SolidColorBrush(currColor);
            InkCanvasStatus.CurrentPenColor = EditingModeId.CustomPen.ToString();

            // The highlighter keeps its own tip size, 5 wide and 20 high, and the width label
            // shows "20" regardless of CurrentPenWidth.
            if (inkCanv_draw.DefaultDrawingAttributes.IsHighlighter)
            {
                inkCanv_draw.DefaultDrawingAttributes.Width = 5;
                inkCanv_draw.DefaultDrawingAttributes.Height = 20;
                btn_PenWidth_text.Text = "20";
                btn_PenWidth_textHor.Text = "20";
            }
            else
            {
                // A normal pen gets a round tip whose width and height equal the shared
                // CurrentPenWidth.
                inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = InkCanvasStatus.CurrentPenWidth;
                inkCanv_draw.DefaultDrawingAttributes.StylusTip = StylusTip.Ellipse;

                // Single-digit widths are zero-padded, so 6 shows "06", the same form as the
                // labels btnPenSize switches on.
                if (InkCanvasStatus.CurrentPenWidth < 10)
                {
                    btn_PenWidth_text.Text = "0" + InkCanvasStatus.CurrentPenWidth.ToString();
                    btn_PenWidth_textHor.Text = "0" + InkCanvasStatus.CurrentPenWidth.ToString();
                }
                else
                {
                    btn_PenWidth_text.Text = InkCanvasStatus.CurrentPenWidth.ToString();
                    btn_PenWidth_textHor.Text = InkCanvasStatus.CurrentPenWidth.ToString();
                }
            }
            btn_PenWidth_Icon.Background = new SolidColorBrush(inkCanv_draw.DefaultDrawingAttributes.Color);
            btn_PenWidth_IconHor.Background = new SolidColorBrush(inkCanv_draw.DefaultDrawingAttributes.Color);

            // A ShapeFlag of 0 means no shape tool is active. Any other value is passed back to
            // DrawShape after the attributes change.
            if (ShapeFlag != 0)
            {
                DrawShape(ShapeFlag);
            }

            // Both the shared InkCanvasStatus mode and the canvas's own mode are set, because
            // other handlers read the shared value back, as btn_EraserAll_Click does.
            InkCanvasStatus.EditingMode = InkCanvasEditingMode.Ink;
            inkCanv_draw.EditingMode = InkCanvasEditingMode.Ink;
            inkCanv_draw.IsEnabled = true;
            // borderImage is made nearly transparent, but not fully, whenever the canvas is
            // enabled for drawing. The other tool handlers set the same value.
            borderImage.Opacity = 0.01;
            popWidth.IsOpen = false;
            UpdateInkCanvas();
        }

        /// <summary>
        /// The button's Content text is the size: "02" through "10" map to 2 to 10 units. Any other
        /// label falls back to 2, but that label is still copied into the width text.
        /// </summary>
        private void btnPenSize(object sender, RoutedEventArgs e)
        {

            System.Windows.Controls.Button b = e.Source as System.Windows.Controls.Button;
            switch (b.Content.ToString())
            {
                case "02":
                    inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = 2;
                    break;
                case "04":
                    inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = 4;
                    break;
                case "06":
                    inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = 6;
                    break;
                case "08":
                    inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = 8;
                    break;
                case "10":
                    inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = 10;
                    break;
                default:
                    inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = 2;
                    break;
            }

            btn_PenWidth_text.Text = b.Content.ToString();
            btn_PenWidth_textHor.Text = b.Content.ToString();
            // The chained assignment copies Width into Height and then into the shared
            // CurrentPenWidth, so the pen stays square and later handlers pick up the new size.
            InkCanvasStatus.CurrentPenWidth = inkCanv_draw.DefaultDrawingAttributes.Height = inkCanv_draw.DefaultDrawingAttributes.Width;
            inkCanv_draw.EditingMode = InkCanvasEditingMode.None;
            // The eraser is kept at four times the pen width. Example: width 6 gives a 24 by 24
            // rectangle.
            inkCanv_draw.EraserShape = new RectangleStylusShape(InkCanvasStatus.CurrentPenWidth * 4, InkCanvasStatus.CurrentPenWidth * 4);

            if (ShapeFlag != 0)
            {
                DrawShape(ShapeFlag);
            }

            popWidth.IsOpen = false;
            UpdateInkCanvas();
        }

        private void btn_PenColor_Click(object sender, RoutedEventArgs e)
        {
        }

        private void txtpopColorClose_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Maps a button's Content name to a fixed RGB colour, and any unlisted name falls back to
        /// green. Only the canvas attributes change here; currColor and the toolbar icon are left
        /// as they are.
        /// </summary>
        private void btnPenColorSelected(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button b = e.Source as System.Windows.Controls.Button;
            switch (b.Content.ToString())
            {
                case "Red":
                    inkCanv_draw.DefaultDrawingAttributes.Color = System.Windows.Media.Color.FromRgb(255, 0, 0);
                    break;
                case "Green":
                    inkCanv_draw.DefaultDrawingAttributes.Color = System.Windows.Media.Color.FromRgb(0, 255, 0);
                    break;
                case "Blue":
                    inkCanv_draw.DefaultDrawingAttributes.Color = System.Windows.Media.Color.FromRgb(0, 0, 255);
                    break;
                case "Black":
                    inkCanv_draw.DefaultDrawingAttributes.Color = System.Windows.Media.Color.FromRgb(0, 0, 0);
                    break;
                case "White":
                    inkCanv_draw.DefaultDrawingAttributes.Color = System.Windows.Media.Color.FromRgb(255, 255, 255);
                    break;
                default:
                    inkCanv_draw.DefaultDrawingAttributes.Color = System.Windows.Media.Color.FromRgb(0, 255, 0);
                    break;
            }

            // The shared mode is set to ink only when no shape tool is active, so a running shape
            // tool keeps its mode and is refreshed through DrawShape below.
            if (ShapeFlag == 0)
            {
                InkCanvasStatus.EditingMode = InkCanvasEditingMode.Ink;
            }

            inkCanv_draw.IsEnabled = true;
            borderImage.Opacity = 0.01;

            //Set color of shape
            if (ShapeFlag != 0)
            {
                DrawShape(ShapeFlag);
            }
            UpdateInkCanvas();
        }

        /// <summary>
        /// Switches to point erasing. Any shape tool is cancelled first, so the next strokes erase
        /// instead of drawing shapes.
        /// </summary>
        private void btn_Eraser_Click(object sender, RoutedEventArgs e)
        {
            CurrentMode = (int)EditingModeId.PointEraser;
            //Clear selection
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }

            // changeEraserSize also sets the canvas's own mode to None. The shared mode written
            // next is the one UpdateInkCanvas works from.
            changeEraserSize();

            InkCanvasStatus.EditingMode = InkCanvasEditingMode.EraseByPoint;

            if (ShapeFlag != 0)
            {
                // Resetting all the shape state together stops a half-drawn shape from being
                // resumed once the eraser is in use.
                ShapeFlag = 0;
                ShapeStyle = null;
                isDrawing = false;
                ClickCount = 0;
                DropShape = false;
                InkCanvasStatus.EditingMode = InkCanvasEditingMode.EraseByPoint;
                btn_Eraser.IsChecked = true;
            }

            inkCanv_draw.DefaultDrawingAttributes.StylusTip = StylusTip.Ellipse;
            // Example: CurrentPenWidth 4 gives a 16 by 16 eraser, the same size changeEraserSize
            // has just set.
            inkCanv_draw.EraserShape = new RectangleStylusShape(InkCanvasStatus.CurrentPenWidth * 4, InkCanvasStatus.CurrentPenWidth * 4);
            btn_Eraser.IsChecked = true;
            inkCanv_draw.IsEnabled = true;
            borderImage.Opacity = 0.01;
            UpdateInkCanvas();
        }


        private void btn_Spotlight_Click(object sender, RoutedEventArgs e)
        {
            StartTool("SpotLight.exe");
        }

        /// <summary>
        /// Starts the spotlight or curtain tool.
        /// </summary>
        private void StartTool(string exeName)
        {
            // Launches a helper executable from the application's startup folder as a separate
            // process. This window does not keep a reference to it and does not wait for it.
            GetOsInfo getInfo = new GetOsInfo();

            // The tool is started only if its executable sits in the application's startup
            // folder. Otherwise the click does nothing.
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\" + exeName))
            {
                // All four spotlight and curtain buttons, in both toolbar orientations, are
                // disabled before the launch. They are not re-enabled in this method.
                btn_SpotlightHor.IsEnabled = false;
                btn_CurtainHor.IsEnabled = false;
                btn_Spotlight.IsEnabled = false;
                btn_Curtain.IsEnabled = false;
                if (getInfo.getOSName() != "XP")
                {
                    // This sleep runs on the UI thread, pausing the window for 200 ms before the
                    // launch on any system that GetOsInfo does not report as "XP".
                    System.Threading.Thread.Sleep(200);
                }
                //Open the tool
                ProcessStartInfo Info = new ProcessStartInfo(System.Windows.Forms.Application.StartupPath + "\\" + exeName);
                Info.CreateNoWindow = false;
                Info.UseShellExecute = true;
                Process myProcess = Process.Start(Info);
                // A timeout of 0 returns at once, so the tool keeps running. Close then releases
                // only the Process object, not the tool itself.
                myProcess.WaitForExit(0);
                myProcess.Close();
            }
        }

        /// <summary>
        /// Resizes both the drawing tip and the eraser rectangle to four times the shared pen
        /// width, without changing CurrentPenWidth. The canvas mode is set to None, and callers set
        /// the shared mode and call UpdateInkCanvas afterwards.
        /// </summary>
        private void changeEraserSize()
        {
            inkCanv_draw.DefaultDrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Height = InkCanvasStatus.CurrentPenWidth * 4;
            inkCanv_draw.EditingMode = InkCanvasEditingMode.None;
            inkCanv_draw.EraserShape = new RectangleStylusShape(InkCanvasStatus.CurrentPenWidth * 4, InkCanvasStatus.CurrentPenWidth * 4);
        }

        private void btn_EraserAll_Click(object sender, RoutedEventArgs e)
        {
            //Clear selection
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            // Removes every stroke, selected or not. The canvas mode is then restored from the
            // shared InkCanvasStatus value, so the tool that was active stays active.
            inkCanv_draw.Strokes.Clear();
            inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;

            UpdateInkCanvas();
        }

        /// <summary>
        /// Toggles the editor bar with an animation. Opening widens the fake border from 0 to the
        /// real border's width in 0.2 s while the real border fades in over 1 s. Closing shrinks
        /// the fake border back to 0 and hides the real bar at once.
        /// </summary>
        private void btn_EditorBar_Click(object sender, RoutedEventArgs e)
        {
            popWidth.IsOpen = popDrawingTool.IsOpen = false;
            CurrentMode = (int)EditingModeId.EditorTool;
            if (inkCanv_draw.DefaultDrawingAttributes.IsHighlighter)
            {
                btn_MarkerPen.IsChecked = true;
            }
            else
            {
                btn_MarkerPen.IsChecked = false;
            }

            // create a name scope for this page. [**register the border**]
            NameScope.SetNameScope(this, new NameScope());
            // register both border objects
            RegisterName(EditorbarFakeBorder.Name, EditorbarFakeBorder);
            RegisterName(EditorbarRealBorder.Name, EditorbarRealBorder);

            // Create an animation to slide the first border out. [**create a translateTransform property**]
            TranslateTransform myTranslateTransform01 = new TranslateTransform();
            // register the TranslateTransform so we can refer to it later
            this.RegisterName("AnimatedTranslateTransform", myTranslateTransform01);
            // set the RenderTransform of the shape
            EditorbarFakeBorder.RenderTransform = myTranslateTransform01;

            // create the animation stored in it
            DoubleAnimation do1 = new DoubleAnimation();
            do1.From = 0;
            // The width is animated on the fake border, using the real border's Width as the
            // target so both end at the same size.
            do1.To = EditorbarRealBorder.Width;
            do1.Duration = new Duration(TimeSpan.FromSeconds(0.2));
            // target it to our border's Width property
            Storyboard.SetTargetName(do1, EditorbarFakeBorder.Name);
            Storyboard.SetTargetProperty(do1, new PropertyPath(WidthProperty));

            // create the animation stored in it
            DoubleAnimation myDoubleAnimation02 = new DoubleAnimation();
            myDoubleAnimation02.From = 0;
            myDoubleAnimation02.To = 1;
            myDoubleAnimation02.Duration = new Duration(TimeSpan.FromSeconds(1));
            // target it to our border's Opacity property
            Storyboard.SetTargetName(myDoubleAnimation02, EditorbarRealBorder.Name);
            Storyboard.SetTargetProperty(myDoubleAnimation02, new PropertyPath(OpacityProperty));


            DoubleAnimation do2 = new DoubleAnimation();
            do2.From = EditorbarFakeBorder.Width;
            do2.To = 0;
            do2.Duration = new Duration(TimeSpan.FromSeconds(0.2));
            // target it to our border's Width property
            Storyboard.SetTargetName(do2, EditorbarFakeBorder.Name);
            Storyboard.SetTargetProperty(do2, new PropertyPath(WidthProperty));

            // Begin(this) resolves the target names in the window's NameScope, so it must come
            // after the registrations above.
            myStoryboard01 = new Storyboard();
            // IsEditorBarOpen records which way the next click goes, and the width popup handler
            // also sets it to false when it hides the bar.
            if (IsEditorBarOpen == false)
            {
                myStoryboard01.Children.Add(do1);
                myStoryboard01.Children.Add(myDoubleAnimation02);
                myStoryboard01.Begin(this);
                // When opening, the real bar is made visible at the same moment its opacity
                // animation starts from 0.
                popEditorBar.Visibility = EditorbarRealBorder.Visibility = EditorbarFakeBorder.Visibility = Visibility.Visible;
                IsEditorBarOpen = true;
            }
            else
            {
                myStoryboard01.Children.Add(do2);
                myStoryboard01.Begin(this);
                // When closing, the fake border is left visible so its shrinking width stays on
                // screen.
                popEditorBar.Visibility = EditorbarRealBorder.Visibility = Visibility.Hidden;
                IsEditorBarOpen = false;
            }
        }


        /// <summary>
        /// Enables the canvas in the selection tool. The shared mode is set here, and
        /// UpdateInkCanvas applies it.
        /// </summary>
        private void btn_Select_Click(object sender, RoutedEventArgs e)
        {
            CurrentMode = (int)EditingModeId.SelectionTool;
            inkCanv_draw.IsEnabled = true;
            borderImage.Opacity = 0.01;

            btn_MarkerPen.IsChecked = false;
            InkCanvasStatus.EditingMode = InkCanvasEditingMode.Select;
            btn_Select.IsChecked = true;
            UpdateInkCanvas();
        }

        private void btn_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            btn_Select.IsChecked = true;
            // Selects every stroke on the canvas. The canvas mode is not changed here, only the
            // shared value.
            inkCanv_draw.Select(inkCanv_draw.Strokes);
            InkCanvasStatus.EditingMode = InkCanvasEditingMode.Select;
        }

        /// <summary>
        /// Wraps the current selection in a Rotation adorner. With nothing selected, a message is
        /// shown and the selection tool is switched on instead.
        /// </summary>
        private void btn_Rotation_Click(object sender, RoutedEventArgs e)
        {
            CurrentMode = (int)EditingModeId.Rotation;
            //Clear selection
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }

            btn_MarkerPen.IsChecked = false;
            InkCanvasStatus.EditingMode = InkCanvasEditingMode.Select;
            StrokeCollection sc = inkCanv_draw.GetSelectedStrokes();
            if (sc.Count != 0)
            {
                // The strokes are kept in sc, and the canvas's own selection is cleared, so only
                // the rotation adorner surrounds them.
                inkCanv_draw.Select(null, null);
                //選擇後動畫
                if (adornerLayer == null)
                {
                    // The adorner layer is fetched once and reused, and other handlers check it
                    // for null before removing the adorner.
                    adornerLayer = AdornerLayer.GetAdornerLayer(inkCanv_draw);
                }
                else
                {
                    adornerLayer.Remove(adorner);
                }
                adorner = new Rotation(inkCanv_draw, sc);
                adornerLayer.Add(adorner);
            }
            else
            {
                System.Windows.MessageBox.Show(ObjectMsg, ObjectTitle);
                // Passing nulls is safe here because btn_Select_Click does not read its arguments.
                btn_Select_Click(null, null);
                btn_Select.IsChecked = true;
            }

            UpdateInkCanvas();
        }

        /// <summary>
        /// Removes the selected strokes from the canvas and leaves the selection tool active. With
        /// no selection, a prompt is shown instead.
        /// </summary>
        private void btn_Delete_Click(object sender, RoutedEventArgs e)
        {
            //Clear selection
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            btn_MarkerPen.IsChecked = false;
            InkCanvasStatus.EditingMode = InkCanvasEditingMode.Select;
            btn_Select.IsChecked = true;

            //刪除選取筆劃
            if (inkCanv_draw.GetSelectedStrokes().Count > 0)
            {
                foreach (Stroke stroke in inkCanv_draw.GetSelectedStrokes())
                {
                    inkCanv_draw.Strokes.Remove(stroke);
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Please Select Objects first.");
                InkCanvasStatus.EditingMode = InkCanvasEditingMode.Select;
            }

            UpdateInkCanvas();
        }

        // 關閉所有彈出視窗
        private void CloseAllMenu()
        {
            // Closes the width and drawing-tool popups. The editor bar and its IsEditorBarOpen
            // flag are left as they are.
            popWidth.IsOpen = popDrawingTool.IsOpen = false;
        }
    }
}
