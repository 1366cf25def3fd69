using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace LightPenIII
{
    public partial class InkPadWindow : Window
    {
        #region State

        // Pen colour that the shape tools draw in.
        private Color currColor = Colors.Red;

        // Shape tool: ShapeFlag and ShapeStyle name the shape, DropShape is set while a shape tool
        // is chosen, isDrawing and ClickCount follow the press that places it.
        private int ShapeFlag;
        private string ShapeStyle;
        private bool DropShape;
        private bool isDrawing;
        private int ClickCount;

        // Previews on inkCanv_shape, the anchor (ptCenter) and second point markers, and the
        // ellipse radii of the last move.
        private Ellipse elips;
        private Rectangle rectangle;
        private Polygon triangle01;
        private Polygon triangle02;
        private Line line;
        private Ellipse ShapeCenter;
        private Ellipse SecondptE;
        private Point ptCenter;
        private Point Secondpt;
        private double dRadiusX;
        private double dRadiusY;

        // The rotation adorner and its layer.
        private AdornerLayer adornerLayer;
        private Adorner adorner;

        private Storyboard myStoryboard01;
        private bool IsEditorBarOpen;
        // More than one screen: the window goes on a non-primary one.
        private bool ExtWindowflag;
        // An EditingModeId value.
        private int CurrentMode;
        // Keeps the window above other windows; Save, the dialogs and the popups stop it.
        private DispatcherTimer TimerClock = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };

        private bool b_WhiteBoardFlag;
        private bool b_WhiteBoardBackgroundFlag;
        private BitmapImage BGimage;
        private ImageBrush backgroundBrush;

        // Mouse ups on the canvas, which tell one eraser sweep from the next.
        private int _editingOperationCount;
        private CommandStack _cmdStack;

        private readonly string ObjectMsg = "Please select the strokes to rotate first.";
        private readonly string ObjectTitle = "Rotation";
        private readonly string SelectLoadImage = "Select a background picture";
        // The folder that SaveBackGround writes screen.BMP into.
        private readonly string DocumentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        #endregion

        public InkPadWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ExtWindowflag = System.Windows.Forms.Screen.AllScreens.Length > 1;
            // A maximized window does not move, so it is restored before it is placed.
            WindowState = WindowState.Normal;
            MoveToNonPrimaryScreen(ExtWindowflag);

            InkCanvasStatus.btnWidth = btn_Mouse.ActualWidth;
            InkCanvasStatus.btnHeight = btn_Mouse.ActualHeight;

            _cmdStack = new CommandStack(inkCanv_draw.Strokes);
            inkCanv_draw.Strokes.StrokesChanged += (s, args) => _cmdStack.Record(args.Added, args.Removed, inkCanv_draw.EditingMode, _editingOperationCount);

            // The canvas handles mouse events itself while it inks or erases.
            inkCanv_draw.AddHandler(MouseDownEvent, new MouseButtonEventHandler(inkCanv_MouseDown), true);
            inkCanv_draw.AddHandler(MouseUpEvent, new MouseButtonEventHandler(inkCanv_MouseUp), true);
            btn_Undo.Click += Undo;
            btn_UndoHor.Click += Undo;
            btn_Redo.Click += Redo;
            btn_RedoHor.Click += Redo;
            // The editor bars' Copy, Paste, Delete and Select all buttons carry these commands.
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy, btn_Copy_Click));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, btn_Paste_Click));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Delete, btn_Delete_Click));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.SelectAll, btn_SelectAll_Click));

            TimerClock.Tick += TimerClock_Tick;
            TimerClock.Start();

            btn_Mouse_Click(null, null);
        }

        private void TimerClock_Tick(object sender, EventArgs e)
        {
            NativeWin32.SetWindowPos(new WindowInteropHelper(this).Handle, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
        }

        /// <summary>
        /// Puts the canvas into the stored editing mode and starts TimerClock again.
        /// </summary>
        private void UpdateInkCanvas()
        {
            inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
            TimerClock.Start();
        }

        /// <summary>
        /// Checks, on both bars, the button of CurrentMode.
        /// </summary>
        private void UpdateBtnStatus()
        {
            switch ((EditingModeId)CurrentMode)
            {
                case EditingModeId.Mouse:
                    btn_Mouse.IsChecked = btn_MouseHor.IsChecked = true;
                    break;
                case EditingModeId.RedPen:
                    btn_PenRed.IsChecked = btn_PenRedHor.IsChecked = true;
                    break;
                case EditingModeId.GreenPen:
                    btn_PenGreen.IsChecked = btn_PenGreenHor.IsChecked = true;
                    break;
                case EditingModeId.BluePen:
                    btn_PenBlue.IsChecked = btn_PenBlueHor.IsChecked = true;
                    break;
                case EditingModeId.MarkerPen:
                    btn_MarkerPen.IsChecked = btn_MarkerPenHor.IsChecked = true;
                    break;
                case EditingModeId.CustomPen:
                    btn_PenWidth.IsChecked = btn_PenWidthHor.IsChecked = true;
                    break;
                case EditingModeId.DrawingTool:
                    btn_DrawingTool.IsChecked = btn_DrawingToolHor.IsChecked = true;
                    break;
                case EditingModeId.PointEraser:
                    btn_Eraser.IsChecked = btn_EraserHor.IsChecked = true;
                    break;
                case EditingModeId.SelectionTool:
                    btn_Select.IsChecked = btn_SelectHor.IsChecked = true;
                    break;
            }
        }

        private void btn_Mouse_Click(object sender, RoutedEventArgs e)
        {
            CloseAllMenu();
            DrawingToolReset();
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            CurrentMode = (int)EditingModeId.Mouse;
            InkCanvasStatus.EditingMode = InkCanvasEditingMode.None;
            // A disabled canvas under a fully transparent border lets clicks reach the windows
            // below.
            inkCanv_draw.IsEnabled = false;
            borderImage.Opacity = 0;
            UpdateBtnStatus();
            UpdateInkCanvas();
        }

        private void btn_PenRed_Click(object sender, RoutedEventArgs e)
        {
            SelectPen(Color.FromRgb(255, 0, 0), EditingModeId.RedPen);
        }

        private void btn_PenGreen_Click(object sender, RoutedEventArgs e)
        {
            SelectPen(Color.FromRgb(0, 255, 0), EditingModeId.GreenPen);
        }

        private void btn_PenBlue_Click(object sender, RoutedEventArgs e)
        {
            SelectPen(Color.FromRgb(0, 0, 255), EditingModeId.BluePen);
        }

        private void btn_MarkerPen_Click(object sender, RoutedEventArgs e)
        {
            SelectPen(Color.FromRgb(255, 255, 0), EditingModeId.MarkerPen);
        }

        /// <summary>
        /// Inks in the given colour: the marker as a highlighter with a flat 5 x 20 tip, the pens
        /// with a round tip of the stored width. Any shape tool is dropped, as the eraser drops it.
        /// </summary>
        private void SelectPen(Color color, EditingModeId mode)
        {
            CurrentMode = (int)mode;
            if (adornerLayer != null)
            {
                adornerLayer.Remove(adorner);
            }
            currColor = color;
            InkCanvasStatus.CurrentPenColor = mode.ToString();
            DrawingAttributes attributes = inkCanv_draw.DefaultDrawingAttributes;
            attributes.Color = color;
            attributes.IsHighlighter = mode == EditingModeId.MarkerPen;
            if (attributes.IsHighlighter)
            {
                attributes.StylusTip = StylusTip.Rectangle;
                attributes.Width = 5;
                attributes.Height = 20;
                btn_PenWidth_text.Text = btn_PenWidth_textHor.Text = "20";
            }
            else
            {
                attributes.StylusTip = StylusTip.Ellipse;
                attributes.Width = attributes.Height = InkCanvasStatus.CurrentPenWidth;
                btn_PenWidth_text.Text = btn_PenWidth_textHor.Text = (InkCanvasStatus.CurrentPenWidth < 10 ? "0" : "") + InkCanvasStatus.CurrentPenWidth.ToString();
            }
            btn_PenWidth_Icon.Background = new SolidColorBrush(color);
            btn_PenWidth_IconHor.Background = new SolidColorBrush(color);

            if (ShapeFlag != 0)
            {
                ShapeFlag = 0;
                ShapeStyle = null;
                isDrawing = false;
                ClickCount = 0;
                DropShape = false;
            }
            InkCanvasStatus.EditingMode = InkCanvasEditingMode.Ink;
            inkCanv_draw.IsEnabled = true;
            borderImage.Opacity = 0.01;
            UpdateBtnStatus();
            UpdateInkCanvas();
        }

        private void btn_OSK_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("osk.exe");
        }

        private void btn_Curtain_Click(object sender, RoutedEventArgs e)
        {
            StartTool("Curtain.exe");
        }

        private void btn_HorToolBar_Click(object sender, RoutedEventArgs e)
        {
            // Hidden, not Collapsed: the popups are still placed relative to mainToolbar.
            ToolbarFakeBorder.Visibility = ToolbarRealBorder.Visibility = Visibility.Hidden;
            popEditorBar.Visibility = EditorbarRealBorder.Visibility = EditorbarFakeBorder.Visibility = Visibility.Hidden;
            btn_EditorBar.IsChecked = false;
            IsEditorBarOpen = false;
            ToolbarRealBorderHor.Visibility = Visibility.Visible;
            CloseAllMenu();
            VToHToolbarSync();
        }

        private void btn_VHorToolBar_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.HorizontalAlignment side = ToolbarFakeBorder.HorizontalAlignment == System.Windows.HorizontalAlignment.Right
                ? System.Windows.HorizontalAlignment.Left
                : System.Windows.HorizontalAlignment.Right;
            ToolbarFakeBorder.HorizontalAlignment = ToolbarRealBorder.HorizontalAlignment = side;
            EditorbarFakeBorder.HorizontalAlignment = EditorbarRealBorder.HorizontalAlignment = side;
        }

        private void btn_Print_Click(object sender, RoutedEventArgs e)
        {
            TimerClock.Stop();
            PrintDialog dlg = new PrintDialog();
            if (dlg.ShowDialog() == true)
            {
                dlg.PrintVisual(inkCanv_draw, Title);
            }
            TimerClock.Start();
        }

        private void btn_Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
