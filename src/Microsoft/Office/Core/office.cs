/*
 * Declares the Office ribbon COM interfaces the add-in works with. The host calls GetCustomUI
 * through IRibbonExtensibility to fetch the ribbon markup. The ribbon's load callback receives an
 * IRibbonUI, and its InvalidateControl makes the host query a control's callbacks again. Every
 * callback is handed an IRibbonControl.
 */
namespace Microsoft.Office.Core
{
    /// <summary>
    /// ComImport together with this GUID and TypeIdentifier makes the runtime treat the declaration
    /// as the same type as Office's own interface with that GUID, so host objects can be cast to
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000C03A7-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IRibbonUI
    {
        /// <summary>
        /// The runtime's COM interop supplies the body; the control id goes in as a BSTR under the
        /// host's dispatch id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void InvalidateControl([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ControlID);
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000C0396-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IRibbonExtensibility
    {
        /// <summary>
        /// Takes the ribbon id as a BSTR and returns the ribbon XML as a BSTR; FilerRibbon answers
        /// it from an assembly resource.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCustomUI([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string RibbonID);
    }

    /// <summary>
    /// Passed to every ribbon callback; the callbacks here do not read it, so no member is
    /// declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("000C0395-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IRibbonControl
    {
    }
}
