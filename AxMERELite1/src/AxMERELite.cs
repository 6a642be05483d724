/*
 * Lets a Windows Forms program host a COM component through AxHost: AxHost creates it from the
 * class id, AttachInterfaces stores it as IMERELite in ocx, and CreateSink advises the component's
 * IMERELiteEvents connection point with an AxMERELiteEventMulticaster built around this control,
 * while RaiseOnOnChange is the internal entry that fires OnChange. Each public method stops with
 * InvalidActiveXStateException while ocx is null, and otherwise hands its arguments to the
 * component in the same order and returns its result. DetachSink undoes the event connection, and
 * all three AxHost hooks drop any exception they meet.
 */
namespace AxMERELite1
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using MERELite1;

    /// <summary>
    /// Windows Forms wrapper of the MERELite ActiveX control; every call is passed on to the
    /// component once AxHost has attached it.
    /// </summary>
    [AxHost.Clsid("{F173298F-4587-42EC-91FE-18327A456C2D}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("OnChange")]
    public class AxMERELite : AxHost
    {
        // local variables
        private IMERELite ocx;
        /// <summary>
        /// Built in CreateSink around this control and registered with the component as the
        /// IMERELiteEvents sink.
        /// </summary>
        private AxMERELiteEventMulticaster eventMulticaster;
        /// <summary>
        /// Holds the connection CreateSink made, for DetachSink to disconnect; when CreateSink
        /// failed it stays null, and DetachSink's catch then absorbs the NullReferenceException.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        // constructor
        public AxMERELite() : base("F173298F-4587-42EC-91FE-18327A456C2D")
        {
        }

        /// <summary>
        /// As the DefaultEvent, this is the event the Forms designer wires up when the control is
        /// double-clicked.
        /// </summary>
        public event EventHandler OnChange;

        public virtual void AboutBox()
        {
            // ocx is null until AttachInterfaces has cast the component, so a call made before
            // activation, or after a failed cast, throws InvalidActiveXStateException naming the
            // method instead of reaching the component; every method here repeats this guard.
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        public virtual object SaveToPDF(ref object cFileName, bool lOpenFile, int nStartPage, int nEndPage)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SaveToPDF", ActiveXInvokeKind.MethodInvoke);
            }
            // cFileName goes by reference, so anything the component writes to it reaches the
            // caller's variable; the page range is passed on without checks.
            return this.ocx.SaveToPDF(ref cFileName, lOpenFile, nStartPage, nEndPage);
        }

        public virtual void AddText(ref object cName, ref object cText, float nHPos, float nVPos, float nWidth, float nHeight, ref object cFontName, int nFontSize, int nForeColor, int nBackColor, ref object cFontStyle, int nRotationAngle, int nBackStyle, int nAlignment, ref object cSubType, int nAlphaLevel, int nStringTrimmingStyle, int nLineSpacing)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AddText", ActiveXInvokeKind.MethodInvoke);
            }
            // Any object fits a ref object slot, so callers can pass Type.Missing for text
            // arguments they leave out, as the example does for style and subtype.
            this.ocx.AddText(ref cName, ref cText, nHPos, nVPos, nWidth, nHeight, ref cFontName, nFontSize, nForeColor, nBackColor, ref cFontStyle, nRotationAngle, nBackStyle, nAlignment, ref cSubType, nAlphaLevel, nStringTrimmingStyle, nLineSpacing);
        }

        public virtual int NewPage(float nPageWidth, float nPageHeight, int nOrientation, int nBinNumber, int nPageNumber)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("NewPage", ActiveXInvokeKind.MethodInvoke);
            }
            // The int result comes straight from the component; nothing here reads it.
            return this.ocx.NewPage(nPageWidth, nPageHeight, nOrientation, nBinNumber, nPageNumber);
        }

        public virtual void AddPicture(ref object cName, ref object cFileName, float nHPos, float nVPos, float nWidth, float nHeight, int nImageScaling, int nFlags, int nPageNumber)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AddPicture", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddPicture(ref cName, ref cFileName, nHPos, nVPos, nWidth, nHeight, nImageScaling, nFlags, nPageNumber);
        }

        public virtual object AddShape(ref object cName, float nHPos, float nVPos, float nWidth, float nHeight, int nPenColor, int nFillColor, int nFillStyle, int nBackStyle, int nBorderStyle, int nBorderWidth, int nCurvature, int nShapeStyle)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AddShape", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddShape(ref cName, nHPos, nVPos, nWidth, nHeight, nPenColor, nFillColor, nFillStyle, nBackStyle, nBorderStyle, nBorderWidth, nCurvature, nShapeStyle);
        }

        public virtual object AddLine(ref object cName, float nHPos, float nVPos, float nWidth, float nHeight, int nPenColor, int nPenWidth, int nPenStyle, int nFillColor, int nBackStyle, int nBorderStyle)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AddLine", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddLine(ref cName, nHPos, nVPos, nWidth, nHeight, nPenColor, nPenWidth, nPenStyle, nFillColor, nBackStyle, nBorderStyle);
        }

        public virtual void ClearAll()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("ClearAll", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearAll();
        }

        public virtual void NewPageByPaperSize(int nPaperSize, int nOrientation, int nBinNumber, int nPageNumber)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("NewPageByPaperSize", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewPageByPaperSize(nPaperSize, nOrientation, nBinNumber, nPageNumber);
        }

        public virtual object GetCompressedString(ref object cString)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetCompressedString", ActiveXInvokeKind.MethodInvoke);
            }
            // The result stays an object; the test casts it to string and decodes it as Base64.
            return this.ocx.GetCompressedString(ref cString);
        }

        public virtual object ActivateLicense(ref object cActivationKey)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("ActivateLicense", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ActivateLicense(ref cActivationKey);
        }

        public virtual object PDFStream(int nStartPage, int nEndPage)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("PDFStream", ActiveXInvokeKind.MethodInvoke);
            }
            // The test reads the object it gets back as a byte array holding a PDF file.
            return this.ocx.PDFStream(nStartPage, nEndPage);
        }

        public virtual void PDFSetPermissions(int nAllowPrintingLevel, bool lAllowCopying, bool lAllowChanges, bool lAllowCommenting, bool lAllowFillingFormFields, bool lAllowCopyingAccessibility, bool lAllowDocumentAssembly)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("PDFSetPermissions", ActiveXInvokeKind.MethodInvoke);
            }
            // Permissions are only passed on here; when they take effect is up to the component,
            // and the stub applies them at its next render.
            this.ocx.PDFSetPermissions(nAllowPrintingLevel, lAllowCopying, lAllowChanges, lAllowCommenting, lAllowFillingFormFields, lAllowCopyingAccessibility, lAllowDocumentAssembly);
        }

        public virtual void AddReportField(ref object cName, ref object cExpression, float nHPos, float nVPos, float nWidth, float nHeight, ref object cPicture, ref object cDataType, ref object cFontName, int nFontSize, int nForeColor, int nBackColor, ref object cFontStyle, int nRotationAngle, int nBackStyle, int nAlignment, ref object cSubType, int nAlphaLevel)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AddReportField", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddReportField(ref cName, ref cExpression, nHPos, nVPos, nWidth, nHeight, ref cPicture, ref cDataType, ref cFontName, nFontSize, nForeColor, nBackColor, ref cFontStyle, nRotationAngle, nBackStyle, nAlignment, ref cSubType, nAlphaLevel);
        }

        public virtual void SetPageByPaperSize(int nPaperSize, int nOrientation)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetPageByPaperSize", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPageByPaperSize(nPaperSize, nOrientation);
        }

        /// <summary>
        /// AxHost calls this to connect events. It reads ocx, so it relies on AttachInterfaces
        /// having run; the cookie advises the component's connection point for IMERELiteEvents with
        /// the multicaster. Any exception is dropped, leaving the methods usable without OnChange.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxMERELiteEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(IMERELiteEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when events are to be disconnected; Disconnect unadvises the sink so
        /// the component stops calling back into this control. Failures are ignored.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx gives the component AxHost created; if it does not implement IMERELite the cast
        /// throws, the exception is dropped and ocx stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (IMERELite)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        // raises OnChange with the sender it is given
        internal void RaiseOnOnChange(object sender, EventArgs e)
        {
            // With no subscriber OnChange is null and the call does nothing.
            if (this.OnChange != null)
            {
                this.OnChange(sender, e);
            }
        }
    }
}
