using System.Drawing;

using PdfSharp.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    /// <summary>
    /// A terminal block's square opening with its screw.
    /// </summary>
    public class PhoenixPin : GenericPin
    {
        public PhoenixPin(int index, int width, int height)
            : base(index, width, height)
        {
        }

        protected override void DrawShape(Graphics graphics, Brush brush, Rectangle rect)
        {
            graphics.FillRectangle(brush, rect);
            graphics.DrawRectangle(Pens.DarkGreen, rect);
            rect.Inflate(-rect.Width / 5, -rect.Height / 5);
            graphics.DrawEllipse(Pens.DimGray, rect);
        }

        protected override void DrawPdfShape(XGraphics xGraphics, XBrush brush, XRect rect)
        {
            xGraphics.DrawRectangle(XPens.DarkGreen, brush, rect);
            rect.Inflate(-rect.Width / 5, -rect.Height / 5);
            xGraphics.DrawEllipse(XPens.DimGray, rect);
        }
    }
}
