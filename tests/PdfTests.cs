using System.IO;
using System.Linq;

using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;
using Xunit;

using PdfPigDocument = UglyToad.PdfPig.PdfDocument;


namespace CYNOTEC.Controls.WeldeRa.Tests
{
    public class PdfTests
    {
        static PdfTests()
        {
            // As a calling application must on Linux; PDFsharp takes it once.
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();
        }

        private static string WritePdfText(WeldeRa weldeRa)
        {
            PdfDocument document = new PdfDocument();
            PdfPage page = document.AddPage();
            using (XGraphics xGraphics = XGraphics.FromPdfPage(page))
            {
                weldeRa.DrawPdfConnector(xGraphics, new XRect(0, 0, page.Width.Point, page.Height.Point));
            }

            using (MemoryStream stream = new MemoryStream())
            {
                document.Save(stream);
                using (PdfPigDocument pdf = PdfPigDocument.Open(stream.ToArray()))
                {
                    Assert.Equal(1, pdf.NumberOfPages);
                    return string.Join(" ", pdf.GetPage(1).GetWords().Select(word => word.Text));
                }
            }
        }

        [Fact]
        public void WritesNamesPinsDescriptionsAndRemarks()
        {
            using (WeldeRa weldeRa = new WeldeRa())
            {
                PinGroup group = new PinGroup(0);
                for (int pin = 0; pin < weldeRa.Pins.Length; pin++)
                {
                    weldeRa.AssignPin(pin, "P" + pin, "Name" + pin, group, pin);
                }
                weldeRa.SetPinDescription(2, "Supply");
                weldeRa.AssignPin(6, "P6", "Name6", "Fuse", group, 6);
                weldeRa.BoardName = "Board7";
                weldeRa.Remarks = new string[] { "First remark", "Second remark" };

                string text = WritePdfText(weldeRa);

                foreach (string expected in new string[] { "St1", "Phoenix connector", "Board7", "P2 Name2 Supply", "P6 Name6 Fuse", "First remark", "Second remark" })
                {
                    Assert.Contains(expected, text);
                }
                for (int pin = 0; pin < weldeRa.Pins.Length; pin++)
                {
                    Assert.Equal(2, text.Split(' ').Count(word => word == "P" + pin));
                    Assert.Equal(2, text.Split(' ').Count(word => word == "Name" + pin));
                }
            }
        }

        [Fact]
        public void WritesThePageWithoutRemarks()
        {
            using (WeldeRa weldeRa = new WeldeRa())
            {
                Assert.Contains("St1", WritePdfText(weldeRa));
            }
        }
    }
}
