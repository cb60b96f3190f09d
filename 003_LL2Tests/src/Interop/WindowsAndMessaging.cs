/*
 * Declares Win32 message and shell drag-image structs plus uint-backed enum types for the
 * windowing, shell, system-services and threading namespaces, so interop code can pass these
 * values in their native shapes.
 */
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.UI.WindowsAndMessaging
{
    /// <summary>
    /// Without a StructLayout attribute a C# struct is laid out sequentially, so declaration order
    /// is memory order; reordering the fields changes the layout.
    /// </summary>
    internal struct MSG
    {
        internal HWND hwnd;
        internal uint message;
        internal WPARAM wParam;
        internal LPARAM lParam;
        internal uint time;
        internal POINT pt;
    }

    internal enum DI_FLAGS : uint
    {
    }

    internal enum GDI_IMAGE_TYPE : uint
    {
    }

    internal enum IMAGE_FLAGS : uint
    {
    }

    internal enum PEEK_MESSAGE_REMOVE_TYPE : uint
    {
    }

    internal enum SYSTEM_PARAMETERS_INFO_ACTION : uint
    {
    }

    internal enum SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS : uint
    {
    }
}

namespace Windows.Win32.UI.Shell
{
    internal struct SHDRAGIMAGE
    {
        internal SIZE sizeDragImage;
        internal POINT ptOffset;
        internal HBITMAP hbmpDragImage;
        internal uint crColorKey;
    }
}

namespace Windows.Win32.System.SystemServices
{
    internal enum MODIFIERKEYS_FLAGS : uint
    {
    }
}

namespace Windows.Win32.System.Threading
{
    internal enum GET_GUI_RESOURCES_FLAGS : uint
    {
    }
}
