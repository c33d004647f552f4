using System.Drawing;

using PdfSharp.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    /// <summary>
    /// A coaxial socket with its centre conductor.
    /// </summary>
    public class SMAPin : GenericPin
    {
        public SMAPin(int index, int width, int height)
            : base(index, width, height)
        {
        }

        protected override void DrawShape(Graphics graphics, Brush brush, Rectangle rect)
        {
            graphics.FillEllipse(brush, rect);
            graphics.DrawEllipse(Pens.DimGray, rect);
            rect.Inflate(-rect.Width / 3, -rect.Height / 3);
            graphics.DrawEllipse(Pens.DimGray, rect);
        }

        protected override void DrawPdfShape(XGraphics xGraphics, XBrush brush, XRect rect)
        {
            xGraphics.DrawEllipse(XPens.DimGray, brush, rect);
            rect.Inflate(-rect.Width / 3, -rect.Height / 3);
            xGraphics.DrawEllipse(XPens.DimGray, rect);
        }
    }
}
