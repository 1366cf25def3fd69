/*
 * Mirrors the vertical toolbar's checked tool onto the horizontal toolbar and switches that bar
 * between a whiteboard look and an overlay look. It also fills a chosen screen with the window and
 * holds Win32 interop declarations and shared constants. InitializeComponent loads the window's
 * XAML once; while it loads, Connect receives one id per named or handled element and either
 * stores that element in a field, attaches its handler, or both. VToHToolbarSync reads and writes
 * fields that Connect fills, such as inkCanv_draw, UniGridHor and the Hor buttons, so it must run
 * after InitializeComponent has returned. Several horizontal buttons share Click handlers with
 * their vertical twins.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Ink;
using System.Runtime.InteropServices;
using System.Drawing;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Threading;
using System.Drawing.Imaging;
using System.Windows.Controls.Primitives;
using System.Windows.Shell;
using System.Windows.Media.Animation;
using System.Windows.Documents.Serialization;
using System.Windows.Xps.Serialization;
using System.Windows.Xps;
using System.Printing;

namespace LightPenIII
{
    public partial class InkPadWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Copies checked states only one way and only toward true: each horizontal twin is checked
        /// when its vertical button is checked, and this method never unchecks anything. A tool
        /// that is unchecked on the vertical bar therefore changes nothing on the horizontal one.
        /// After the mirroring, b_WhiteBoardFlag picks one of two arrangements for the horizontal
        /// bar, its icons and the drawing canvas background. Each branch also sets the state the
        /// other branch changes, so calling this method again after the flag flips fully switches
        /// the look.
        /// </summary>
        void VToHToolbarSync() { 
            // IsChecked is a nullable bool, so comparing with true treats both false and the
            // indeterminate null state as unchecked; a plain boolean test would not compile.
            if(btn_PenRed.IsChecked ==true)
            btn_PenRedHor.IsChecked = true;
            // Green and blue follow the same rule as red, with one test per colour and no else, so
            // each button is checked independently of the others.
            if (btn_PenGreen.IsChecked == true)
            btn_PenGreenHor.IsChecked = true;
            if (btn_PenBlue.IsChecked == true)
            btn_PenBlueHor.IsChecked = true;
            // The mouse, drawing tool and eraser buttons are mirrored as well, so the horizontal
            // bar never keeps a pen checked while the canvas is in another mode.
            if (btn_MarkerPen.IsChecked == true)
            btn_MarkerPenHor.IsChecked = true;
            // Pen width is a RadioButton on both bars, so its checked state is mirrored the same
            // way as the pens.
            if (btn_PenWidth.IsChecked == true)
            btn_PenWidthHor.IsChecked = true;
            if (btn_Mouse.IsChecked == true)
            btn_MouseHor.IsChecked = true;
            if (btn_DrawingTool.IsChecked == true)
            btn_DrawingToolHor.IsChecked = true;
            if (btn_Eraser.IsChecked == true)
            btn_EraserHor.IsChecked = true;

            // True gives the whiteboard arrangement: an opaque canvas background, replacement
            // icons, and the mouse and OSK buttons taken off the horizontal bar. False gives the
            // overlay arrangement: a transparent canvas, the default icons, and both buttons
            // shown.
            if (b_WhiteBoardFlag)
            { 
             // A new GetOsInfo is created on every call, and only the string returned by getOSName
             // is compared. The column count changes only when that string equals "Vista"; for any
             // other result UniGridHor keeps whatever Columns value it already has.
             GetOsInfo gOsinfoW=new GetOsInfo();
              // A UniformGrid with a fixed Columns value gives every Visible or Hidden child one
              // equal cell, while Collapsed children get none. The count therefore decides how
              // wide each cell is. The whiteboard arrangement asks for 19 columns and the other
              // one for 18.
              if( gOsinfoW.getOSName()=="Vista")
                 UniGridHor.Columns=19;
            
             // Pack URIs with the application authority load images compiled as resources into the
             // application. A fresh BitmapImage is built on every call. The else branch sets these
             // same three Source properties back to the default set, so repeated toggling always
             // ends with the icons that match the flag.
             btn_WhiteBoard_IconHor.Source=new BitmapImage(new Uri("pack://application:,,,/resources/Icon/BTN_WBBack.png")); 
             btn_PageUp_IconHor.Source=new BitmapImage(new Uri("pack://application:,,,/resources/Icon/BTN_BG_Import.png")); 
             btn_PageDown_IconHor.Source=new BitmapImage(new Uri("pack://application:,,,/resources/Icon/BTN_WB_Import.png")); 
            
             // The mouse button is both disabled and hidden. Hidden, unlike Collapsed, keeps its
             // grid cell, so the buttons after it do not shift. Disabling it also blocks clicks if
             // its visibility is changed somewhere else. The else branch reverses both settings.
             btn_MouseHor.IsEnabled=false;
             btn_MouseHor.Visibility = System.Windows.Visibility.Hidden;
             // Collapsed removes the OSK button's cell from the UniformGrid, so every button after
             // it moves one cell earlier.
             btn_OSKHor.Visibility = System.Windows.Visibility.Collapsed;
           

            // The white background is used only when there is no whiteboard background. In that
            // case BGimage is also cleared, so the reference to the background image is dropped
            // only here. When the background flag is set, BGimage is left as it is and the canvas
            // takes backgroundBrush as it currently stands.
            if (!b_WhiteBoardBackgroundFlag)
             { 
                 BGimage=null;
              inkCanv_draw.Background=System.Windows.Media.Brushes.White;
             }else
              inkCanv_draw.Background=backgroundBrush;  
            }
            else
            { 
              // This branch creates its own GetOsInfo and compares its result with "Vista" twice:
              // once for the column count and once more below for the OSK button.
              GetOsInfo gOsinfoW=new GetOsInfo();
             if(gOsinfoW.getOSName()=="Vista")
                  UniGridHor.Columns=18;
             
             // These restore the three default icons that the whiteboard branch replaced with
             // other images.
             btn_WhiteBoard_IconHor.Source = new BitmapImage(new Uri("pack://application:,,,/resources/Icon/BTN_WB.png"));
             btn_PageUp_IconHor.Source = new BitmapImage(new Uri("pack://application:,,,/resources/Icon/BTN_PageUp.png"));
             btn_PageDown_IconHor.Source = new BitmapImage(new Uri("pack://application:,,,/resources/Icon/BTN_PageDown.png"));
             
             // A Transparent brush, unlike a null Background, still makes the whole canvas area
             // hit-testable. Pointer and stylus input over empty parts keeps reaching the canvas
             // while anything behind it shows through.
             inkCanv_draw.Background = System.Windows.Media.Brushes.Transparent;
             // This re-enables the mouse button that the whiteboard branch disabled. The test only
             // skips a property write that would change nothing; removing it gives the same
             // result.
             if(!btn_MouseHor.IsEnabled)
                btn_MouseHor.IsEnabled=true;
             // Both buttons are first made visible. The OSK button is then collapsed again when
             // the OS name is "Vista", so on that system it ends up collapsed in both
             // arrangements.
             btn_MouseHor.Visibility = System.Windows.Visibility.Visible;
             btn_OSKHor.Visibility = System.Windows.Visibility.Visible;
             
            // This later assignment overrides the Visible value set just above, so the order of
            // the two statements decides the final visibility.
            if( gOsinfoW.getOSName()=="Vista")
              btn_OSKHor.Visibility = System.Windows.Visibility.Collapsed;
            
            }
        }     
       
        /// <summary>
        /// These canvas dimensions are shared by every InkPadWindow. Being static readonly, they
        /// are fixed when the type is initialized and cannot be changed afterwards. 1536 by 960
        /// keeps width to height at 1.6.
        /// </summary>
        public static readonly double widthCanvas = 1536;
        public static readonly double heightCanvas = 960 ;

        #region dll export define

         /// <summary>
         /// Sequential layout makes the marshaler place the fields in declaration order, which is
         /// the order the Win32 SHELLEXECUTEINFO structure uses. Because this is a class, an
         /// instance passed to a P/Invoke is handed over as a pointer to the structure without
         /// needing ref.
         /// </summary>
         [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public class SHELLEXECUTEINFO
        {
            /// <summary>
            /// cbSize tells the callee how large the structure is. There are 15 fields; at four
            /// bytes each, as pointers and handles are in a 32-bit process, 15 x 4 = 60. The handle
            /// and pointer fields here are declared as four-byte int to match that layout.
            /// </summary>
            public int cbSize = 60;
            public int fMask = 0;
            public int hwnd = 0;
            /// <summary>
            /// String fields are marshaled as pointers to unmanaged copies of the text. A null
            /// string is passed as a null pointer.
            /// </summary>
            public string lpVerb = null;
            public string lpFile = null;
            public string lpParameters = null;
            public string lpDirectory = null;
            public int nShow = 0;
            public int hInstApp = 0;
            public int lpIDList = 0;
            public string lpClass = null;
            public int hkeyClass = 0;
            public int dwHotKey = 0;
            public int hIcon = 0;
            public int hProcess = 0;
        }

        /// <summary>
        /// These are flag bits for the Win32 SetWindowPos call, combined with bitwise OR. For
        /// example, SWP_NOMOVE | SWP_NOSIZE = 0x0003 keeps both position and size, so a call with
        /// HWND_TOPMOST changes only the z-order. Being static readonly rather than const, each use
        /// reads the field at run time.
        /// </summary>
        public static readonly uint SWP_NOMOVE = 0x0002;
        public static readonly uint SWP_NOSIZE = 0x0001;
        public static readonly uint SWP_ASYNCWINDOWPOS = 0x4000;
        /// <summary>
        /// SWP_NOZORDER makes SetWindowPos ignore the insert-after handle, so combining it with
        /// HWND_TOPMOST would cancel the topmost placement.
        /// </summary>
        public static readonly uint SWP_NOZORDER = 0x0004;
        /// <summary>
        /// SWP_FRAMECHANGED makes Windows recalculate the non-client frame; without it, a change to
        /// window styles is not shown until the frame is next redrawn.
        /// </summary>
        public static readonly uint SWP_FRAMECHANGED = 0x0020;
        /// <summary>
        /// Passed as the insert-after window to SetWindowPos, the value -1 places the window above
        /// all non-topmost windows.
        /// </summary>
        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);//Special TopMost Window

        #endregion       
        
        /// <summary>
        /// This is one RoutedCommand named "Clear" with InkPadWindow as its owner type, shared by
        /// all instances. Executing it does nothing, and CanExecute reports false, unless a
        /// CommandBinding for it is found along the route of the element it is invoked on.
        /// </summary>
        public static readonly RoutedCommand ClearCommand = new RoutedCommand("Clear", typeof(InkPadWindow));
        /// <summary>
        /// The values are consecutive within each group. The four side messages, 0x0457 to 0x045A,
        /// lie in the WM_USER range, which starts at 0x0400. The last two, 0x8002 and 0x8003, lie
        /// in the WM_APP range, which starts at 0x8000. The int base type lets a received message
        /// number be cast straight to this enum for comparison.
        /// </summary>
        public enum SideMessages : int
        {
            WM_RIGHTSIDE = 0x0457,    // Custom Messages 
            WM_LEFTSIDE = 0x0458,
            WM_TOPSIDE = 0x0459,
            WM_BOTTOMSIDE = 0x045A,

            WM_LP3CLOSE = 0x8002,
            WM_SPOTLIGHT = 0x8003,
        }

        /// <summary>
        /// Fills the primary screen, or with SecondWinflag the first non-primary screen in
        /// AllScreens order, and maximizes the window there. With the flag set and only one screen
        /// attached, no screen matches, the loop ends and the window keeps its position, size and
        /// state. Without the flag, the first iteration returns at once and the loop variable is
        /// never read.
        /// </summary>
        private void MoveToNonPrimaryScreen(bool SecondWinflag)
        {
            foreach (var screen in System.Windows.Forms.Screen.AllScreens)
            {
                if (SecondWinflag)
                {
                    if (!screen.Primary)
                    {
                        // Left and Top are set before WindowState so that the window already lies
                        // on the chosen screen when it is maximized, because a window is maximized
                        // on the monitor it currently occupies. WorkingArea excludes the taskbar
                        // and any docked application bars.
                        this.Left = screen.WorkingArea.X;
                        this.Top = screen.WorkingArea.Y;
                        this.Width = screen.WorkingArea.Width;
                        this.Height = screen.WorkingArea.Height;
                        this.WindowState = WindowState.Maximized;
                        // Returning after the first match means that with several secondary
                        // screens only the earliest one in AllScreens order is used.
                        return;                    
                    }
                }
                else
                {
                    // PrimaryScreen is read directly, so the result does not depend on which
                    // screen the loop happens to be visiting.
                    this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left;
                    this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top;
                    this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                    this.WindowState = WindowState.Maximized;
                    return; 

                }

            }
        }

        /// <summary>
        /// Loads the window's XAML at most once. _contentLoaded is set before loading starts, so a
        /// second call returns at once, and an exception during loading still leaves the flag set,
        /// so the load is not retried. LoadComponent parses the component resource in the assembly
        /// named in the relative URI and calls Connect on this window for each element that carries
        /// a connection id. DebuggerNonUserCode makes the debugger step over this method when only
        /// user code is debugged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/LightPenIII EXT;component/inkpadwindow.xaml", System.UriKind.Relative);

            #line 1 "..\..\InkPadWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);

            #line default
            #line hidden
        }

        /// <summary>
        /// Called once per connection id while the XAML loads. Each case casts target to the
        /// element's type and then stores it in a field, attaches a Click or Loaded handler, or
        /// does both. The ids follow the element order of the markup, so the pairing of ids with
        /// fields and casts has to match that markup; if they drift apart, the explicit cast throws
        /// InvalidCastException during loading.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                // Id 1 is the window itself. The target is this very instance, stored in the field
                // named Window, and Window_Loaded is attached through it so that the handler runs
                // when the window raises Loaded.
                case 1:
                    this.Window = ((LightPenIII.InkPadWindow)(target));
                    
                    #line 63 "..\..\InkPadWindow.xaml"
                    this.Window.Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
                    
                    #line default
                    #line hidden
                    return;
                case 2:
                    this.MainLayout = ((System.Windows.Controls.Grid)(target));
                    return;
                case 3:
                    this.InkdrawBorder = ((System.Windows.Controls.Border)(target));
                    return;
                // inkCanv_draw is the ink surface whose Background VToHToolbarSync switches
                // between white, backgroundBrush and transparent. inkCanvBg is an Image, and
                // inkCanv_shape is a plain Canvas rather than an InkCanvas.
                case 4:
                    this.inkCanv_draw = ((System.Windows.Controls.InkCanvas)(target));
                    return;
                case 5:
                    this.inkCanvBg = ((System.Windows.Controls.Image)(target));
                    return;
                case 6:
                    this.InkShapeBorder = ((System.Windows.Controls.Border)(target));
                    return;
                case 7:
                    this.inkCanv_shape = ((System.Windows.Controls.Canvas)(target));
                    return;
                // Ids 8 to 10 store borders only and attach no handlers.
                case 8:
                    this.ToolbarFakeBorder = ((System.Windows.Controls.Border)(target));
                    return;
                case 9:
                    this.EditorbarFakeBorder = ((System.Windows.Controls.Border)(target));
                    return;
                case 10:
                    this.ToolbarRealBorder = ((System.Windows.Controls.Border)(target));
                    return;
                case 11:
                    this.mainToolbar = ((System.Windows.Controls.Grid)(target));
                    return;
                // UniGrid is the vertical bar's UniformGrid. Its horizontal counterpart,
                // UniGridHor at id 89, is the grid whose Columns VToHToolbarSync changes.
                case 12:
                    this.UniGrid = ((System.Windows.Controls.Primitives.UniformGrid)(target));
                    return;
                // Ids 13 to 16 form one tool group: the RadioButton with its Click handler, then
                // its border, panel and icon. The red pen repeats this four-part pattern; the
                // green and blue pens that follow have only a button and an icon.
                case 13:
                    this.btn_Mouse = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 130 "..\..\InkPadWindow.xaml"
                    this.btn_Mouse.Click += new System.Windows.RoutedEventHandler(this.btn_Mouse_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 14:
                    this.btn_Mouse_Border = ((System.Windows.Controls.Border)(target));
                    return;
                case 15:
                    this.btn_Mouse_Panel = ((System.Windows.Controls.StackPanel)(target));
                    return;
                case 16:
                    this.btn_Mouse_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // btn_PenRed__Border carries a doubled underscore in its field name, and code that
                // refers to it has to use that exact name.
                case 17:
                    this.btn_PenRed = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 141 "..\..\InkPadWindow.xaml"
                    this.btn_PenRed.Click += new System.Windows.RoutedEventHandler(this.btn_PenRed_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 18:
                    this.btn_PenRed__Border = ((System.Windows.Controls.Border)(target));
                    return;
                case 19:
                    this.btn_PenRed_Panel = ((System.Windows.Controls.StackPanel)(target));
                    return;
                case 20:
                    this.btn_PenRed_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 21:
                    this.btn_PenGreen = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 152 "..\..\InkPadWindow.xaml"
                    this.btn_PenGreen.Click += new System.Windows.RoutedEventHandler(this.btn_PenGreen_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 22:
                    this.btn_PenGreen_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 23:
                    this.btn_PenBlue = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 158 "..\..\InkPadWindow.xaml"
                    this.btn_PenBlue.Click += new System.Windows.RoutedEventHandler(this.btn_PenBlue_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 24:
                    this.btn_PenBlue_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // The marker pen, drawing tool, pen width and eraser buttons are RadioButtons like
                // the pens, so each one's checked state is mirrored by VToHToolbarSync.
                case 25:
                    this.btn_MarkerPen = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 164 "..\..\InkPadWindow.xaml"
                    this.btn_MarkerPen.Click += new System.Windows.RoutedEventHandler(this.btn_MarkerPen_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 26:
                    this.btn_MarkerPen_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 27:
                    this.btn_DrawingTool = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 170 "..\..\InkPadWindow.xaml"
                    this.btn_DrawingTool.Click += new System.Windows.RoutedEventHandler(this.btn_DrawingTool_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 28:
                    this.btn_DrawingTool_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // btn_PenWidth's icon at id 30 is a Border, not an Image, and its label is a
                // TextBlock. Code that sets an icon's Source must not treat it like the Image
                // icons.
                case 29:
                    this.btn_PenWidth = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 176 "..\..\InkPadWindow.xaml"
                    this.btn_PenWidth.Click += new System.Windows.RoutedEventHandler(this.btn_PenWidth_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 30:
                    this.btn_PenWidth_Icon = ((System.Windows.Controls.Border)(target));
                    return;
                case 31:
                    this.btn_PenWidth_text = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 32:
                    this.btn_Eraser = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 186 "..\..\InkPadWindow.xaml"
                    this.btn_Eraser.Click += new System.Windows.RoutedEventHandler(this.btn_Eraser_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 33:
                    this.btn_Eraser_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // btn_EraserAll and the save, page, OSK, spotlight, curtain, toolbar and exit
                // controls that follow are plain Buttons. They hold no checked state, so
                // VToHToolbarSync has nothing to mirror for them.
                case 34:
                    this.btn_EraserAll = ((System.Windows.Controls.Button)(target));
                    
                    #line 195 "..\..\InkPadWindow.xaml"
                    this.btn_EraserAll.Click += new System.Windows.RoutedEventHandler(this.btn_EraserAll_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 35:
                    this.btn_EraserAll_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 36:
                    this.btn_Save = ((System.Windows.Controls.Button)(target));
                    
                    #line 203 "..\..\InkPadWindow.xaml"
                    this.btn_Save.Click += new System.Windows.RoutedEventHandler(this.btn_Save_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 37:
                    this.btn_Save_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // btn_WhiteBoard and btn_EditorBar are ToggleButtons, so each click flips their
                // own checked state independently of the RadioButton tools.
                case 38:
                    this.btn_WhiteBoard = ((System.Windows.Controls.Primitives.ToggleButton)(target));
                    
                    #line 211 "..\..\InkPadWindow.xaml"
                    this.btn_WhiteBoard.Click += new System.Windows.RoutedEventHandler(this.btn_WhiteBoard_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 39:
                    this.btn_WhiteBoard_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // Only the horizontal page icons, at ids 118 and 120, and the horizontal
                // whiteboard icon are swapped by VToHToolbarSync. The vertical icons stored here
                // are left unchanged by it.
                case 40:
                    this.btn_PageUp = ((System.Windows.Controls.Button)(target));
                    
                    #line 219 "..\..\InkPadWindow.xaml"
                    this.btn_PageUp.Click += new System.Windows.RoutedEventHandler(this.btn_PageUp_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 41:
                    this.btn_PageUp_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 42:
                    this.btn_PageDown = ((System.Windows.Controls.Button)(target));
                    
                    #line 225 "..\..\InkPadWindow.xaml"
                    this.btn_PageDown.Click += new System.Windows.RoutedEventHandler(this.btn_PageDown_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 43:
                    this.btn_PageDown_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 44:
                    this.btn_EditorBar = ((System.Windows.Controls.Primitives.ToggleButton)(target));
                    
                    #line 232 "..\..\InkPadWindow.xaml"
                    this.btn_EditorBar.Click += new System.Windows.RoutedEventHandler(this.btn_EditorBar_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 45:
                    this.btn_EditorBar_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 46:
                    this.btn_OSK = ((System.Windows.Controls.Button)(target));
                    
                    #line 241 "..\..\InkPadWindow.xaml"
                    this.btn_OSK.Click += new System.Windows.RoutedEventHandler(this.btn_OSK_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 47:
                    this.btn_OSK_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // Spotlight and curtain each get a handler here, and the same handlers are
                // attached again to the horizontal spotlight and curtain buttons at ids 125 and
                // 127.
                case 48:
                    this.btn_Spotlight = ((System.Windows.Controls.Button)(target));
                    
                    #line 250 "..\..\InkPadWindow.xaml"
                    this.btn_Spotlight.Click += new System.Windows.RoutedEventHandler(this.btn_Spotlight_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 49:
                    this.btn_Spotlight_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 50:
                    this.btn_Curtain = ((System.Windows.Controls.Button)(target));
                    
                    #line 258 "..\..\InkPadWindow.xaml"
                    this.btn_Curtain.Click += new System.Windows.RoutedEventHandler(this.btn_Curtain_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 51:
                    this.btn_Curtain_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // btn_HorToolBar and btn_VHorToolBar each get their own handler, and only
                // btn_HorToolBar has a horizontal twin, at id 129.
                case 52:
                    this.btn_HorToolBar = ((System.Windows.Controls.Button)(target));
                    
                    #line 265 "..\..\InkPadWindow.xaml"
                    this.btn_HorToolBar.Click += new System.Windows.RoutedEventHandler(this.btn_HorToolBar_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 53:
                    this.btn_HorToolBar_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 54:
                    this.btn_VHorToolBar = ((System.Windows.Controls.Button)(target));
                    
                    #line 283 "..\..\InkPadWindow.xaml"
                    this.btn_VHorToolBar.Click += new System.Windows.RoutedEventHandler(this.btn_VHorToolBar_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 55:
                    this.btn_VHorToolBar_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 56:
                    this.btn_Exit = ((System.Windows.Controls.Button)(target));
                    
                    #line 291 "..\..\InkPadWindow.xaml"
                    this.btn_Exit.Click += new System.Windows.RoutedEventHandler(this.btn_Exit_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 57:
                    this.btn_Exit_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // popWidth is a Popup. Its five pen size buttons follow at ids 59 to 63.
                case 58:
                    this.popWidth = ((System.Windows.Controls.Primitives.Popup)(target));
                    return;
                // All five vertical pen size buttons, and the five horizontal ones from id 146,
                // share btnPenSize. That handler can tell them apart only through its sender
                // argument. The vertical set is stored as pensize2 through pensize10 in steps of
                // two.
                case 59:
                    this.pensize2 = ((System.Windows.Controls.Button)(target));
                    
                    #line 343 "..\..\InkPadWindow.xaml"
                    this.pensize2.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 60:
                    this.pensize4 = ((System.Windows.Controls.Button)(target));
                    
                    #line 351 "..\..\InkPadWindow.xaml"
                    this.pensize4.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 61:
                    this.pensize6 = ((System.Windows.Controls.Button)(target));
                    
                    #line 359 "..\..\InkPadWindow.xaml"
                    this.pensize6.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 62:
                    this.pensize8 = ((System.Windows.Controls.Button)(target));
                    
                    #line 368 "..\..\InkPadWindow.xaml"
                    this.pensize8.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 63:
                    this.pensize10 = ((System.Windows.Controls.Button)(target));
                    
                    #line 376 "..\..\InkPadWindow.xaml"
                    this.pensize10.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                // ugColors is a UniformGrid stored without any handler, as is its horizontal
                // counterpart ugColorsHor at id 151.
                case 64:
                    this.ugColors = ((System.Windows.Controls.Primitives.UniformGrid)(target));
                    return;
                // popDrawingTool is a Popup. The shape buttons after it belong to the vertical
                // bar.
                case 65:
                    this.popDrawingTool = ((System.Windows.Controls.Primitives.Popup)(target));
                    return;
                // The five shape buttons, one at each even id from 66 to 74, have no field. Only
                // their Click handler is attached, so code elsewhere cannot reach these buttons
                // through a field, only their icons at the following odd ids.
                case 66:
                    
                    #line 388 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawCircle);
                    
                    #line default
                    #line hidden
                    return;
                case 67:
                    this.btn_DrawCircle_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 68:
                    
                    #line 392 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawRectangle);
                    
                    #line default
                    #line hidden
                    return;
                case 69:
                    this.btn_DrawRectangle_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 70:
                    
                    #line 396 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawTriangle);
                    
                    #line default
                    #line hidden
                    return;
                case 71:
                    this.btn_DrawTriangle_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 72:
                    
                    #line 400 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawTriangle_02);
                    
                    #line default
                    #line hidden
                    return;
                // btn_DrawTriangle_02 is a handler separate from btn_DrawTriangle, so the two
                // triangle buttons run different code.
                case 73:
                    this.btn_DrawTriangle02_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 74:
                    
                    #line 404 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawLine);
                    
                    #line default
                    #line hidden
                    return;
                case 75:
                    this.btn_DrawLine_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // popEditorBar holds a Grid, not a Popup like popWidth and popDrawingTool, so code
                // using it cannot rely on Popup members such as IsOpen.
                case 76:
                    this.EditorbarRealBorder = ((System.Windows.Controls.Border)(target));
                    return;
                case 77:
                    this.popEditorBar = ((System.Windows.Controls.Grid)(target));
                    return;
                // btn_Select is a RadioButton, while Rotation and Print at ids 80 and 82 are plain
                // Buttons. Each of these three gets its own handler here.
                case 78:
                    this.btn_Select = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 462 "..\..\InkPadWindow.xaml"
                    this.btn_Select.Click += new System.Windows.RoutedEventHandler(this.btn_Select_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 79:
                    this.btn_Select_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 80:
                    this.btn_Rotation = ((System.Windows.Controls.Button)(target));
                    
                    #line 469 "..\..\InkPadWindow.xaml"
                    this.btn_Rotation.Click += new System.Windows.RoutedEventHandler(this.btn_Rotation_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 81:
                    this.btn_Rotation_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 82:
                    this.btn_Print = ((System.Windows.Controls.Button)(target));
                    
                    #line 479 "..\..\InkPadWindow.xaml"
                    this.btn_Print.Click += new System.Windows.RoutedEventHandler(this.btn_Print_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 83:
                    this.btn_Print_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                // Undo and Redo, and their horizontal twins at ids 143 and 144, are stored as
                // fields, but no Click handler is attached to them in this switch.
                case 84:
                    this.btn_Undo = ((System.Windows.Controls.Button)(target));
                    return;
                case 85:
                    this.btn_Redo = ((System.Windows.Controls.Button)(target));
                    return;
                case 86:
                    this.borderImage = ((System.Windows.Controls.Border)(target));
                    return;
                // From id 87 on, the horizontal toolbar repeats the vertical one in the same order
                // with Hor-suffixed fields, except that btn_VHorToolBar has no twin. These are the
                // fields VToHToolbarSync checks, hides and re-enables.
                case 87:
                    this.ToolbarRealBorderHor = ((System.Windows.Controls.Border)(target));
                    return;
                case 88:
                    this.mainToolbarHor = ((System.Windows.Controls.Grid)(target));
                    return;
                case 89:
                    this.UniGridHor = ((System.Windows.Controls.Primitives.UniformGrid)(target));
                    return;
                // btn_MouseHor is the button VToHToolbarSync disables and hides in whiteboard
                // mode. It has its own handler, btn_MouseHor_Click, rather than sharing
                // btn_Mouse_Click.
                case 90:
                    this.btn_MouseHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 524 "..\..\InkPadWindow.xaml"
                    this.btn_MouseHor.Click += new System.Windows.RoutedEventHandler(this.btn_MouseHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 91:
                    this.btn_Mouse_BorderHor = ((System.Windows.Controls.Border)(target));
                    return;
                case 92:
                    this.btn_Mouse_PanelHor = ((System.Windows.Controls.StackPanel)(target));
                    return;
                // The horizontal mouse and red pen icons end in 1 instead of Hor, unlike the other
                // horizontal icon fields.
                case 93:
                    this.btn_Mouse_Icon1 = ((System.Windows.Controls.Image)(target));
                    return;
                case 94:
                    this.btn_PenRedHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 535 "..\..\InkPadWindow.xaml"
                    this.btn_PenRedHor.Click += new System.Windows.RoutedEventHandler(this.btn_PenRedHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 95:
                    this.btn_PenRed__BorderHor = ((System.Windows.Controls.Border)(target));
                    return;
                case 96:
                    this.btn_PenRed_PanelHor = ((System.Windows.Controls.StackPanel)(target));
                    return;
                case 97:
                    this.btn_PenRed_Icon1 = ((System.Windows.Controls.Image)(target));
                    return;
                case 98:
                    // The horizontal pens, marker, drawing tool, pen width and eraser each have a
                    // Hor handler of their own, separate from the vertical ones.
                    this.btn_PenGreenHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 546 "..\..\InkPadWindow.xaml"
                    this.btn_PenGreenHor.Click += new System.Windows.RoutedEventHandler(this.btn_PenGreenHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 99:
                    this.btn_PenGreen_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 100:
                    this.btn_PenBlueHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 552 "..\..\InkPadWindow.xaml"
                    this.btn_PenBlueHor.Click += new System.Windows.RoutedEventHandler(this.btn_PenBlueHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 101:
                    this.btn_PenBlue_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 102:
                    this.btn_MarkerPenHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 558 "..\..\InkPadWindow.xaml"
                    this.btn_MarkerPenHor.Click += new System.Windows.RoutedEventHandler(this.btn_MarkerPenHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 103:
                    this.btn_MarkerPen_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 104:
                    this.btn_DrawingToolHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 564 "..\..\InkPadWindow.xaml"
                    this.btn_DrawingToolHor.Click += new System.Windows.RoutedEventHandler(this.btn_DrawingToolHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 105:
                    this.btn_DrawingTool_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 106:
                    this.btn_PenWidthHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 570 "..\..\InkPadWindow.xaml"
                    this.btn_PenWidthHor.Click += new System.Windows.RoutedEventHandler(this.btn_PenWidthHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 107:
                    this.btn_PenWidth_IconHor = ((System.Windows.Controls.Border)(target));
                    return;
                case 108:
                    this.btn_PenWidth_textHor = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 109:
                    this.btn_EraserHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 583 "..\..\InkPadWindow.xaml"
                    this.btn_EraserHor.Click += new System.Windows.RoutedEventHandler(this.btn_EraserHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 110:
                    this.btn_Eraser_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 111:
                    this.btn_EraserAllHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 591 "..\..\InkPadWindow.xaml"
                    this.btn_EraserAllHor.Click += new System.Windows.RoutedEventHandler(this.btn_EraserAllHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 112:
                    this.btn_EraserAll_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 113:
                    this.btn_SaveHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 598 "..\..\InkPadWindow.xaml"
                    this.btn_SaveHor.Click += new System.Windows.RoutedEventHandler(this.btn_SaveHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 114:
                    this.btn_Save_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                // btn_WhiteBoardHor is a ToggleButton with its own handler. Its icon field at id
                // 116 is one of the three that VToHToolbarSync swaps.
                case 115:
                    this.btn_WhiteBoardHor = ((System.Windows.Controls.Primitives.ToggleButton)(target));
                    
                    #line 605 "..\..\InkPadWindow.xaml"
                    this.btn_WhiteBoardHor.Click += new System.Windows.RoutedEventHandler(this.btn_WhiteBoardHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 116:
                    this.btn_WhiteBoard_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 117:
                    this.btn_PageUpHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 612 "..\..\InkPadWindow.xaml"
                    this.btn_PageUpHor.Click += new System.Windows.RoutedEventHandler(this.btn_PageUpHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                // btn_PageUp_IconHor and btn_PageDown_IconHor at id 120 receive the replacement or
                // default images chosen by the whiteboard flag.
                case 118:
                    this.btn_PageUp_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 119:
                    this.btn_PageDownHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 618 "..\..\InkPadWindow.xaml"
                    this.btn_PageDownHor.Click += new System.Windows.RoutedEventHandler(this.btn_PageDownHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 120:
                    this.btn_PageDown_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 121:
                    this.btn_EditorBarHor = ((System.Windows.Controls.Primitives.ToggleButton)(target));
                    
                    #line 625 "..\..\InkPadWindow.xaml"
                    this.btn_EditorBarHor.Click += new System.Windows.RoutedEventHandler(this.btn_EditorBarHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 122:
                    this.btn_EditorBar_Icon1 = ((System.Windows.Controls.Image)(target));
                    return;
                // btn_OSKHor is the button whose Visibility VToHToolbarSync sets. It is collapsed
                // in whiteboard mode, and also whenever the OS name is "Vista".
                case 123:
                    this.btn_OSKHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 633 "..\..\InkPadWindow.xaml"
                    this.btn_OSKHor.Click += new System.Windows.RoutedEventHandler(this.btn_OSKHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 124:
                    this.btn_OSK_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                // Spotlight, Curtain and, at id 131, Exit on the horizontal bar reuse the vertical
                // bar's handlers. Those handlers therefore run for either bar and cannot assume
                // their sender is the vertical button.
                case 125:
                    this.btn_SpotlightHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 640 "..\..\InkPadWindow.xaml"
                    this.btn_SpotlightHor.Click += new System.Windows.RoutedEventHandler(this.btn_Spotlight_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 126:
                    this.btn_Spotlight_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 127:
                    this.btn_CurtainHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 647 "..\..\InkPadWindow.xaml"
                    this.btn_CurtainHor.Click += new System.Windows.RoutedEventHandler(this.btn_Curtain_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 128:
                    this.btn_Curtain_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                // btn_HorToolBarHor gets its own handler, distinct from btn_HorToolBar_Click, and
                // its icon field at id 130 ends in _Icon rather than _IconHor.
                case 129:
                    this.btn_HorToolBarHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 655 "..\..\InkPadWindow.xaml"
                    this.btn_HorToolBarHor.Click += new System.Windows.RoutedEventHandler(this.btn_HorToolBarHor_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 130:
                    this.btn_HorToolBarHor_Icon = ((System.Windows.Controls.Image)(target));
                    return;
                case 131:
                    this.btn_ExitHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 662 "..\..\InkPadWindow.xaml"
                    this.btn_ExitHor.Click += new System.Windows.RoutedEventHandler(this.btn_Exit_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 132:
                    this.btn_Exit_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                // Ids 133 to 135 store the horizontal bar's borders, which have no handlers, just
                // like ids 8 to 10 for the vertical bar.
                case 133:
                    this.ToolbarFakeBorderHor = ((System.Windows.Controls.Border)(target));
                    return;
                case 134:
                    this.EditorbarFakeBorderHor = ((System.Windows.Controls.Border)(target));
                    return;
                case 135:
                    this.EditorbarRealBorderHor = ((System.Windows.Controls.Border)(target));
                    return;
                // popEditorBarHor, like popEditorBar, is a Grid and not a Popup.
                case 136:
                    this.popEditorBarHor = ((System.Windows.Controls.Grid)(target));
                    return;
                // Select, Rotation and Print on the horizontal editor bar are wired to the
                // vertical bar's handlers, so one handler serves both buttons of each pair.
                case 137:
                    this.btn_SelectHor = ((System.Windows.Controls.RadioButton)(target));
                    
                    #line 683 "..\..\InkPadWindow.xaml"
                    this.btn_SelectHor.Click += new System.Windows.RoutedEventHandler(this.btn_Select_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 138:
                    this.btn_Select_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 139:
                    this.btn_RotationHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 690 "..\..\InkPadWindow.xaml"
                    this.btn_RotationHor.Click += new System.Windows.RoutedEventHandler(this.btn_Rotation_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 140:
                    this.btn_Rotation_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 141:
                    this.btn_PrintHor = ((System.Windows.Controls.Button)(target));
                    
                    #line 699 "..\..\InkPadWindow.xaml"
                    this.btn_PrintHor.Click += new System.Windows.RoutedEventHandler(this.btn_Print_Click);
                    
                    #line default
                    #line hidden
                    return;
                case 142:
                    this.btn_Print_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 143:
                    this.btn_UndoHor = ((System.Windows.Controls.Button)(target));
                    return;
                case 144:
                    this.btn_RedoHor = ((System.Windows.Controls.Button)(target));
                    return;
                // popWidthHor is the horizontal pen size Popup. Its buttons are pensize1 through
                // pensize9 in steps of two, all wired to btnPenSize.
                case 145:
                    this.popWidthHor = ((System.Windows.Controls.Primitives.Popup)(target));
                    return;
                case 146:
                    this.pensize1 = ((System.Windows.Controls.Button)(target));
                    
                    #line 752 "..\..\InkPadWindow.xaml"
                    this.pensize1.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 147:
                    this.pensize3 = ((System.Windows.Controls.Button)(target));
                    
                    #line 760 "..\..\InkPadWindow.xaml"
                    this.pensize3.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 148:
                    this.pensize5 = ((System.Windows.Controls.Button)(target));
                    
                    #line 768 "..\..\InkPadWindow.xaml"
                    this.pensize5.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 149:
                    this.pensize7 = ((System.Windows.Controls.Button)(target));
                    
                    #line 778 "..\..\InkPadWindow.xaml"
                    this.pensize7.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 150:
                    this.pensize9 = ((System.Windows.Controls.Button)(target));
                    
                    #line 786 "..\..\InkPadWindow.xaml"
                    this.pensize9.Click += new System.Windows.RoutedEventHandler(this.btnPenSize);
                    
                    #line default
                    #line hidden
                    return;
                case 151:
                    this.ugColorsHor = ((System.Windows.Controls.Primitives.UniformGrid)(target));
                    return;
                // popDrawingToolHor is the horizontal shape Popup. Its unnamed shape buttons at
                // odd ids 153 to 161 reuse the same five handlers as the vertical shape buttons.
                case 152:
                    this.popDrawingToolHor = ((System.Windows.Controls.Primitives.Popup)(target));
                    return;
                case 153:
                    
                    #line 798 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawCircle);
                    
                    #line default
                    #line hidden
                    return;
                case 154:
                    this.btn_DrawCircle_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 155:
                    
                    #line 802 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawRectangle);
                    
                    #line default
                    #line hidden
                    return;
                case 156:
                    this.btn_DrawRectangle_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 157:
                    
                    #line 806 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawTriangle);
                    
                    #line default
                    #line hidden
                    return;
                case 158:
                    this.btn_DrawTriangle_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 159:
                    
                    #line 810 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawTriangle_02);
                    
                    #line default
                    #line hidden
                    return;
                case 160:
                    this.btn_DrawTriangle02_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
                case 161:
                    
                    #line 814 "..\..\InkPadWindow.xaml"
                    ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.btn_DrawLine);
                    
                    #line default
                    #line hidden
                    return;
                case 162:
                    this.btn_DrawLine_IconHor = ((System.Windows.Controls.Image)(target));
                    return;
            }
            // This line runs only when connectionId matches no case, since every case returns. It
            // sets the same flag InitializeComponent has already set.
            this._contentLoaded = true;
        }
    }
}
