// Stand-in for the MERELite ActiveX component, which is not on this machine (and Linux has no
// COM): it does the component's work with PDFsharp and raises OnChange through its own
// IMERELiteEvents connection point.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text;
    using System.Windows.Forms;
    using MERELite1;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;

    public class ComponentStub : IMERELite, IConnectionPointContainer, IConnectionPoint
    {
        // Windows paper codes: width and height in points
        private static readonly Dictionary<int, double[]> PaperSizes = new Dictionary<int, double[]>
        {
            { 1, new double[] { 612, 792 } },
            { 5, new double[] { 612, 1008 } },
            { 8, new double[] { 842, 1191 } },
            { 9, new double[] { 595, 842 } },
            { 11, new double[] { 420, 595 } },
        };

        private readonly Dictionary<int, IMERELiteEvents> sinks = new Dictionary<int, IMERELiteEvents>();
        private int lastCookie;
        private object[] permissions;

        static ComponentStub()
        {
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        // What each page holds: every item is its method's name followed by the arguments it got.
        public class Page
        {
            public double Width;
            public double Height;
            public List<object[]> Items = new List<object[]>();
        }

        public List<Page> Pages = new List<Page>();

        public void AboutBox()
        {
            MessageBox.Show("MERELite stand-in: PDF output by PDFsharp", "About");
        }

        // lOpenFile is not followed: nothing opens the file here
        public object SaveToPDF(ref object cFileName, bool lOpenFile, int nStartPage, int nEndPage)
        {
            File.WriteAllBytes((string)cFileName, Render(nStartPage, nEndPage));
            return true;
        }

        public void AddText(ref object cName, ref object cText, float nHPos, float nVPos, float nWidth, float nHeight, ref object cFontName, int nFontSize, int nForeColor, int nBackColor, ref object cFontStyle, int nRotationAngle, int nBackStyle, int nAlignment, ref object cSubType, int nAlphaLevel, int nStringTrimmingStyle, int nLineSpacing)
        {
            Add(Pages.Last(), "AddText", cName, cText, nHPos, nVPos, nWidth, nHeight, cFontName, nFontSize, nForeColor, nBackColor, cFontStyle, nRotationAngle, nBackStyle, nAlignment, cSubType, nAlphaLevel, nStringTrimmingStyle, nLineSpacing);
        }

        public int NewPage(float nPageWidth, float nPageHeight, int nOrientation, int nBinNumber, int nPageNumber)
        {
            Pages.Add(new Page());
            Resize(nPageWidth == 0 ? 595 : nPageWidth, nPageHeight == 0 ? 842 : nPageHeight, nOrientation);
            return 0;
        }

        public void AddPicture(ref object cName, ref object cFileName, float nHPos, float nVPos, float nWidth, float nHeight, int nImageScaling, int nFlags, int nPageNumber)
        {
            Add(nPageNumber == 0 ? Pages.Last() : Pages[nPageNumber - 1], "AddPicture", cName, cFileName, nHPos, nVPos, nWidth, nHeight, nImageScaling, nFlags, nPageNumber);
        }

        public object AddShape(ref object cName, float nHPos, float nVPos, float nWidth, float nHeight, int nPenColor, int nFillColor, int nFillStyle, int nBackStyle, int nBorderStyle, int nBorderWidth, int nCurvature, int nShapeStyle)
        {
            Add(Pages.Last(), "AddShape", cName, nHPos, nVPos, nWidth, nHeight, nPenColor, nFillColor, nFillStyle, nBackStyle, nBorderStyle, nBorderWidth, nCurvature, nShapeStyle);
            return null;
        }

        public object AddLine(ref object cName, float nHPos, float nVPos, float nWidth, float nHeight, int nPenColor, int nPenWidth, int nPenStyle, int nFillColor, int nBackStyle, int nBorderStyle)
        {
            Add(Pages.Last(), "AddLine", cName, nHPos, nVPos, nWidth, nHeight, nPenColor, nPenWidth, nPenStyle, nFillColor, nBackStyle, nBorderStyle);
            return null;
        }

        public void ClearAll()
        {
            Pages.Clear();
            Changed();
        }

        public void NewPageByPaperSize(int nPaperSize, int nOrientation, int nBinNumber, int nPageNumber)
        {
            Pages.Add(new Page());
            SetPageByPaperSize(nPaperSize, nOrientation);
        }

        public object GetCompressedString(ref object cString)
        {
            MemoryStream output = new MemoryStream();
            using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes((string)cString);
                deflate.Write(bytes, 0, bytes.Length);
            }
            return Convert.ToBase64String(output.ToArray());
        }

        public object ActivateLicense(ref object cActivationKey)
        {
            return false;
        }

        public object PDFStream(int nStartPage, int nEndPage)
        {
            return Render(nStartPage, nEndPage);
        }

        public void PDFSetPermissions(int nAllowPrintingLevel, bool lAllowCopying, bool lAllowChanges, bool lAllowCommenting, bool lAllowFillingFormFields, bool lAllowCopyingAccessibility, bool lAllowDocumentAssembly)
        {
            permissions = new object[] { nAllowPrintingLevel, lAllowCopying, lAllowChanges, lAllowCommenting, lAllowFillingFormFields, lAllowCopyingAccessibility, lAllowDocumentAssembly };
        }

        public void AddReportField(ref object cName, ref object cExpression, float nHPos, float nVPos, float nWidth, float nHeight, ref object cPicture, ref object cDataType, ref object cFontName, int nFontSize, int nForeColor, int nBackColor, ref object cFontStyle, int nRotationAngle, int nBackStyle, int nAlignment, ref object cSubType, int nAlphaLevel)
        {
            Add(Pages.Last(), "AddReportField", cName, cExpression, nHPos, nVPos, nWidth, nHeight, cPicture, cDataType, cFontName, nFontSize, nForeColor, nBackColor, cFontStyle, nRotationAngle, nBackStyle, nAlignment, cSubType, nAlphaLevel);
        }

        public void SetPageByPaperSize(int nPaperSize, int nOrientation)
        {
            double[] size = PaperSizes[nPaperSize];
            Resize(size[0], size[1], nOrientation);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IMERELiteEvents).GUID)
            {
                throw new COMException("No connection point for this interface", unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            // The cast throws InvalidCastException for a sink that lacks IMERELiteEvents, where a
            // COM connection point returns an error code instead.
            sinks.Add(pdwCookie, (IMERELiteEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown cookie is silently ignored here, whereas a COM connection point reports
            // it as an error.
            sinks.Remove(dwCookie);
        }

        /// <summary>
        /// This and the next three members throw NotImplementedException in the stub, while a COM
        /// connection point or container answers them.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        private void Add(Page page, params object[] item)
        {
            page.Items.Add(item);
            Changed();
        }

        // resizes the current page; orientation 2 is landscape
        private void Resize(double width, double height, int orientation)
        {
            Page page = Pages.Last();
            page.Width = orientation == 2 ? Math.Max(width, height) : width;
            page.Height = orientation == 2 ? Math.Min(width, height) : height;
            Changed();
        }

        private void Changed()
        {
            foreach (IMERELiteEvents sink in sinks.Values.ToList())
            {
                sink.OnChange();
            }
        }

        // pages nStartPage to nEndPage (1-based; 0 and 0: all) as a PDF file
        private byte[] Render(int nStartPage, int nEndPage)
        {
            PdfDocument document = new PdfDocument();
            int first = nStartPage == 0 ? 1 : nStartPage;
            int last = nEndPage == 0 ? Pages.Count : nEndPage;
            foreach (Page page in Pages.Skip(first - 1).Take(last - first + 1))
            {
                PdfPage pdfPage = document.AddPage();
                pdfPage.Width = XUnit.FromPoint(page.Width);
                pdfPage.Height = XUnit.FromPoint(page.Height);
                using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage))
                {
                    foreach (object[] item in page.Items)
                    {
                        Draw(graphics, item);
                    }
                }
            }
            if (permissions != null)
            {
                PdfSharp.Pdf.Security.PdfSecuritySettings security = document.SecuritySettings;
                security.OwnerPassword = Guid.NewGuid().ToString();
                security.PermitPrint = (int)permissions[0] > 0;
                security.PermitFullQualityPrint = (int)permissions[0] > 1;
                security.PermitExtractContent = (bool)permissions[1];
                security.PermitModifyDocument = (bool)permissions[2];
                security.PermitAnnotations = (bool)permissions[3];
                security.PermitFormsFill = (bool)permissions[4];
                // PDFsharp has no setting for lAllowCopyingAccessibility (permissions[5])
                security.PermitAssembleDocument = (bool)permissions[6];
            }
            MemoryStream stream = new MemoryStream();
            document.Save(stream, false);
            return stream.ToArray();
        }

        // draws one item by the indexes of its method's arguments (item[0] is the name, item[1] cName)
        private static void Draw(XGraphics graphics, object[] item)
        {
            int at = item[2] is float ? 2 : 3;
            double x = (float)item[at];
            double y = (float)item[at + 1];
            double width = (float)item[at + 2];
            double height = (float)item[at + 3];
            switch ((string)item[0])
            {
                case "AddText":
                    DrawText(graphics, item[2], x, y, item[7], item[8], item[9]);
                    break;
                case "AddReportField":
                    DrawText(graphics, item[2], x, y, item[9], item[10], item[11]);
                    break;
                case "AddLine":
                    graphics.DrawLine(new XPen(Color(item[6]), (int)item[7]), x, y, x + width, y + height);
                    break;
                case "AddShape":
                    double curvature = (int)item[12];
                    graphics.DrawRoundedRectangle(new XPen(Color(item[6])), new XSolidBrush(Color(item[7])), x, y, width, height, curvature, curvature);
                    break;
                case "AddPicture":
                    using (XImage image = XImage.FromFile((string)item[2]))
                    {
                        graphics.DrawImage(image, x, y, width, height);
                    }
                    break;
            }
        }

        private static void DrawText(XGraphics graphics, object text, double x, double y, object fontName, object fontSize, object foreColor)
        {
            XFont font = new XFont(fontName as string ?? "Arial", (int)fontSize == 0 ? 10 : (int)fontSize);
            graphics.DrawString((string)text, font, new XSolidBrush(Color(foreColor)), x, y, XStringFormats.TopLeft);
        }

        // OLE colour: 0x00BBGGRR
        private static XColor Color(object oleColor)
        {
            int color = (int)oleColor;
            return XColor.FromArgb(color & 0xFF, (color >> 8) & 0xFF, (color >> 16) & 0xFF);
        }
    }
}
