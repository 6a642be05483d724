/*
 * Declares a runtime wrapper for a registered COM ActiveX control. Each method is an extern
 * InternalCall, so the runtime marshals every call to the native object named by the class ID
 * below, and VARIANT results come back as object. Text, pictures, shapes, lines, report fields and
 * pages are added through separate calls on one native instance, so page and layout state lives in
 * that object. Change notifications arrive through OnChange, which the runtime wires to the
 * control's source interface.
 */
namespace MERELite1
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport with this Guid makes new MERELiteClass() create the native object by class ID.
    /// FLicensed marks it as a licensed control, so creation can fail where no license is present.
    /// ClassInterfaceType.None exposes members only through the listed interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("MERELite1.IMERELiteEvents\0\0")]
    [Guid("F173298F-4587-42EC-91FE-18327A456C2D")]
    [ComImport()]
    public class MERELiteClass : IMERELite, MERELite, IMERELiteEvents_Event
    {
        /// <summary>
        /// Dispatch ID -552 is the standard OLE ID for an about box, so hosts can call it without
        /// knowing the control's own IDs.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// The file name goes in as a VARIANT by reference. An omitted lOpenFile is sent as false
        /// and both page bounds as zero. The result is an untyped VARIANT, so callers must check
        /// its runtime type.
        /// </summary>
        [DispId(216)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object SaveToPDF([In(), MarshalAs(UnmanagedType.Struct)] ref object cFileName, [In(), Optional()] bool lOpenFile, [In()] int nStartPage = 0, [In()] int nEndPage = 0);
        
        /// <summary>
        /// A C# caller may leave out the optional ref object arguments; they are then sent as
        /// Type.Missing. Omitted optional numbers go as zero, except nAlphaLevel (255) and
        /// nStringTrimmingStyle (2), which have explicit defaults.
        /// </summary>
        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddText([In(), MarshalAs(UnmanagedType.Struct)] ref object cName, [In(), MarshalAs(UnmanagedType.Struct)] ref object cText, [In()] float nHPos, [In()] float nVPos, [In(), Optional()] float nWidth, [In(), Optional()] float nHeight, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] ref object cFontName, [In(), Optional()] int nFontSize, [In(), Optional()] int nForeColor, [In(), Optional()] int nBackColor, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] ref object cFontStyle, [In(), Optional()] int nRotationAngle, [In(), Optional()] int nBackStyle, [In(), Optional()] int nAlignment, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] ref object cSubType, [In()] int nAlphaLevel = 255, [In()] int nStringTrimmingStyle = 2, [In()] int nLineSpacing = 0);
        
        /// <summary>
        /// The return value is marshalled as an error code and surfaces as a plain int, which the
        /// caller must inspect itself.
        /// </summary>
        [DispId(218)]
        [return: MarshalAs(UnmanagedType.Error)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int NewPage([In(), Optional()] float nPageWidth, [In(), Optional()] float nPageHeight, [In(), Optional()] int nOrientation, [In(), Optional()] int nBinNumber, [In()] int nPageNumber = 0);
        
        /// <summary>
        /// DefaultParameterValue makes an omitted nImageScaling arrive as 1 rather than 0, while an
        /// omitted nFlags or nPageNumber arrives as 0.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddPicture([In(), MarshalAs(UnmanagedType.Struct)] ref object cName, [In(), MarshalAs(UnmanagedType.Struct)] ref object cFileName, [In()] float nHPos, [In()] float nVPos, [In()] float nWidth, [In()] float nHeight, [In(), Optional(), DefaultParameterValue(1)] int nImageScaling, [In(), Optional()] int nFlags, [In()] int nPageNumber = 0);
        
        /// <summary>
        /// Every styling argument has a default. A call with only the name and the four geometry
        /// values sends nFillStyle 8, nBorderStyle 8 and zero for all the rest.
        /// </summary>
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object AddShape([In(), MarshalAs(UnmanagedType.Struct)] ref object cName, [In()] float nHPos, [In()] float nVPos, [In()] float nWidth, [In()] float nHeight, [In()] int nPenColor = 0, [In()] int nFillColor = 0, [In()] int nFillStyle = 8, [In()] int nBackStyle = 0, [In()] int nBorderStyle = 8, [In()] int nBorderWidth = 0, [In()] int nCurvature = 0, [In()] int nShapeStyle = 0);
        
        /// <summary>
        /// Defaults differ from AddShape: an omitted nPenWidth is 1 and nPenStyle is 8, with the
        /// remaining style values zero.
        /// </summary>
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object AddLine([In(), MarshalAs(UnmanagedType.Struct)] ref object cName, [In()] float nHPos, [In()] float nVPos, [In()] float nWidth, [In()] float nHeight, [In()] int nPenColor = 0, [In()] int nPenWidth = 1, [In()] int nPenStyle = 8, [In()] int nFillColor = 0, [In()] int nBackStyle = 0, [In()] int nBorderStyle = 0);
        
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearAll();
        
        [DispId(214)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NewPageByPaperSize([In()] int nPaperSize, [In(), Optional()] int nOrientation, [In(), Optional()] int nBinNumber, [In()] int nPageNumber = 0);
        
        /// <summary>
        /// The string goes in and the result comes back as VARIANTs, and nothing on this side
        /// checks that either holds text.
        /// </summary>
        [DispId(215)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetCompressedString([In(), MarshalAs(UnmanagedType.Struct)] ref object cString);
        
        /// <summary>
        /// The key is passed by reference as a VARIANT, and the returned VARIANT's meaning is set
        /// entirely by the native control.
        /// </summary>
        [DispId(219)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object ActivateLicense([In(), MarshalAs(UnmanagedType.Struct)] ref object cActivationKey);
        
        /// <summary>
        /// Both page bounds default to zero, and the returned VARIANT is produced entirely by the
        /// native control.
        /// </summary>
        [DispId(225)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object PDFStream([In()] int nStartPage = 0, [In()] int nEndPage = 0);
        
        /// <summary>
        /// All seven arguments are required here, unlike the drawing methods, which have optional
        /// ones.
        /// </summary>
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PDFSetPermissions([In()] int nAllowPrintingLevel, [In()] bool lAllowCopying, [In()] bool lAllowChanges, [In()] bool lAllowCommenting, [In()] bool lAllowFillingFormFields, [In()] bool lAllowCopyingAccessibility, [In()] bool lAllowDocumentAssembly);
        
        /// <summary>
        /// This follows the same optional-argument rules as AddText: omitted ref objects go as
        /// Type.Missing and nAlphaLevel defaults to 255.
        /// </summary>
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddReportField([In(), MarshalAs(UnmanagedType.Struct)] ref object cName, [In(), MarshalAs(UnmanagedType.Struct)] ref object cExpression, [In()] float nHPos, [In()] float nVPos, [In(), Optional()] float nWidth, [In(), Optional()] float nHeight, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] ref object cPicture, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] ref object cDataType, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] ref object cFontName, [In(), Optional()] int nFontSize, [In(), Optional()] int nForeColor, [In(), Optional()] int nBackColor, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] ref object cFontStyle, [In(), Optional()] int nRotationAngle, [In(), Optional()] int nBackStyle, [In(), Optional()] int nAlignment, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] ref object cSubType, [In()] int nAlphaLevel = 255);
        
        /// <summary>
        /// Unlike NewPageByPaperSize, this takes no bin or page-number argument.
        /// </summary>
        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPageByPaperSize([In()] int nPaperSize, [In(), Optional()] int nOrientation);
        
        /// <summary>
        /// Adding or removing a handler makes the runtime connect to or disconnect from the
        /// control's IMERELiteEvents connection point.
        /// </summary>
        public virtual extern event IMERELiteEvents_OnChangeEventHandler OnChange;
    }
}
