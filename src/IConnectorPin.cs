using System.Drawing;

using PdfSharp.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    public interface IConnectorPin
    {
        string DisplayPinNr { get; set; }

        string PinName { get; set; }

        string PinDescription { get; set; }

        PinGroup Group { get; set; }

        /// <summary>
        /// The bit of the group's port value that this pin shows.
        /// </summary>
        int IndexInGroup { get; set; }

        /// <summary>
        /// The pin is active while its value is not 0.
        /// </summary>
        int Value { get; set; }

        Rectangle BoundsRect { get; }

        void SetLocation(int x, int y);

        void SetColors(Color activeColor, Color inactiveColor);

        void SetFontColors(Color activeColor, Color inactiveColor);

        void DrawPin(Graphics graphics);

        void DrawPdfPin(XGraphics xGraphics, XRect rect);

        void DrawPdfPinName(XGraphics xGraphics, XRect rect, int offset);
    }
}
