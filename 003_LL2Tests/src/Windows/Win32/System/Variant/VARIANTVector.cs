using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Variant;
using static Windows.Win32.System.Variant.VARENUM;

namespace Windows.Win32.System.Variant;

/// <summary>
///  A custom marshaller for a vector of VARIANTs to a C# array
/// </summary>
ref struct VARIANTVector
{
    public VARIANT[] Variants;

    public unsafe VARIANTVector(object[]? values)
    {
        if (values is null)
        {
            // Null gives an empty vector, so Dispose needs no null check.
            Variants = [];
            return;
        }

        VARIANT[] variants = new VARIANT[values.Length];
        // Pinned so each element's address stays fixed while GetNativeVariantForObject writes into
        // it.
        fixed (VARIANT* v = variants)
        {
            for (int i = 0; i < values.Length; i++)
            {
                Marshal.GetNativeVariantForObject(values[i], (nint)(&v[i]));
            }
        }

        Variants = variants;
    }

    public void Dispose()
    {
        // Free any task allocated VARIANTs the marshaller may have allocated
        foreach (VARIANT variant in Variants)
        {
            variant.Dispose();
        }

        // Emptied so a repeated Dispose frees nothing twice.
        Variants = [];
    }
}
