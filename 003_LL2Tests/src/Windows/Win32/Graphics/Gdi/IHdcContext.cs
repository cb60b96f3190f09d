/*
 * GetHdc returns an HDC, but ReleaseHdc takes no argument, so an implementer must keep whatever
 * the release needs.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

internal interface IHdcContext
{
    HDC GetHdc();

    void ReleaseHdc();
}
