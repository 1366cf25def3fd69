/*
 * Implements the save button, a background snapshot save, the whiteboard toggle and the page
 * up/down buttons of the ink pad window. Both save paths first clear shape previews and the
 * selection and remember the canvas editing mode. They then grab a screen into inkCanvBg when the
 * whiteboard is off, render inkCanv_draw to a file, and finally clear the background and restore
 * the mode, and on "XP" the Topmost flag. b_WhiteBoardFlag is the state these handlers share:
 * btn_WhiteBoard_Click flips it, and the save paths and page buttons branch on it. When it is set,
 * the page buttons load or drop a background image, and when it is clear they send Page Up/Page
 * Down keystrokes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LightPenIII
{
    /// <summary>
    /// InkPadWindow.xaml 的互動邏輯
    /// </summary>
    public partial class InkPadWindow : Window
    {
        /// <summary>
        /// 儲存螢幕及白板內容
        /// </summary>
        private void btn_Save_Click(object sender, RoutedEventArgs args)
        {
            // When this flag is set, the first non-primary screen, the one the window is on, is
            // captured. The whole save flow below (capture, dialog, restore) runs once for it.
            if (ExtWindowflag == true)
            {
                // The loop body runs only for a screen whose Primary is false, and the break at
                // its end stops the walk there. On a machine with a single monitor the body never
                // runs, so with ExtWindowflag set the click does nothing at all.
                foreach (System.Windows.Forms.Screen s in System.Windows.Forms.Screen.AllScreens)
                {
                    if (!s.Primary)
                    {
                        GetOsInfo os1 = new GetOsInfo();
                        // btn_OSK_Click is invoked with a null sender and null args, so it must
                        // not rely on either. The call is skipped when getOSName returns "Vista".
                        if (os1.getOSName() != "Vista")
                        {
                            btn_OSK_Click(null, null);
                        }
                        //取消前者繪圖 釋放Mouse
                        ClickCount = 0;
                        // The seven preview elements are removed from inkCanv_shape one by one,
                        // and ClickCount is reset just before, so shape drawing starts over after
                        // the save.
                        inkCanv_shape.Children.Remove(elips);
                        inkCanv_shape.Children.Remove(rectangle);
                        inkCanv_shape.Children.Remove(triangle01);
                        inkCanv_shape.Children.Remove(triangle02);
                        inkCanv_shape.Children.Remove(line);
                        inkCanv_shape.Children.Remove(ShapeCenter);
                        inkCanv_shape.Children.Remove(SecondptE);
                        // adornerLayer can be null at this point, so the adorner is removed only
                        // when a layer exists.
                        if (adornerLayer != null)
                        {
                            adornerLayer.Remove(adorner);
                        }
                        //儲存當時模式
                        InkCanvasStatus.EditingMode = inkCanv_draw.EditingMode;
                        // Select(null, null) empties the stroke and element selection of
                        // inkCanv_draw, so no strokes stay selected while the screen is grabbed
                        // and the canvas is rendered.
                        if (inkCanv_draw.GetSelectedStrokes().Count > 0)
                        {
                            inkCanv_draw.Select(null, null);
                        }
                        // On "XP" Topmost is dropped for the length of the save and set back after
                        // the dialog closes, in the same branch.
                        if (os1.getOSName() == "XP")
                            Topmost = false;
                        // Outside whiteboard mode the window is minimized and the ink canvas
                        // hidden before the grab, so the copied pixels come from what lies beneath
                        // the window.
                        if (b_WhiteBoardFlag == false)
                        {
                            this.WindowState = System.Windows.WindowState.Minimized;
                            inkCanv_draw.Visibility = Visibility.Hidden; //隱藏白板
                        }
                        //拍螢幕圖
                        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(s.Bounds.Width, s.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        // The full bounds of screen s are copied into a 32-bit ARGB bitmap
                        // starting at its origin. For a 1920x1080 screen at X 1920, desktop
                        // columns 1920 to 3839 land in bitmap columns 0 to 1919.
                        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                        g.CopyFromScreen(s.Bounds.X, s.Bounds.Y, 0, 0, s.Bounds.Size, System.Drawing.CopyPixelOperation.SourceCopy);
                        g.Dispose();
                        // The GDI+ bitmap is saved as BMP into one stream, and the BitmapImage
                        // reads from a second stream over a copy of those bytes. That copy is what
                        // lets the GDI+ bitmap be disposed a few lines later.
                        MemoryStream ms = new MemoryStream();
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        BitmapImage bigImage = new BitmapImage();
                        bigImage.BeginInit();
                        bigImage.StreamSource = new MemoryStream(ms.ToArray());
                        bigImage.EndInit();
                        // inkCanvBg is sized to the screen's pixel bounds in both modes. Only
                        // outside whiteboard mode does its Source become the grabbed image.
                        inkCanvBg.Width = s.Bounds.Width;
                        inkCanvBg.Height = s.Bounds.Height;
                        if (b_WhiteBoardFlag == false) //白板時不要拍螢幕畫面
                        {
                            inkCanvBg.Source = bigImage;
                        }
                        bitmap.Dispose();

                        // The window is maximized and the canvas shown again only after
                        // CopyFromScreen has run, which keeps the window itself out of the grabbed
                        // pixels.
                        if (b_WhiteBoardFlag == false) //白板時不要視窗回復
                        {
                            inkCanv_draw.Visibility = Visibility.Visible; //顯示白板
                            this.WindowState = System.Windows.WindowState.Maximized;
                        }

                        // The window of class OSKMainClass is looked up and handed to ShowWindow
                        // before the save dialog opens. Every process whose name starts with osk
                        // is killed again once the dialog is done.
                        IntPtr key = NativeWin32.FindWindow("OSKMainClass", null);
                        NativeWin32.ShowWindow(key, 1);
                        Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

                        // FilterIndex is 1-based and follows this order: 1 jpg, 2 bmp, 3 png, 4
                        // tiff, 5 gif, 6 wdp, 7 isf. The test against 7 and the switch below
                        // depend on that order, so a new entry must keep them in step.
                        dlg.Filter = "Jpeg files (*.jpg)|*.jpg|Bitmap files (*.bmp)|*.bmp|Png files (*.png)|*.png|TIFF files (*.tiff)|*.tiff|Gif files (*.gif)|*.gif|Windows media photo files (*.wdp)|*.wdp|Ink Serialized Format (*.isf)|*.isf";
                        InkCanvasStatus.EditingMode = inkCanv_draw.EditingMode;
                        // The dialog opens with the name kept in InkCanvasStatus.saveFileName as
                        // its proposed file name.
                        dlg.FileName = InkCanvasStatus.saveFileName;

                        // The timer is stopped and disabled for the modal dialog and the write. It
                        // is re-enabled and started at the end of this branch whatever the dialog
                        // returns.
                        TimerClock.Stop();               //關閉記時器
                        TimerClock.IsEnabled = false;
                        // Value is true only when the user confirms. Cancelling skips the write
                        // but not the clean-up steps that follow the if.
                        if (dlg.ShowDialog(this).Value)  //按下確定
                        {
                            try
                            {
                                // FileMode.Create truncates an existing file or makes a new one.
                                // Any exception thrown while opening, rendering or encoding lands
                                // in the catch, which clears the background, restores the mode and
                                // shows the message.
                                using (FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write))
                                {
                                    // Indexes 1 to 6 render the canvas as a picture. Index 7
                                    // writes the ink strokes themselves instead.
                                    if (dlg.FilterIndex != 7)
                                    {
                                        // The left margin, parsed from its string form, is taken
                                        // off both the width and the height. With ActualWidth
                                        // 1920, ActualHeight 1080 and a left margin of 40, the
                                        // bitmap is 1880 by 1040. A fractional margin such as 40.5
                                        // makes int.Parse throw, and the catch reports it.
                                        int marginLeft = int.Parse(inkCanv_draw.Margin.Left.ToString());
                                        // Render draws inkCanv_draw and its visual children from
                                        // the canvas origin, so anything past the reduced width
                                        // and height is cut off on the right and bottom.
                                        RenderTargetBitmap rtb = new RenderTargetBitmap((int)inkCanv_draw.ActualWidth - marginLeft, (int)inkCanv_draw.ActualHeight - marginLeft, 0, 0, PixelFormats.Default);
                                        rtb.Render(inkCanv_draw);

                                        // Each case wraps the single rendered frame in its own
                                        // encoder and writes it to fs. Only 1 to 6 reach this
                                        // switch, since 7 takes the other branch.
                                        switch (dlg.FilterIndex)
                                        {
                                            case 1:
                                                {
                                                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                                                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                                                    encoder.Save(fs);
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                                                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                                                    encoder.Save(fs);
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                                                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                                                    encoder.Save(fs);
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    TiffBitmapEncoder encoder = new TiffBitmapEncoder();
                                                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                                                    encoder.Save(fs);
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    GifBitmapEncoder encoder = new GifBitmapEncoder();
                                                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                                                    encoder.Save(fs);
                                                    break;
                                                }
                                            case 6:
                                                {
                                                    WmpBitmapEncoder encoder = new WmpBitmapEncoder();
                                                    encoder.Frames.Add(BitmapFrame.Create(rtb));
                                                    encoder.Save(fs);
                                                    break;
                                                }
                                        }
                                        // The stream is closed here, inside the using block,
                                        // before the background and mode are reset; the dispose at
                                        // the end of the block follows it.
                                        fs.Close();
                                        inkCanvBg.Source = null; //清除白板背景
                                        inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                                    }
                                    else
                                    {
                                        // StrokeCollection.Save writes the strokes in Ink
                                        // Serialized Format. The canvas background and inkCanvBg
                                        // are not part of that file.
                                        inkCanv_draw.Strokes.Save(fs);
                                        fs.Close();
                                        inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // On any failure the same reset runs, and the exception text is
                                // shown with the window title as caption.
                                inkCanvBg.Source = null; //清除白板背景
                                inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                                MessageBox.Show(ex.Message, Title);
                            }
                        }
                        // These steps run after a confirmed, cancelled or failed dialog alike, so
                        // inkCanvBg never keeps the screenshot once the save attempt is over.
                        inkCanvBg.Source = null; //清除白板背景
                        inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                        // The test uses the mode remembered before the dialog. When that mode is
                        // None and DropShape is false, the canvas is disabled and borderImage set
                        // fully transparent.
                        if ((InkCanvasStatus.EditingMode == InkCanvasEditingMode.None) && (DropShape == false)) //組合按下且非繪圖模式
                        {
                            inkCanv_draw.IsEnabled = false;
                            borderImage.Opacity = 0;
                        }

                        if (os1.getOSName() == "XP")
                            Topmost = true;

                        // Every running process whose name begins with osk is ended, not only the
                        // window shown before the dialog. Kill throws if a process cannot be
                        // ended, and this method has no catch around it.
                        foreach (System.Diagnostics.Process P in System.Diagnostics.Process.GetProcesses())
                        {
                            if (P.ProcessName.StartsWith("osk"))
                            {
                                P.Kill();
                            }
                        }
                        TimerClock.IsEnabled = true;
                        TimerClock.Start();         //計時器重新開啟
                        // Ends the screen walk, so at most one screen is saved per click.
                        break;
                    }
                }
            }
            else
            {
                // Without ExtWindowflag the same flow runs once against Screen.PrimaryScreen, with
                // no loop. Its steps match the other branch one for one, so a change to one copy
                // needs the same change in the other.
                GetOsInfo os1 = new GetOsInfo();
                if (os1.getOSName() != "Vista")
                {
                    btn_OSK_Click(null, null);
                }
                //取消前者繪圖 釋放Mouse
                ClickCount = 0;
                inkCanv_shape.Children.Remove(elips);
                inkCanv_shape.Children.Remove(rectangle);
                inkCanv_shape.Children.Remove(triangle01);
                inkCanv_shape.Children.Remove(triangle02);
                inkCanv_shape.Children.Remove(line);
                inkCanv_shape.Children.Remove(ShapeCenter);
                inkCanv_shape.Children.Remove(SecondptE);
                if (adornerLayer != null)
                {
                    adornerLayer.Remove(adorner);
                }
                //儲存當時模式
                InkCanvasStatus.EditingMode = inkCanv_draw.EditingMode;
                if (inkCanv_draw.GetSelectedStrokes().Count > 0)
                {
                    inkCanv_draw.Select(null, null);
                }
                // As in the other branch, Topmost is dropped on "XP" and restored after the
                // dialog.
                if (os1.getOSName() == "XP")
                    Topmost = false;
                if (b_WhiteBoardFlag == false)
                {
                    this.WindowState = System.Windows.WindowState.Minimized;
                    inkCanv_draw.Visibility = Visibility.Hidden; //隱藏白板
                }
                //拍螢幕圖
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                // The copy uses the PrimaryScreen.Bounds origin and size, the same rectangle that
                // sized the bitmap, so the grabbed image fills it exactly.
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                g.CopyFromScreen(System.Windows.Forms.Screen.PrimaryScreen.Bounds.X, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Y, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size, System.Drawing.CopyPixelOperation.SourceCopy);
                g.Dispose();
                MemoryStream ms = new MemoryStream();
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                BitmapImage bigImage = new BitmapImage();
                bigImage.BeginInit();
                bigImage.StreamSource = new MemoryStream(ms.ToArray());
                bigImage.EndInit();
                // In whiteboard mode inkCanvBg is still resized to the primary screen, but its
                // Source stays untouched.
                inkCanvBg.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                inkCanvBg.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                if (b_WhiteBoardFlag == false) //白板時不要拍螢幕畫面
                {
                    inkCanvBg.Source = bigImage;
                }
                bitmap.Dispose();

                if (b_WhiteBoardFlag == false) //白板時不要視窗回復
                {
                    inkCanv_draw.Visibility = Visibility.Visible; //顯示白板
                    this.WindowState = System.Windows.WindowState.Maximized;
                }

                // The OSKMainClass window is shown before the dialog, as in the other branch.
                IntPtr key = NativeWin32.FindWindow("OSKMainClass", null);
                NativeWin32.ShowWindow(key, 1);
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

                dlg.Filter = "Jpeg files (*.jpg)|*.jpg|Bitmap files (*.bmp)|*.bmp|Png files (*.png)|*.png|TIFF files (*.tiff)|*.tiff|Gif files (*.gif)|*.gif|Windows media photo files (*.wdp)|*.wdp|Ink Serialized Format (*.isf)|*.isf";
                InkCanvasStatus.EditingMode = inkCanv_draw.EditingMode;
                dlg.FileName = InkCanvasStatus.saveFileName;

                TimerClock.Stop();               //關閉記時器
                TimerClock.IsEnabled = false;
                // A cancel skips only the write. The background reset, mode restore, process kill
                // and timer restart below still run.
                if (dlg.ShowDialog(this).Value)  //按下確定
                {
                    try
                    {
                        using (FileStream fs = new FileStream(dlg.FileName, FileMode.Create, FileAccess.Write))
                        {
                            // Index 7 is the isf entry of the filter, so every other index
                            // produces a picture of the canvas.
                            if (dlg.FilterIndex != 7)
                            {

                                // Uses the same size rule as the other branch: the left margin
                                // comes off both dimensions.
                                int marginLeft = int.Parse(inkCanv_draw.Margin.Left.ToString());
                                RenderTargetBitmap rtb = new RenderTargetBitmap((int)inkCanv_draw.ActualWidth - marginLeft, (int)inkCanv_draw.ActualHeight - marginLeft, 0, 0, PixelFormats.Default);
                                rtb.Render(inkCanv_draw);
                                switch (dlg.FilterIndex)
                                {
                                    case 1:
                                        {
                                            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                                            encoder.Frames.Add(BitmapFrame.Create(rtb));
                                            encoder.Save(fs);
                                            break;
                                        }
                                    case 2:
                                        {
                                            BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                                            encoder.Frames.Add(BitmapFrame.Create(rtb));
                                            encoder.Save(fs);
                                            break;
                                        }
                                    case 3:
                                        {
                                            PngBitmapEncoder encoder = new PngBitmapEncoder();
                                            encoder.Frames.Add(BitmapFrame.Create(rtb));
                                            encoder.Save(fs);
                                            break;
                                        }
                                    case 4:
                                        {
                                            TiffBitmapEncoder encoder = new TiffBitmapEncoder();
                                            encoder.Frames.Add(BitmapFrame.Create(rtb));
                                            encoder.Save(fs);
                                            break;
                                        }
                                    case 5:
                                        {
                                            GifBitmapEncoder encoder = new GifBitmapEncoder();
                                            encoder.Frames.Add(BitmapFrame.Create(rtb));
                                            encoder.Save(fs);
                                            break;
                                        }
                                    case 6:
                                        {
                                            WmpBitmapEncoder encoder = new WmpBitmapEncoder();
                                            encoder.Frames.Add(BitmapFrame.Create(rtb));
                                            encoder.Save(fs);
                                            break;
                                        }
                                }
                                fs.Close();
                                inkCanvBg.Source = null; //清除白板背景
                                inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                            }
                            else
                            {
                                inkCanv_draw.Strokes.Save(fs);
                                fs.Close();
                                inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        inkCanvBg.Source = null; //清除白板背景
                        inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                        MessageBox.Show(ex.Message, Title);
                    }
                }
                // Runs for every dialog result, after the try, so the primary-screen grab is never
                // left as the background.
                inkCanvBg.Source = null; //清除白板背景
                inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                if ((InkCanvasStatus.EditingMode == InkCanvasEditingMode.None) && (DropShape == false)) //組合按下且非繪圖模式
                {
                    inkCanv_draw.IsEnabled = false;
                    borderImage.Opacity = 0;
                }

                if (os1.getOSName() == "XP")
                    Topmost = true;

                // Every process named osk... is killed here, as in the screen branch.
                foreach (System.Diagnostics.Process P in System.Diagnostics.Process.GetProcesses())
                {
                    if (P.ProcessName.StartsWith("osk"))
                    {
                        P.Kill();
                    }
                }
                // The timer is brought back only at the very end, after the dialog, the write and
                // the process kill.
                TimerClock.IsEnabled = true;
                TimerClock.Start();         //計時器重新開啟
            }
        }
        #region 背景快照存檔
        /// <summary>
        /// 背景快照存檔
        /// </summary>
        public void SaveBackGround()
        {
            // This path does not call btn_OSK_Click, shows no dialog and leaves the timer alone.
            // It writes a BMP of the rendered canvas to a fixed file.
            GetOsInfo os1 = new GetOsInfo();
            //取消前者繪圖 釋放Mouse
            ClickCount = 0;
            inkCanv_shape.Children.Remove(elips);
            inkCanv_shape.Children.Remove(rectangle);
            inkCanv_shape.Children.Remove(triangle01);
            inkCanv_shape.Children.Remove(triangle02);
            inkCanv_shape.Children.Remove(line);
            inkCanv_shape.Children.Remove(ShapeCenter);
            inkCanv_shape.Children.Remove(SecondptE);
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            //儲存當時模式
            InkCanvasStatus.EditingMode = inkCanv_draw.EditingMode;
            // Clears the selection so the snapshot holds no selected strokes.
            if (inkCanv_draw.GetSelectedStrokes().Count > 0)
            {
                inkCanv_draw.Select(null, null);
            }
            if (os1.getOSName() == "XP")
                Topmost = false;
            // The window is minimized once before the loop and restored inside it, after the first
            // non-primary screen, the one the window is on, is captured.
            if (b_WhiteBoardFlag == false)
            {
                this.WindowState = System.Windows.WindowState.Minimized;
                inkCanv_draw.Visibility = Visibility.Hidden; //隱藏白板
            }
            //拍螢幕圖
            foreach (System.Windows.Forms.Screen s in System.Windows.Forms.Screen.AllScreens)
            {
                // Only the first non-primary screen is grabbed; the break at the end of this body
                // stops the loop there.
                if (!s.Primary)
                {
                    // The grab is done just as in btn_Save_Click: screen bounds into a 32-bit ARGB
                    // bitmap, then into a BitmapImage through a BMP byte copy.
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(s.Bounds.Width, s.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                    g.CopyFromScreen(s.Bounds.X, s.Bounds.Y, 0, 0, s.Bounds.Size, System.Drawing.CopyPixelOperation.SourceCopy);
                    g.Dispose();
                    MemoryStream ms = new MemoryStream();
                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    BitmapImage bigImage = new BitmapImage();
                    bigImage.BeginInit();
                    bigImage.StreamSource = new MemoryStream(ms.ToArray());
                    bigImage.EndInit();
                    inkCanvBg.Width = s.Bounds.Width;
                    inkCanvBg.Height = s.Bounds.Height;
                    // Outside whiteboard mode, the grabbed screen is what sits behind the ink when
                    // the canvas is rendered.
                    if (b_WhiteBoardFlag == false) //白板時不要拍螢幕畫面
                    {
                        inkCanvBg.Source = bigImage;
                    }
                    bitmap.Dispose();

                    if (b_WhiteBoardFlag == false) //白板時不要視窗回復
                    {
                        inkCanv_draw.Visibility = Visibility.Visible; //顯示白板
                        this.WindowState = System.Windows.WindowState.Maximized;
                    }

                    try
                    {
                        // FileMode.Create overwrites screen.BMP on every call, so only the latest
                        // snapshot is kept. The path is built by joining DocumentsFolder and the
                        // name with a backslash.
                        using (FileStream fs = new FileStream(DocumentsFolder + @"\screen.BMP", FileMode.Create, FileAccess.Write))
                        {
                            {
                                // The render size and BMP encoding match case 2 of the save
                                // button. For a 1920x1080 canvas with a left margin of 0, the file
                                // is 1920 by 1080.
                                int marginLeft = int.Parse(inkCanv_draw.Margin.Left.ToString());
                                RenderTargetBitmap rtb = new RenderTargetBitmap((int)inkCanv_draw.ActualWidth - marginLeft, (int)inkCanv_draw.ActualHeight - marginLeft, 0, 0, PixelFormats.Default);
                                rtb.Render(inkCanv_draw);
                                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                                encoder.Frames.Add(BitmapFrame.Create(rtb));
                                encoder.Save(fs);
                                fs.Close();
                                inkCanvBg.Source = null; //清除白板背景
                                inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed write is reported with the window title, and the reset below
                        // still runs.
                        inkCanvBg.Source = null; //清除白板背景
                        inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                        MessageBox.Show(ex.Message, Title);
                    }
                    // This restore runs after the capture, whether the write succeeded or not.
                    inkCanvBg.Source = null; //清除白板背景
                    inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                    // The remembered mode decides, as in btn_Save_Click, whether the canvas is
                    // disabled and borderImage hidden afterwards.
                    if ((InkCanvasStatus.EditingMode == InkCanvasEditingMode.None) && (DropShape == false)) //組合按下且非繪圖模式
                    {
                        inkCanv_draw.IsEnabled = false;
                        borderImage.Opacity = 0;
                    }

                    if (os1.getOSName() == "XP")
                        Topmost = true;
                    // Stops after the first non-primary screen.
                    break;
                }
            }
        }
        #endregion
        /// <summary>
        /// 白板開關
        /// </summary>
        private void btn_WhiteBoard_Click(object sender, RoutedEventArgs e)
        {
            // Every process whose name starts with osk is ended first, whichever way the toggle
            // goes.
            foreach (System.Diagnostics.Process P in System.Diagnostics.Process.GetProcesses())
            {
                if (P.ProcessName.StartsWith("osk"))
                {
                    P.Kill();
                }
            }

            //等閃開始
            NameScope.SetNameScope(this, new NameScope()); //要產生NameScope  system.windows
            // A fresh NameScope is set on the window on each click, so ToolbarFakeBorder and the
            // transform can be registered again without a duplicate-name error.
            // Storyboard.Begin(this) resolves its target name through this scope.
            this.RegisterName(ToolbarFakeBorder.Name, ToolbarFakeBorder);
            TranslateTransform animatedTranslateTransform = new TranslateTransform();
            this.RegisterName("AnimatedTranslateTransform", animatedTranslateTransform);
            ToolbarFakeBorder.RenderTransform = animatedTranslateTransform;

            //window的高度
            System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation01 = new System.Windows.Media.Animation.DoubleAnimation();
            // The enter-whiteboard animation shrinks the fake border from its current height to
            // the real border's height minus two button heights in 0.2 s. With a real height of
            // 600 and btnHeight 40, the target is 520.
            myDoubleAnimation01.From = ToolbarFakeBorder.Height;
            myDoubleAnimation01.To = ToolbarRealBorder.Height - (InkCanvasStatus.btnHeight * 2);
            myDoubleAnimation01.Duration = new Duration(TimeSpan.FromSeconds(0.2));
            System.Windows.Media.Animation.Storyboard.SetTargetName(myDoubleAnimation01, ToolbarFakeBorder.Name);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation01, new PropertyPath(FrameworkElement.HeightProperty));
            // The leave-whiteboard animation grows the fake border back to the full real border
            // height in 0.2 s.
            System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation02 = new System.Windows.Media.Animation.DoubleAnimation();
            myDoubleAnimation02.From = ToolbarFakeBorder.Height;
            myDoubleAnimation02.To = ToolbarRealBorder.Height;
            myDoubleAnimation02.Duration = new Duration(TimeSpan.FromSeconds(0.2));
            System.Windows.Media.Animation.Storyboard.SetTargetName(myDoubleAnimation02, ToolbarFakeBorder.Name);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(myDoubleAnimation02, new PropertyPath(FrameworkElement.HeightProperty));

            //等閃結束
            myStoryboard01 = new System.Windows.Media.Animation.Storyboard();
            // Turning the whiteboard on: on "Vista" the grid gets 20 rows instead of 19, the page
            // buttons take the import icons, and only the shrinking animation is added to the new
            // storyboard.
            if (b_WhiteBoardFlag == false)
            {
                GetOsInfo os1 = new GetOsInfo();
                if (os1.getOSName() == "Vista")
                    UniGrid.Rows = 20;

                btn_WhiteBoard_Icon.Source = new BitmapImage(new Uri(@"pack://application:,,,/resources/Icon/BTN_WBBack.png"));
                btn_PageUp_Icon.Source = new BitmapImage(new Uri(@"pack://application:,,,/resources/Icon/BTN_BG_Import.png"));
                btn_PageDown_Icon.Source = new BitmapImage(new Uri(@"pack://application:,,,/resources/Icon/BTN_WB_Import.png"));

                myStoryboard01.Children.Add(myDoubleAnimation01);
                myStoryboard01.Begin(this);

                // The flag is set before btn_PenRed_Click runs, so any code in that handler that
                // reads b_WhiteBoardFlag already sees it on.
                b_WhiteBoardFlag = true;

                this.btn_PenRed_Click(null, null);   //白板目前的筆色
                btn_Mouse.IsEnabled = false;
                btn_Mouse.Visibility = Visibility.Hidden;
                btn_OSK.Visibility = Visibility.Collapsed;

                // b_WhiteBoardBackgroundFlag is set by btn_PageUp_Click when an image is loaded
                // and cleared by btn_PageDown_Click. It decides whether the board opens plain
                // white or with the saved backgroundBrush. The white case also drops BGimage.
                if (b_WhiteBoardBackgroundFlag == false)
                {
                    BGimage = null;
                    inkCanv_draw.Background = System.Windows.Media.Brushes.White;
                }
                else
                {
                    inkCanv_draw.Background = backgroundBrush;
                }
            }
            else
            {
                // Turning the whiteboard off: on "Vista" the grid goes back to 19 rows, the page
                // buttons take their page icons again, and only the growing animation runs.
                GetOsInfo os1 = new GetOsInfo();
                if (os1.getOSName() == "Vista")
                    UniGrid.Rows = 19;

                btn_WhiteBoard_Icon.Source = new BitmapImage(new Uri(@"pack://application:,,,/resources/Icon/BTN_WB.png"));
                btn_PageUp_Icon.Source = new BitmapImage(new Uri(@"pack://application:,,,/resources/Icon/BTN_PageUp.png"));
                btn_PageDown_Icon.Source = new BitmapImage(new Uri(@"pack://application:,,,/resources/Icon/BTN_PageDown.png"));

                myStoryboard01.Children.Add(myDoubleAnimation02);
                myStoryboard01.Begin(this);

                b_WhiteBoardFlag = false;
                // The canvas background becomes transparent, but backgroundBrush is kept. A loaded
                // image therefore comes back the next time the board opens, as long as
                // b_WhiteBoardBackgroundFlag stays set.
                inkCanv_draw.Background = System.Windows.Media.Brushes.Transparent;

                // btn_Mouse was disabled when the board was turned on, so it is enabled and shown
                // again before its click handler is called.
                if (btn_Mouse.IsEnabled == false) //寫白板會遮住右邊workspace 滑鼠可移動
                    btn_Mouse.IsEnabled = true;
                btn_Mouse.Visibility = Visibility.Visible;
                btn_OSK.Visibility = Visibility.Visible;

                // On "Vista" the keyboard button ends up collapsed despite being made visible just
                // above.
                if (os1.getOSName() == "Vista")
                    btn_OSK.Visibility = Visibility.Collapsed;  //暫時隱藏

                // btn_Mouse_Click is called with null arguments after the flag has been cleared.
                // VToHToolbarSync runs only on this branch, after it.
                this.btn_Mouse_Click(null, null);
                VToHToolbarSync();
            }
            // The whiteboard buttons of both bars stay checked alike.
            btn_WhiteBoard.IsChecked = btn_WhiteBoardHor.IsChecked = b_WhiteBoardFlag;
        }
        /// <summary>
        /// 截取背景-點擊
        /// </summary>
        private void btn_PageUp_Click(object sender, RoutedEventArgs e)
        {
            // The adorner is removed first when a layer exists. Outside whiteboard mode the button
            // forwards a Page Up keystroke with SendKeys.SendWait, which waits until the key has
            // been processed. In whiteboard mode it loads a background image instead.
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            if (b_WhiteBoardFlag == false)
            {
                System.Windows.Forms.SendKeys.SendWait("{PGUP}");
            }
            else
            {
                // The dialog starts in the background folder under the user's Personal folder.
                // RestoreDirectory puts the current directory back after the dialog closes.
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.Reset();
                dlg.Filter = "Image type(*.bmp *.jpg *.gif *.png)|*.bmp;*.jpg;*.png;*.tiff;*.gif";
                dlg.Title = SelectLoadImage;
                string dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                dlg.InitialDirectory = dir + @"\background\" ;
                dlg.RestoreDirectory = true;
                bool? result = dlg.ShowDialog();
                // Only a confirmed choice loads an image. A cancel leaves the background and
                // b_WhiteBoardBackgroundFlag as they were.
                if (result == true)
                {
                    b_WhiteBoardBackgroundFlag = true;
                    // Both decode sizes are set to the primary screen's pixel size, so the aspect
                    // ratio is not kept. For a 1920x1080 screen, a 4000x3000 file is decoded to
                    // 1920x1080.
                    BGimage = new BitmapImage();
                    BGimage.BeginInit();
                    BGimage.UriSource = new Uri(dlg.FileName, UriKind.RelativeOrAbsolute);
                    BGimage.DecodePixelWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                    BGimage.DecodePixelHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                    BGimage.EndInit();
                    // The brush is kept in backgroundBrush so btn_WhiteBoard_Click can put it back
                    // when the board is reopened.
                    backgroundBrush = new System.Windows.Media.ImageBrush(BGimage);
                    inkCanv_draw.Background = backgroundBrush;
                }
            }
        }
        /// <summary>
        /// 截取背景-回復
        /// </summary>
        private void btn_PageDown_Click(object sender, RoutedEventArgs e)
        {
            // This mirrors btn_PageUp_Click. Outside whiteboard mode it sends a Page Down
            // keystroke.
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            if (b_WhiteBoardFlag == false)
            {
                System.Windows.Forms.SendKeys.SendWait("{PGDN}");
            }
            else
            {
                // In whiteboard mode the loaded image and its flag are dropped, so the board turns
                // white now and opens white the next time as well.
                b_WhiteBoardBackgroundFlag = false;
                BGimage = null;
                inkCanv_draw.Background = System.Windows.Media.Brushes.White;
            }
        }
    }
}
