using System.Drawing;

using PdfSharp.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    /// <summary>
    /// A fuse body in the holder that WeldeRa draws under it.
    /// </summary>
    public class LittelFuse : GenericPin
    {
        public LittelFuse(int index, int width, int height)
            : base(index, width, height)
        {
        }

        protected override void DrawShape(Graphics graphics, Brush brush, Rectangle rect)
        {
            // Kept 4 px inside the holder so that the holder stays visible; on the PDF page WeldeRa
            // passes the rectangle already inset.
            rect.Inflate(-4, -4);
            graphics.FillRectangle(brush, rect);
            graphics.DrawRectangle(Pens.DimGray, rect);
        }

        protected override void DrawPdfShape(XGraphics xGraphics, XBrush brush, XRect rect)
        {
            xGraphics.DrawRectangle(XPens.DimGray, brush, rect);
        }
    }
}
