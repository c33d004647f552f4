using PdfSharp.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    public interface IPdfConnector
    {
        void DrawPdfConnector(XGraphics xGraphics, XRect rect);
    }
}
