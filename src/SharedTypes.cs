/*
 * Declares the editing mode ids, a Win32 DEVMODE layout for printer settings, and a holder of four
 * static name-to-index dictionaries used in other parts of the program.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LightPenIII
{
    /// <summary>
    /// The values are implicit and numbered from 0 (Mouse) to 16 (tempMode). Inserting a member in
    /// the middle renumbers every member after it, which breaks any code that stores or compares
    /// the integer values.
    /// </summary>
    public enum EditingModeId
    {
        Mouse,
        MouseRKey,
        RedPen,
        GreenPen,
        BluePen,
        MarkerPen,
        CustomPen,
        PenWidth,
        PenColor,
        DrawingTool,
        PointEraser,
        EditorTool,
        StrokeEraser,
        SelectionTool,
        Rotation,
        WhiteBoard,
        tempMode
    }

    /// <summary>
    /// Without a StructLayout attribute, a C# struct still lays its fields out sequentially.
    /// Because the default character set is Ansi, each ByValTStr field is an inline array of 32
    /// bytes.
    /// </summary>
    public struct DEVMODE  //for pinter
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        public short dmSize;
        public short dmDriverExtra;
        public int dmFields;

        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;

        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmFormName;

        public short dmLogPixels;
        public short dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;

        public int dmDisplayFlags;
        public int dmDisplayFrequency;

        public int dmICMMethod;
        public int dmICMIntent;
        public int dmMediaType;
        public int dmDitherType;
        public int dmReserved1;
        public int dmReserved2;

        public int dmPanningWidth;
        public int dmPanningHeight;
    }
}

/// <summary>
/// The four maps are static and stay null until they are assigned, so a lookup before then throws
/// NullReferenceException. Creating a ValueMaps instance has no effect on them.
/// </summary>
internal class ValueMaps
{
    public ValueMaps()
    {
    }

    internal static Dictionary<string, int> ButtonIndexMap;

    internal static Dictionary<string, int> ToolIndexMap;

    internal static Dictionary<string, int> ColorIndexMap;

    internal static Dictionary<string, int> ModeIndexMap;
}
