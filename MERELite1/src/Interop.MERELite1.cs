/*
 * Declares the COM interop surface for a document-building component, with a dual interface for
 * adding text, pictures, shapes, lines and report fields to pages and for saving or streaming PDF
 * output. A separate dispatch-only interface carries one OnChange event. The sink helper receives
 * that event and forwards it to a managed delegate. The coclass interface joins the method and
 * event interfaces so that one object exposes both. No member has a body here, because calls
 * marshal to the registered COM object.
 */
#pragma warning disable CS1591

namespace MERELite1
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is dual, callers can bind through the vtable or through IDispatch by
    /// DispId. The vtable slots follow declaration order, so reordering these members breaks
    /// early-bound calls.
    /// </summary>
    [ComImport()]
    [Guid("F34663C3-3724-4B5E-B158-BBD55CC28F1F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMERELite
    {

        /// <summary>
        /// DispId -552 is the standard COM DISPID_ABOUTBOX.
        /// </summary>
        [DispId(-552)]
        void AboutBox();

        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT, for both the file name and
        /// the result. If lOpenFile is omitted, false is passed. If either page bound is omitted, 0
        /// is passed.
        /// </summary>
        [DispId(216)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveToPDF(
            [In, MarshalAs(UnmanagedType.Struct)] ref object cFileName,
            [Optional] bool lOpenFile,
            int nStartPage = 0,
            int nEndPage = 0);

        /// <summary>
        /// Since the interface is ComImport, C# callers may omit the optional ref object arguments.
        /// Each omitted argument is passed as a missing VARIANT. An omitted nAlphaLevel is sent as
        /// 255, and an omitted nStringTrimmingStyle as 2.
        /// </summary>
        [DispId(217)]
        void AddText(
            [In, MarshalAs(UnmanagedType.Struct)] ref object cName,
            [In, MarshalAs(UnmanagedType.Struct)] ref object cText,
            float nHPos,
            float nVPos,
            [Optional] float nWidth,
            [Optional] float nHeight,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object cFontName,
            [Optional] int nFontSize,
            [Optional] int nForeColor,
            [Optional] int nBackColor,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object cFontStyle,
            [Optional] int nRotationAngle,
            [Optional] int nBackStyle,
            [Optional] int nAlignment,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object cSubType,
            int nAlphaLevel = 255,
            int nStringTrimmingStyle = 2,
            int nLineSpacing = 0);

        /// <summary>
        /// The int result is marshaled as an error code (VT_ERROR), so callers receive it as a
        /// plain number.
        /// </summary>
        [DispId(218)]
        [return: MarshalAs(UnmanagedType.Error)]
        int NewPage(
            [Optional] float nPageWidth,
            [Optional] float nPageHeight,
            [Optional] int nOrientation,
            [Optional] int nBinNumber,
            int nPageNumber = 0);

        /// <summary>
        /// Optional together with DefaultParameterValue(1) makes an omitted nImageScaling arrive as
        /// 1, the same as writing "= 1".
        /// </summary>
        [DispId(201)]
        void AddPicture(
            [In, MarshalAs(UnmanagedType.Struct)] ref object cName,
            [In, MarshalAs(UnmanagedType.Struct)] ref object cFileName,
            float nHPos,
            float nVPos,
            float nWidth,
            float nHeight,
            [Optional, DefaultParameterValue(1)] int nImageScaling,
            [Optional] int nFlags,
            int nPageNumber = 0);

        /// <summary>
        /// Both position and size are required. Colours and styles fall back to the listed
        /// defaults, for example nFillStyle 8 and nBorderStyle 8.
        /// </summary>
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AddShape(
            [In, MarshalAs(UnmanagedType.Struct)] ref object cName,
            float nHPos,
            float nVPos,
            float nWidth,
            float nHeight,
            int nPenColor = 0,
            int nFillColor = 0,
            int nFillStyle = 8,
            int nBackStyle = 0,
            int nBorderStyle = 8,
            int nBorderWidth = 0,
            int nCurvature = 0,
            int nShapeStyle = 0);

        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AddLine(
            [In, MarshalAs(UnmanagedType.Struct)] ref object cName,
            float nHPos,
            float nVPos,
            float nWidth,
            float nHeight,
            int nPenColor = 0,
            int nPenWidth = 1,
            int nPenStyle = 8,
            int nFillColor = 0,
            int nBackStyle = 0,
            int nBorderStyle = 0);

        [DispId(204)]
        void ClearAll();

        [DispId(214)]
        void NewPageByPaperSize(
            int nPaperSize,
            [Optional] int nOrientation,
            [Optional] int nBinNumber,
            int nPageNumber = 0);

        /// <summary>
        /// The argument and the result are both VARIANTs, so the caller must check the returned
        /// object's runtime type.
        /// </summary>
        [DispId(215)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCompressedString([In, MarshalAs(UnmanagedType.Struct)] ref object cString);

        [DispId(219)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ActivateLicense([In, MarshalAs(UnmanagedType.Struct)] ref object cActivationKey);

        /// <summary>
        /// The PDF content is returned as a VARIANT rather than written to a file. Both page bounds
        /// default to 0.
        /// </summary>
        [DispId(225)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object PDFStream(
            int nStartPage = 0,
            int nEndPage = 0);

        [DispId(226)]
        void PDFSetPermissions(
            int nAllowPrintingLevel,
            bool lAllowCopying,
            bool lAllowChanges,
            bool lAllowCommenting,
            bool lAllowFillingFormFields,
            bool lAllowCopyingAccessibility,
            bool lAllowDocumentAssembly);

        [DispId(227)]
        void AddReportField(
            [In, MarshalAs(UnmanagedType.Struct)] ref object cName,
            [In, MarshalAs(UnmanagedType.Struct)] ref object cExpression,
            float nHPos,
            float nVPos,
            [Optional] float nWidth,
            [Optional] float nHeight,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object cPicture,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object cDataType,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object cFontName,
            [Optional] int nFontSize,
            [Optional] int nForeColor,
            [Optional] int nBackColor,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object cFontStyle,
            [Optional] int nRotationAngle,
            [Optional] int nBackStyle,
            [Optional] int nAlignment,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object cSubType,
            int nAlphaLevel = 255);

        [DispId(228)]
        void SetPageByPaperSize(
            int nPaperSize,
            [Optional] int nOrientation);
    }
}

namespace MERELite1
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is a pure dispinterface, so events reach the sink only through IDispatch::Invoke by
    /// DispId. DispId 201 here is separate from AddPicture's 201 because the two interfaces are
    /// distinct.
    /// </summary>
    [ComImport()]
    [Guid("0D27AF54-D358-41B2-B44A-C8A2E7CDE41F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMERELiteEvents
    {
        [DispId(201)]
        void OnChange();
    }
}

namespace MERELite1
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) keeps this delegate type out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMERELiteEvents_OnChangeEventHandler();

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM sees this object only
    /// as IMERELiteEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IMERELiteEvents_SinkHelper : IMERELiteEvents
    {
        /// <summary>
        /// The field starts at zero, and nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// A null value means no handler is attached. A multicast value runs every attached handler
        /// in order.
        /// </summary>
        public IMERELiteEvents_OnChangeEventHandler m_OnChangeDelegate;

        /// <summary>
        /// Because the constructor is internal, only this assembly can create sinks.
        /// </summary>
        internal IMERELiteEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnChangeDelegate = null;
        }

        public void OnChange()
        {
            // When no delegate is set, the incoming event is dropped without error.
            if (m_OnChangeDelegate != null)
            {
                m_OnChangeDelegate();
                return;
            }
        }
    }
}

namespace MERELite1
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The runtime creates the event provider named here, with the component, when a caller adds
    /// the first handler.
    /// </summary>
    [ComEventInterface(typeof(IMERELiteEvents), typeof(IMERELiteEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IMERELiteEvents_Event
    {
        /// <summary>
        /// The handler takes no arguments, so subscribers learn only that a change occurred, not
        /// what changed.
        /// </summary>
        event IMERELiteEvents_OnChangeEventHandler OnChange;
    }
}

namespace MERELite1
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: <c>new MERELite()</c> creates a MERELiteClass.
    /// </summary>
    [ComImport()]
    [Guid("F34663C3-3724-4B5E-B158-BBD55CC28F1F")]
    [CoClass(typeof(MERELiteClass))]
    public interface MERELite : IMERELite, IMERELiteEvents_Event
    {
    }
}
