/*
 * Declares GDI+ text, unit, warp and wrap choices as int-backed enums with explicit values, so
 * each member crosses interop as the same 32-bit number native code expects. Renumbering a member
 * silently changes what native code receives. None is marked Flags, so each value is a single
 * choice, not bits to combine.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace Windows.Win32.Graphics.GdiPlus;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum StringAlignment : int
{
	/// <summary>
	/// Near is zero, so default(StringAlignment) or a zeroed field reads as Near.
	/// </summary>
	StringAlignmentNear = 0,
	StringAlignmentCenter = 1,
	StringAlignmentFar = 2,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum StringDigitSubstitute : int
{
	StringDigitSubstituteUser = 0,
	StringDigitSubstituteNone = 1,
	StringDigitSubstituteNational = 2,
	StringDigitSubstituteTraditional = 3,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum StringTrimming : int
{
	/// <summary>
	/// Zero is no trimming, so a zeroed value asks for none; the ellipsis variants follow at 3 to
	/// 5.
	/// </summary>
	StringTrimmingNone = 0,
	StringTrimmingCharacter = 1,
	StringTrimmingWord = 2,
	StringTrimmingEllipsisCharacter = 3,
	StringTrimmingEllipsisWord = 4,
	StringTrimmingEllipsisPath = 5,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum TextRenderingHint : int
{
	TextRenderingHintSystemDefault = 0,
	TextRenderingHintSingleBitPerPixelGridFit = 1,
	TextRenderingHintSingleBitPerPixel = 2,
	TextRenderingHintAntiAliasGridFit = 3,
	TextRenderingHintAntiAlias = 4,
	TextRenderingHintClearTypeGridFit = 5,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum Unit : int
{
	/// <summary>
	/// Values run 0 to 6 without gaps; a zeroed Unit reads as UnitWorld.
	/// </summary>
	UnitWorld = 0,
	UnitDisplay = 1,
	UnitPixel = 2,
	UnitPoint = 3,
	UnitInch = 4,
	UnitDocument = 5,
	UnitMillimeter = 6,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum WarpMode : int
{
	WarpModePerspective = 0,
	WarpModeBilinear = 1,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum WrapMode : int
{
	/// <summary>
	/// Tile is zero, so an unset WrapMode tiles.
	/// </summary>
	WrapModeTile = 0,
	WrapModeTileFlipX = 1,
	WrapModeTileFlipY = 2,
	WrapModeTileFlipXY = 3,
	WrapModeClamp = 4,
}
