// Stand-in for the List & Label engine's side (not served): the COM interface of the progress
// manager the engine hands to SetProgressManager/PPSetProgressManager, as the export code calls it.
// The IID is this project's own; the real engine's is not known here.
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace evrilix.ListLabel.Export
{
    [GeneratedComInterface(StringMarshalling = StringMarshalling.Utf16)]
    [Guid("6C3E1D52-8A47-4B0E-9F2D-3A5B7C9E1F04")]
    public partial interface ILlProgressManager
    {
        /// <summary>
        /// Declaration order sets the vtable slots after IUnknown and must stay identical to the
        /// engine's interface.
        /// </summary>
        void AddProgressSection(int weight, ref int sectionId);

        void SetProgress(int sectionId, int percent, string text);
    }
}
