using System;
using System.Collections.Generic;
using System.Drawing;

using PdfSharp.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    /// <summary>
    /// What every connector control shares: its names, pins and pin groups, and the panel, the pin
    /// list and the remarks that it draws around its own connector.
    /// </summary>
    public class ConnectorCommon
    {
        private readonly IConnectorPin[] _pins;
        private readonly PinGroupCollection _pinGroups = new PinGroupCollection();

        // The panel's names fit in the free band above the first fuse row (0 to 70).
        private readonly float _fontSize = 9;
        private readonly int _lineHeight = 16;
        private readonly int _margin = 5;

        public ConnectorCommon(int pinCount, string connectorName, string designator)
        {
            _pins = new IConnectorPin[pinCount];
            ConnectorName = connectorName;
            Designator = designator;
        }

        public string BoardName { get; set; }

        public string ConnectorName { get; set; }

        public string Designator { get; set; }

        public string[] Remarks { get; set; }

        public PinGroupCollection PinGroups
        {
            get
            {
                return _pinGroups;
            }
        }

        public IConnectorPin[] Pins
        {
            get
            {
                return _pins;
            }
        }

        #region Pins

        public void AssignPin(int pinIndex, string displayPinNr, string pinName, string pinDescription, PinGroup group, int indexInGroup)
        {
            IConnectorPin pin = _pins[pinIndex];

            pin.DisplayPinNr = displayPinNr;
            pin.PinName = pinName;
            pin.PinDescription = pinDescription;
            pin.Group = group;
            pin.IndexInGroup = indexInGroup;

            if (!_pinGroups.Contains(group))
            {
                _pinGroups.Add(group);
            }
        }

        public void SetPinsValue(int pinValue)
        {
            foreach (IConnectorPin pin in _pins)
            {
                pin.Value = pinValue;
            }
        }

        public void SetPinDescription(int pinIndex, String pinDescription)
        {
            _pins[pinIndex].PinDescription = pinDescription;
        }

        public void SetPinColors(int pinIndex, Color activeColor, Color inactiveColor)
        {
            _pins[pinIndex].SetColors(activeColor, inactiveColor);
        }

        public void SetPinFontColors(int pinIndex, Color activeColor, Color inactiveColor)
        {
            _pins[pinIndex].SetFontColors(activeColor, inactiveColor);
        }

        /// <summary>
        /// Each pin of a group on this port takes its bit of value; pins of other ports and pins
        /// with no group keep their values.
        /// </summary>
        public void SetPort(int port, int value)
        {
            foreach (IConnectorPin pin in _pins)
            {
                if (pin.Group != null && pin.Group.Port == port)
                {
                    pin.Value = (value >> pin.IndexInGroup) & 1;
                }
            }
        }

        #endregion

        #region Drawing

        public void DrawConnectorPanel(Graphics graphics, ref Rectangle rect)
        {
            graphics.FillRectangle(Brushes.Gainsboro, rect);
            graphics.DrawRectangle(Pens.DimGray, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);

            using (Font font = new Font(GenericPin.FontFamilyName, _fontSize))
            {
                int top = rect.Y + _margin;
                foreach (string line in PanelLines())
                {
                    graphics.DrawString(line, font, Brushes.Black, rect.X + _margin, top);
                    top += _lineHeight;
                }
            }
        }

        public void DrawPdfConnectorPanel(XGraphics xGraphics, ref XRect rect)
        {
            xGraphics.DrawRectangle(XPens.DimGray, XBrushes.Gainsboro, rect);

            XRect lineRect = new XRect(rect.X + _margin, rect.Y + _margin, rect.Width - 2 * _margin, _lineHeight);
            foreach (string line in PanelLines())
            {
                DrawPdfLine(xGraphics, line, ref lineRect);
            }
        }

        /// <summary>
        /// Under connRect, a line for each pin that has a name: its number, name and description.
        /// </summary>
        public void DrawPdfDescription(XGraphics xGraphics, XRect connRect)
        {
            XRect lineRect = new XRect(connRect.X, connRect.Bottom + _lineHeight, connRect.Width, _lineHeight);
            foreach (IConnectorPin pin in _pins)
            {
                if (!String.IsNullOrEmpty(pin.PinName))
                {
                    DrawPdfLine(xGraphics, pin.DisplayPinNr + "  " + pin.PinName + "  " + pin.PinDescription, ref lineRect);
                }
            }
        }

        /// <summary>
        /// Each remark on a line of its own at the foot of rect.
        /// </summary>
        public void DrawPdfRemarks(XGraphics xGraphics, XRect rect)
        {
            if (Remarks == null)
            {
                return;
            }

            XRect lineRect = new XRect(rect.X, rect.Bottom - Remarks.Length * _lineHeight, rect.Width, _lineHeight);
            foreach (string remark in Remarks)
            {
                DrawPdfLine(xGraphics, remark, ref lineRect);
            }
        }

        private IEnumerable<string> PanelLines()
        {
            foreach (string line in new string[] { Designator, ConnectorName, BoardName })
            {
                if (!String.IsNullOrEmpty(line))
                {
                    yield return line;
                }
            }
        }

        /// <summary>
        /// Writes text at the top left of lineRect, then moves lineRect down by a line.
        /// </summary>
        private void DrawPdfLine(XGraphics xGraphics, string text, ref XRect lineRect)
        {
            xGraphics.DrawString(text, new XFont(GenericPin.FontFamilyName, _fontSize), XBrushes.Black, lineRect, XStringFormats.TopLeft);
            lineRect.Y += _lineHeight;
        }

        #endregion
    }
}
