/*
 * xUnit tests that run the wrapper against ComponentStub, with each test getting a fresh control
 * and component joined by AxHostActivation in the constructor. They check what the stub recorded,
 * rendered or answered: argument forwarding and page sizes, PDF output to a file and to a stream
 * with permissions, the compression and license answers, the exception from a bare control,
 * OnChange with the control as sender, and the event provider of the imported event interface.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using AxMERELite1;
    using MERELite1;
    using PdfSharp.Pdf;
    using PdfSharp.Pdf.IO;
    using Stubs;
    using Xunit;

    public class AxMERELiteTests
    {
        private readonly ComponentStub component = new ComponentStub();
        private readonly AxMERELite pdf = new AxMERELite();

        public AxMERELiteTests()
        {
            AxHostActivation.Activate(pdf, component);
        }

        [Fact]
        public void DocumentIsWrittenAsPdfToAFileAndAStream()
        {
            object name = "item", text = "Hello", font = "Arial", style = "B", subType = "S", picture = "@!", dataType = "C", expression = "Total";
            object image = Path.GetTempFileName(), path = Path.GetTempFileName();
            new Bitmap(2, 2).Save((string)image, System.Drawing.Imaging.ImageFormat.Png);

            // Nonzero sizes are kept, so this page is 300 by 400 rather than the stub's 595 by 842
            // default.
            Assert.Equal(0, pdf.NewPage(300, 400, 0, 1, 0));
            pdf.AddText(ref name, ref text, 10, 20, 30, 40, ref font, 12, 255, 1, ref style, 5, 6, 7, ref subType, 128, 3, 4);
            pdf.AddLine(ref name, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
            pdf.AddShape(ref name, 1, 2, 30, 40, 5, 6, 7, 8, 9, 10, 11, 12);
            pdf.NewPageByPaperSize(9, 2, 1, 0);
            // Code 9 is 595 by 842; orientation 2 puts the longer side across, giving 842 by 595.
            Assert.Equal(new double[] { 842, 595 }, new[] { component.Pages[1].Width, component.Pages[1].Height });
            // Resizes the current second page to code 1, 612 by 792, without adding a page.
            pdf.SetPageByPaperSize(1, 0);
            pdf.AddReportField(ref name, ref expression, 10, 20, 30, 40, ref picture, ref dataType, ref font, 12, 255, 1, ref style, 5, 6, 7, ref subType, 128);
            // nPageNumber 1 targets the first page although the second is current, so the picture
            // is recorded in Pages[0].Items.
            pdf.AddPicture(ref name, ref image, 1, 2, 3, 4, 5, 6, 1);

            Assert.Equal(new double[] { 300, 400, 612, 792 }, new[] { component.Pages[0].Width, component.Pages[0].Height, component.Pages[1].Width, component.Pages[1].Height });
            // xUnit compares these arrays element by element, so positions must be float literals
            // to equal the boxed floats the stub stored.
            Assert.Equal(new List<object[]>
            {
                new object[] { "AddText", "item", "Hello", 10f, 20f, 30f, 40f, "Arial", 12, 255, 1, "B", 5, 6, 7, "S", 128, 3, 4 },
                new object[] { "AddLine", "item", 1f, 2f, 3f, 4f, 5, 6, 7, 8, 9, 10 },
                new object[] { "AddShape", "item", 1f, 2f, 30f, 40f, 5, 6, 7, 8, 9, 10, 11, 12 },
                new object[] { "AddPicture", "item", image, 1f, 2f, 3f, 4f, 5, 6, 1 },
            }, component.Pages[0].Items);
            Assert.Equal(new object[] { "AddReportField", "item", "Total", 10f, 20f, 30f, 40f, "@!", "C", "Arial", 12, 255, 1, "B", 5, 6, 7, "S", 128 }, component.Pages[1].Items[0]);

            // Start and end 0 mean all pages, so the file holds both.
            Assert.Equal(true, pdf.SaveToPDF(ref path, false, 0, 0));
            Assert.Equal(2, PdfReader.Open((string)path, PdfDocumentOpenMode.Import).PageCount);

            // Printing level 0 clears PermitPrint; the stub applies permissions at render time, so
            // they reach the stream below but not the file already saved.
            pdf.PDFSetPermissions(0, true, false, true, false, true, false);
            // Pages 2 to 2 give one page, the second, which is 612 points wide after
            // SetPageByPaperSize(1, 0).
            PdfDocument stream = PdfReader.Open(new MemoryStream((byte[])pdf.PDFStream(2, 2)), PdfDocumentOpenMode.Import);
            Assert.Equal(1, stream.PageCount);
            Assert.Equal(612, stream.Pages[0].Width.Point);
            Assert.False(stream.SecuritySettings.PermitPrint);
            Assert.True(stream.SecuritySettings.PermitExtractContent);
            Assert.False(stream.SecuritySettings.PermitModifyDocument);

            pdf.ClearAll();
            Assert.Empty(component.Pages);
        }

        [Fact]
        public void CompressedStringAndLicenseAreTheComponentsAnswers()
        {
            object text = "MERELite MERELite MERELite", key = "any key";
            // Base64 decoding then raw deflate decompression must give back the original text.
            MemoryStream compressed = new MemoryStream(Convert.FromBase64String((string)pdf.GetCompressedString(ref text)));
            using (StreamReader reader = new StreamReader(new DeflateStream(compressed, CompressionMode.Decompress)))
            {
                Assert.Equal(text, reader.ReadToEnd());
            }
            Assert.Equal(false, pdf.ActivateLicense(ref key));
        }

        [Fact]
        public void ControlWithoutComponentThrowsNamingTheMethod()
        {
            AxHost.InvalidActiveXStateException e = Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxMERELite().NewPage(0, 0, 0, 0, 0));
            Assert.Contains("NewPage", e.ToString());
        }

        [Fact]
        public void EachChangeRaisesOnChangeOnceWithTheControlAsSender()
        {
            List<object> senders = new List<object>();
            pdf.OnChange += (sender, e) => senders.Add(sender);
            // NewPage raises one change, through its resize, and ClearAll one, so two events
            // arrive.
            pdf.NewPage(0, 0, 0, 0, 0);
            pdf.ClearAll();
            Assert.Equal(new object[] { pdf, pdf }, senders);
        }

        [Fact]
        public void ComponentEventReachesEveryHandlerThroughItsProvider()
        {
            // The ComEventInterface attribute names the provider class that turns += and -= on the
            // event into Advise and Unadvise on the component's connection point.
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)typeof(IMERELiteEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            IMERELiteEvents_Event events = (IMERELiteEvents_Event)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { component }, null);
            int first = 0, second = 0;
            IMERELiteEvents_OnChangeEventHandler firstHandler = () => first++;
            events.OnChange += firstHandler;
            events.OnChange += () => second++;
            component.ClearAll();
            Assert.Equal(new[] { 1, 1 }, new[] { first, second });

            events.OnChange -= firstHandler;
            // A new lambda is a different delegate from firstHandler, so this removal matches
            // nothing and only second keeps counting.
            events.OnChange -= () => first++;
            component.ClearAll();
            Assert.Equal(new[] { 1, 2 }, new[] { first, second });

            ((IDisposable)events).Dispose();
            // After Dispose the provider has let go of its remaining sink, so no count changes.
            component.ClearAll();
            Assert.Equal(new[] { 1, 2 }, new[] { first, second });
        }
    }
}
