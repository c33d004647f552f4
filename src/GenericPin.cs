using System;
using System.Drawing;

using PdfSharp.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    /// <summary>
    /// A pin's name, state, colours and text. The kinds of pin differ in the shape that they draw.
    /// </summary>
    public abstract class GenericPin : IConnectorPin
    {
        /// <summary>
        /// The family of the screen font, which the PDF text uses too.
        /// </summary>
        public const string FontFamilyName = "Arial";

        private Rectangle _boundsRect;
        private Color _activeColor = Color.Red;
        private Color _inactiveColor = Color.Gray;
        private Color _activeFontColor = Color.White;
        private Color _inactiveFontColor = Color.Black;

        protected GenericPin(int index, int width, int height)
        {
            Index = index;
            _boundsRect = new Rectangle(0, 0, width, height);
        }

        public int Index { get; }

        public string DisplayPinNr { get; set; } = String.Empty;

        public string PinName { get; set; } = String.Empty;

        public string PinDescription { get; set; } = String.Empty;

        public PinGroup Group { get; set; }

        public int IndexInGroup { get; set; }

        public int Value { get; set; }

        public float FontSize { get; set; }

        public Rectangle BoundsRect
        {
            get
            {
                return _boundsRect;
            }
        }

        private Color BodyColor
        {
            get
            {
                return Value != 0 ? _activeColor : _inactiveColor;
            }
        }

        private Color FontColor
        {
            get
            {
                return Value != 0 ? _activeFontColor : _inactiveFontColor;
            }
        }

        public void SetLocation(int x, int y)
        {
            _boundsRect.Location = new Point(x, y);
        }

        public void SetColors(Color activeColor, Color inactiveColor)
        {
            _activeColor = activeColor;
            _inactiveColor = inactiveColor;
        }

        public void SetFontColors(Color activeColor, Color inactiveColor)
        {
            _activeFontColor = activeColor;
            _inactiveFontColor = inactiveColor;
        }

        public void DrawPin(Graphics graphics)
        {
            using (SolidBrush brush = new SolidBrush(BodyColor))
            using (SolidBrush fontBrush = new SolidBrush(FontColor))
            using (Font font = new Font(FontFamilyName, FontSize))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                DrawShape(graphics, brush, _boundsRect);
                graphics.DrawString(PinName, font, fontBrush, _boundsRect, format);
            }
        }

        public void DrawPdfPin(XGraphics xGraphics, XRect rect)
        {
            DrawPdfShape(xGraphics, new XSolidBrush(XColor.FromArgb(BodyColor.ToArgb())), rect);
            DrawPdfText(xGraphics, DisplayPinNr, new XSolidBrush(XColor.FromArgb(FontColor.ToArgb())), rect);
        }

        public void DrawPdfPinName(XGraphics xGraphics, XRect rect, int offset)
        {
            // The name stands beside the pin, on the page, so it is written in black.
            rect.Offset(offset, 0);
            DrawPdfText(xGraphics, PinName, XBrushes.Black, rect);
        }

        private void DrawPdfText(XGraphics xGraphics, string text, XBrush brush, XRect rect)
        {
            xGraphics.DrawString(text, new XFont(FontFamilyName, FontSize), brush, rect, XStringFormats.Center);
        }

        protected abstract void DrawShape(Graphics graphics, Brush brush, Rectangle rect);

        protected abstract void DrawPdfShape(XGraphics xGraphics, XBrush brush, XRect rect);
    }
}
