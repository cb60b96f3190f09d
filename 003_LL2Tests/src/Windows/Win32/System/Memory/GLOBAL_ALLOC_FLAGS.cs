/*
 * Flag values for global memory allocation; GHND is GMEM_MOVEABLE 2 plus GMEM_ZEROINIT 64, and
 * GPTR equals GMEM_ZEROINIT because GMEM_FIXED is 0.
 */
namespace Windows.Win32.System.Memory
{
    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal enum GLOBAL_ALLOC_FLAGS : uint
    {
        GHND = 66,
        GMEM_FIXED = 0,
        GMEM_MOVEABLE = 2,
        GMEM_ZEROINIT = 64,
        GPTR = 64,
    }

}
