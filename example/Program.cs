using System.Drawing;
using System.Windows.Forms;

using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;


namespace CYNOTEC.Controls.WeldeRa.Example
{
    /// <summary>
    /// A host application: shows one WeldeRa on a form or, given a file path, writes it to a PDF.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            WeldeRa weldeRa = new WeldeRa();
            PinGroup outputs = new PinGroup(0);
            PinGroup inputs = new PinGroup(1);

            weldeRa.AssignPin(0, "1", "GND", "Ground", outputs, 0);
            weldeRa.AssignPin(1, "2", "+24V", "Supply", outputs, 1);
            weldeRa.AssignPin(2, "3", "IN1", "Start", inputs, 0);
            weldeRa.AssignPin(3, "4", "IN2", "Stop", inputs, 1);
            weldeRa.AssignPin(4, "5", "RF1", outputs, 2);
            weldeRa.AssignPin(5, "6", "RF2", inputs, 2);
            weldeRa.AssignPin(6, "F1", "F1", "Fuse 2 A", outputs, 3);
            weldeRa.AssignPin(7, "F2", "F2", "Fuse 2 A", inputs, 3);
            weldeRa.BoardName = "Welding board";
            weldeRa.Remarks = new string[] { "Tighten the screws to 0.5 Nm.", "Use 50 ohm cable on the sockets." };
            weldeRa.SetPort(1, 5);
            weldeRa.SetPinColors(4, Color.Orange, Color.SteelBlue);

            if (args.Length == 1)
            {
                GlobalFontSettings.FontResolver = new FailsafeFontResolver();
                PdfDocument document = new PdfDocument();
                PdfPage page = document.AddPage();
                using (XGraphics xGraphics = XGraphics.FromPdfPage(page))
                {
                    weldeRa.DrawPdfConnector(xGraphics, new XRect(40, 40, page.Width.Point - 80, page.Height.Point - 80));
                }
                document.Save(args[0]);
                return;
            }

            Form form = new Form();
            form.Text = "WeldeRa";
            form.ClientSize = new Size(400, 500);
            form.Controls.Add(weldeRa);
            Application.Run(form);
        }
    }
}
