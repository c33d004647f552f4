/*
 * A Windows Forms control that shows an eight-pin connector board, both on screen and in a PDF
 * page. The board has four Phoenix pins in two green blocks, two SMA pins and two fuse pins. Pin
 * data, names, groups and remarks are held in one ConnectorCommon instance. The constructor builds
 * it and fills its pins, and the public members forward to it. OnPaint draws the shared panel,
 * lays out a fixed vertical stack of rectangles, moves each pin into place and draws shapes, then
 * pins. DrawPdfConnector repeats that layout with PdfSharp types inside a 140 by 445 box centred
 * in the page rectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PdfSharp.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    /// <summary>
    /// Pin indices are fixed by role: 0 to 3 are Phoenix pins, 4 and 5 are SMA pins, and 6 and 7
    /// are fuse pins. InitPins, DrawConnector and DrawPdfPins all address pins by these numbers, so
    /// a change in one must be matched in the others.
    /// </summary>
    [ProvideToolboxControl("CYNOTEC", false)]
    public class WeldeRa : UserControl, IConnector, IPdfConnector
    {
        /// <summary>
        /// Owns the pin array and the board, connector and designator texts; every public property
        /// and setter below just delegates to it.
        /// </summary>
        private ConnectorCommon _connectorCommon;
        private IContainer components;

        /// <summary>
        /// Passed to ConnectorCommon and must agree with the eight slots InitPins fills.
        /// </summary>
        private readonly int _pinCount = 8;

        private int _connectorPenWidth = 3;
        /// <summary>
        /// Width and height of each Phoenix pin. DrawPdfPins uses _phoenixPinWidth for both sides
        /// of its square PDF pin rectangles.
        /// </summary>
        private int _phoenixPinWidth = 40;
        private int _phoenixPinHeight = 40;

        public WeldeRa()
        {
            InitializeComponent();

            // Must come before InitPins, which writes into the Pins array this object exposes.
            _connectorCommon = new ConnectorCommon(_pinCount, "Phoenix connector", "St1");

            InitPins();
        }

        private void InitPins()
        {
            // Indices 0 and 1 sit in the upper Phoenix block, and 2 and 3 in the lower one (see
            // DrawConnector).
            _connectorCommon.Pins[0] = new PhoenixPin(0, _phoenixPinWidth, _phoenixPinHeight);
            _connectorCommon.Pins[1] = new PhoenixPin(1, _phoenixPinWidth, _phoenixPinHeight);
            _connectorCommon.Pins[2] = new PhoenixPin(2, _phoenixPinWidth, _phoenixPinHeight);
            _connectorCommon.Pins[3] = new PhoenixPin(3, _phoenixPinWidth, _phoenixPinHeight);

            // The 36 by 36 size matches heightSMA in DrawConnector, so the pin fills its rectangle
            // exactly.
            _connectorCommon.Pins[4] = new SMAPin(4, 36, 36);

            _connectorCommon.Pins[5] = new SMAPin(5, 36, 36);

            // The 40 by 50 size matches the fuse rectangles in DrawConnector.
            _connectorCommon.Pins[6] = new LittelFuse(6, 40, 50);
            _connectorCommon.Pins[7] = new LittelFuse(7, 40, 50);


            // Runs after all eight slots are assigned, because InitFontSize walks the whole array.
            InitFontSize();
        }

        private void InitFontSize()
        {
            // The foreach casts each IConnectorPin to GenericPin, so any pin type not derived from
            // GenericPin would throw InvalidCastException here.
            foreach (GenericPin pin in _connectorCommon.Pins)
            {
                pin.FontSize = 10;
            }
        }

        #region Public interface

        public string BoardName
        {
            get
            {
                return _connectorCommon.BoardName;
            }
            set
            {
                _connectorCommon.BoardName = value;
            }
        }

        public string ConnectorName
        {
            get
            {
                return _connectorCommon.ConnectorName;
            }
            set
            {
                _connectorCommon.ConnectorName = value;
            }
        }

        public string Designator
        {
            get
            {
                return _connectorCommon.Designator;
            }
            set
            {
                _connectorCommon.Designator = value;
            }
        }

        public string[] Remarks
        {
            get
            {
                return _connectorCommon.Remarks;
            }
            set
            {
                _connectorCommon.Remarks = value;
            }
        }

        public PinGroupCollection PinGroups
        {
            get
            {
                return _connectorCommon.PinGroups;
            }
        }

        public IConnectorPin[] Pins
        {
            get
            {
                return _connectorCommon.Pins;
            }
        }

        public void AssignPin(int pinIndex, string displayPinNr, string pinName, string pinDescription, PinGroup group, int indexInGroup)
        {
            _connectorCommon.AssignPin(pinIndex, displayPinNr, pinName, pinDescription, group, indexInGroup);
        }

        public void AssignPin(int pinIndex, string displayPinNr, string pinName, PinGroup group, int indexInGroup)
        {
            // Same as the full overload, with an empty description.
            _connectorCommon.AssignPin(pinIndex, displayPinNr, pinName, String.Empty, group, indexInGroup);
        }

        public void SetPinsValue(int pinValue)
        {
            _connectorCommon.SetPinsValue(pinValue);
        }

        public void SetPinDescription(int pinIndex, String pinDescription)
        {
            _connectorCommon.SetPinDescription(pinIndex, pinDescription);
        }

        public void SetPinColors(int pinIndex, Color activeColor, Color inactiveColor)
        {
            _connectorCommon.SetPinColors(pinIndex, activeColor, inactiveColor);
        }

        public void SetPinFontColors(int pinIndex, Color activeColor, Color inactiveColor)
        {
            _connectorCommon.SetPinFontColors(pinIndex, activeColor, inactiveColor);
        }

        public void SetPort(int port, int value)
        {
            // Only this setter calls Invalidate, so port changes repaint at once. Colour and
            // description setters show only on the next paint.
            _connectorCommon.SetPort(port, value);
            this.Invalidate();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Puts pin pinIndex 4 px from the block's top and pin pinIndex+1 4 px from its bottom. For
        /// the upper block (Y 124, height 92, pin height 40) that gives y 128 and 124+92-44 = 172.
        /// </summary>
        private void SetPhoenixPinsLocation(Rectangle rect, int pinIndex)
        {
            int pinSize = _connectorCommon.Pins[pinIndex].BoundsRect.Height;

            _connectorCommon.Pins[pinIndex].SetLocation(rect.X + 5, rect.Y + 4);
            _connectorCommon.Pins[pinIndex + 1].SetLocation(rect.X + 5, rect.Y + rect.Height - (pinSize + 4));
        }

        private void SetLittelFuseLocation(Rectangle rect, int pinIndex)
        {
            _connectorCommon.Pins[pinIndex].SetLocation(rect.X, rect.Y);
        }

        private void SetSMAPinLocation(Rectangle rect, int pinIndex)
        {
            _connectorCommon.Pins[pinIndex].SetLocation(rect.X, rect.Y);
        }


        #endregion

        #region Windows functions
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Skips drawing while the control is narrower than 10 px.
            if (this.Width < 10)
            {
                return;
            }

            Rectangle rect = new Rectangle(0, 0, Width, Height);

            // The panel is drawn first so the connector shapes and pins are painted over it.
            DrawConnectorPanel(e.Graphics, ref rect);
            DrawConnector(e.Graphics, ref rect);
        }

        private void DrawConnector(Graphics graphics, ref Rectangle rect)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Pixel layout stacked top to bottom from y 70: fuse, then Phoenix block, then fuse,
            // then Phoenix block, with 4 px gaps. DrawPdfPins repeats the same numbers relative to
            // its box.
            int nextTop = 70;

            int left = 15;

            int heightSMA = 36;

            int heightFuse = 50;

            int verticalSpacing = 4;

            int phoenixWidth = 50;
            int heightPhoenix = 92;

            Rectangle rectFuse1 = new Rectangle(left, nextTop, 40, heightFuse);
            GraphicsPath path1 = RoundedRectangle.Create(rectFuse1, 6);
            // The SMA pin sits 70 px right of the fuse and is centred vertically on it. For the
            // first fuse, y = 70 + (50-36)/2 = 77.
            Rectangle rectSMA1 = new Rectangle(left + 70, nextTop + (heightFuse - heightSMA) / 2, heightSMA, heightSMA);
            nextTop += heightFuse + verticalSpacing;
            Rectangle rectPhoenix1 = new Rectangle(left, nextTop, phoenixWidth, heightPhoenix);

            // Traced values: Phoenix 1 spans 124 to 216, fuse 2 starts at 220, SMA 2 at 227, and
            // Phoenix 2 spans 274 to 366.
            nextTop += heightPhoenix + verticalSpacing;
            Rectangle rectFuse2 = new Rectangle(left, nextTop, 40, heightFuse);
            GraphicsPath path2 = RoundedRectangle.Create(rectFuse2, 6);
            Rectangle rectSMA2 = new Rectangle(left + 70, nextTop + (heightFuse - heightSMA) / 2, heightSMA, heightSMA);
            nextTop += heightFuse + verticalSpacing;
            Rectangle rectPhoenix2 = new Rectangle(left, nextTop, phoenixWidth, heightPhoenix);


            // Pin locations are set again on every paint, before DrawPin, because each pin draws
            // at its stored location.
            SetPhoenixPinsLocation(rectPhoenix1, 0);
            SetPhoenixPinsLocation(rectPhoenix2, 2);

            SetSMAPinLocation(rectSMA1, 4);
            SetSMAPinLocation(rectSMA2, 5);

            SetLittelFuseLocation(rectFuse1, 6);
            SetLittelFuseLocation(rectFuse2, 7);

            graphics.FillPath(Brushes.Yellow, path1);
            graphics.DrawPath(Pens.Goldenrod, path1);
            DrawPhoenix(graphics, ref rectPhoenix1);

            graphics.FillPath(Brushes.Yellow, path2);
            graphics.DrawPath(Pens.Goldenrod, path2);
            DrawPhoenix(graphics, ref rectPhoenix2);
            // The paths are disposed only after both fills and outlines are done.
            path1.Dispose();
            path2.Dispose();

            // Pins are drawn last so they lie on top of the yellow and green shapes.
            foreach(IConnectorPin pin in _connectorCommon.Pins)
            {
                pin.DrawPin(graphics);
            }
        }

        private void DrawPhoenix(Graphics graphics, ref Rectangle rect)
        {
            Point[] points = new Point[12];
            // End-tab width is one eighth of the block, rounded: 50 / 8 = 6.25 gives 6.
            int width = (int)Math.Round((double)rect.Width / 8);
            int offSet = 2;

            // Twelve points trace an outline whose middle section spans the full height. The two
            // end tabs, each `width` wide, are set in by offSet (2 px) at the top and bottom.
            points[0] = new Point(rect.X, rect.Y + offSet);
            points[1] = new Point(rect.X + width, rect.Y + offSet);
            points[2] = new Point(rect.X + width, rect.Y);
            points[3] = new Point(rect.Right - width, rect.Y);
            points[4] = new Point(rect.Right - width, rect.Y + offSet);
            points[5] = new Point(rect.Right, rect.Y + offSet);
            points[6] = new Point(rect.Right, rect.Bottom - offSet);
            points[7] = new Point(rect.Right - width, rect.Bottom - offSet);
            points[8] = new Point(rect.Right - width, rect.Bottom);
            points[9] = new Point(rect.X + width, rect.Bottom);
            points[10] = new Point(rect.X + width, rect.Bottom - offSet);
            points[11] = new Point(rect.X, rect.Bottom - offSet);

            graphics.FillPolygon(Brushes.LimeGreen, points);
            graphics.DrawPolygon(Pens.DarkGreen, points);
        }

        private void DrawConnectorPanel(Graphics graphics, ref Rectangle rect)
        {
            _connectorCommon.DrawConnectorPanel(graphics, ref rect);
        }
        #endregion

        #region Pdf functions

        public void DrawPdfConnector(XGraphics xGraphics, XRect rect)
        {
            XRect connRect = new XRect()
            {
                Width = 140,
                Height = 445
            };

            // Centres the 140 px box horizontally. For a page rect at Left 0 and Width 300, X =
            // 80.
            connRect.X = rect.Left + (rect.Width - connRect.Width) / 2;
            connRect.Y = rect.Top + 20;


            // The panel goes first so pins draw over it. Remarks get the full page rect, while the
            // other steps get connRect.
            DrawPdfConnectorPanel(xGraphics, connRect);
            DrawPdfPins(xGraphics, ref connRect);
            DrawPdfDescription(xGraphics, connRect);
            DrawPdfRemarks(xGraphics, rect);
        }

        private void DrawPdfPins(XGraphics xGraphics, ref XRect rect)
        {
            // Same offsets as DrawConnector (70 down, 15 in), measured from the connector box
            // rather than from 0,0.
            float nextTop = (float)rect.Y + 70;
            float pinLeft = (float)rect.X + 15;

            float heightSMA = 36;

            float heightFuse = 50;

            int verticalSpacing = 4;

            int phoenixWidth = 50;
            int heightPhoenix = 92;

            XRect rectFuse1 = new XRect(pinLeft, nextTop, 40, heightFuse);
            XSize roundingSize = new XSize(6, 6);
            xGraphics.DrawRoundedRectangle(XPens.Goldenrod, XBrushes.Yellow, rectFuse1, roundingSize);
            XRect xRectPin = new XRect(rectFuse1.Location, rectFuse1.Size);
            // Inflate(-4, -4) shrinks the rectangle by 4 on each side, so the 40 by 50 fuse
            // becomes a 32 by 42 pin area inset by 4.
            xRectPin.Inflate(-4, -4);
            _connectorCommon.Pins[6].DrawPdfPin(xGraphics, xRectPin);
            // Pin names get offset -50 for the left column and 50 for the SMA pins on the right.
            _connectorCommon.Pins[6].DrawPdfPinName(xGraphics, xRectPin, -50);

            XRect rectSMA1 = new XRect(pinLeft + 70, nextTop + (heightFuse - heightSMA) / 2, heightSMA, heightSMA);
            _connectorCommon.Pins[4].DrawPdfPin(xGraphics, rectSMA1);
            _connectorCommon.Pins[4].DrawPdfPinName(xGraphics, rectSMA1, 50);

            nextTop += heightFuse + verticalSpacing;
            XRect rectPhoenix1 = new XRect(pinLeft, nextTop, phoenixWidth, heightPhoenix);
            DrawPdfPhoenix(xGraphics, ref rectPhoenix1);
            // Top Phoenix pin: a square of _phoenixPinWidth, 5 in and 4 down, matching
            // SetPhoenixPinsLocation.
            xRectPin = new XRect(pinLeft + 5, nextTop + 4, _phoenixPinWidth, _phoenixPinWidth);
            _connectorCommon.Pins[0].DrawPdfPin(xGraphics, xRectPin);
            _connectorCommon.Pins[0].DrawPdfPinName(xGraphics, xRectPin, -50);

            // Bottom Phoenix pin: 4 above the block bottom, as on screen, but using the fixed
            // width instead of the pin's BoundsRect height.
            xRectPin = new XRect(pinLeft + 5, rectPhoenix1.Bottom - _phoenixPinWidth - 4, _phoenixPinWidth, _phoenixPinWidth);
            _connectorCommon.Pins[1].DrawPdfPin(xGraphics, xRectPin);
            _connectorCommon.Pins[1].DrawPdfPinName(xGraphics, xRectPin, -50);


            nextTop += heightPhoenix + verticalSpacing;
            // rectFuse1 is reused for the second fuse, 146 below the first (92 + 50 + 4).
            rectFuse1 = new XRect(pinLeft, nextTop, 40, heightFuse);
            xGraphics.DrawRoundedRectangle(XPens.Goldenrod, XBrushes.Yellow, rectFuse1, roundingSize);

            xRectPin = new XRect(rectFuse1.Location, rectFuse1.Size);
            xRectPin.Inflate(-4, -4);
            _connectorCommon.Pins[7].DrawPdfPin(xGraphics, xRectPin);
            _connectorCommon.Pins[7].DrawPdfPinName(xGraphics, xRectPin, -50);

            XRect rectSMA2 = new XRect(pinLeft + 70, nextTop + (heightFuse - heightSMA) / 2, heightSMA, heightSMA);
            _connectorCommon.Pins[5].DrawPdfPin(xGraphics, rectSMA2);
            _connectorCommon.Pins[5].DrawPdfPinName(xGraphics, rectSMA2, 50);

            nextTop += heightFuse + verticalSpacing;
            XRect rectPhoenix2 = new XRect(pinLeft, nextTop, phoenixWidth, heightPhoenix);
            DrawPdfPhoenix(xGraphics, ref rectPhoenix2);

            xRectPin = new XRect(pinLeft + 5, nextTop + 4, _phoenixPinWidth, _phoenixPinWidth);
            _connectorCommon.Pins[2].DrawPdfPin(xGraphics, xRectPin);
            _connectorCommon.Pins[2].DrawPdfPinName(xGraphics, xRectPin, -50);

            xRectPin = new XRect(pinLeft + 5, rectPhoenix2.Bottom - _phoenixPinWidth - 4, _phoenixPinWidth, _phoenixPinWidth);
            _connectorCommon.Pins[3].DrawPdfPin(xGraphics, xRectPin);
            _connectorCommon.Pins[3].DrawPdfPinName(xGraphics, xRectPin, -50);
        }

        private void DrawPdfPhoenix(XGraphics xGraphics, ref XRect rect)
        {
            XPoint[] points = new XPoint[12];
            // Unlike DrawPhoenix, no rounding is applied here: 50 / 8 stays 6.25.
            double width = rect.Width / 8;
            double offSet = 2;

            points[0] = new XPoint(rect.X, rect.Y + offSet);
            points[1] = new XPoint(rect.X + width, rect.Y + offSet);
            points[2] = new XPoint(rect.X + width, rect.Y);
            points[3] = new XPoint(rect.Right - width, rect.Y);
            points[4] = new XPoint(rect.Right - width, rect.Y + offSet);
            points[5] = new XPoint(rect.Right, rect.Y + offSet);
            points[6] = new XPoint(rect.Right, rect.Bottom - offSet);
            points[7] = new XPoint(rect.Right - width, rect.Bottom - offSet);
            points[8] = new XPoint(rect.Right - width, rect.Bottom);
            points[9] = new XPoint(rect.X + width, rect.Bottom);
            points[10] = new XPoint(rect.X + width, rect.Bottom - offSet);
            points[11] = new XPoint(rect.X, rect.Bottom - offSet);

            // Draws outline and fill in one call. With Alternate fill this simple outline is
            // filled entirely.
            xGraphics.DrawPolygon(XPens.DarkGreen, XBrushes.LimeGreen, points, XFillMode.Alternate);
        }

        private void DrawPdfConnectorPanel(XGraphics xGraphics, XRect connRect)
        {
            _connectorCommon.DrawPdfConnectorPanel(xGraphics, ref connRect);
        }

        private void DrawPdfDescription(XGraphics xGraphics, XRect connRect)
        {
            _connectorCommon.DrawPdfDescription(xGraphics, connRect);
        }

        private void DrawPdfRemarks(XGraphics xGraphics, XRect rect)
        {
            _connectorCommon.DrawPdfRemarks(xGraphics, rect);
        }

        #endregion

        #region Windows generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is released only on an explicit Dispose (disposing true). base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MinimumSize and Size equal the 140 by 445 PDF box. DoubleBuffered avoids flicker when
        /// SetPort triggers repaints.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WeldeRa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(140, 445);
            this.Name = "WeldeRa";
            this.Size = new System.Drawing.Size(140, 445);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
