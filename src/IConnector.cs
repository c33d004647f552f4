using System;
using System.Drawing;


namespace CYNOTEC.Controls.WeldeRa
{
    public interface IConnector
    {
        string BoardName { get; set; }

        string ConnectorName { get; set; }

        string Designator { get; set; }

        string[] Remarks { get; set; }

        PinGroupCollection PinGroups { get; }

        IConnectorPin[] Pins { get; }

        void AssignPin(int pinIndex, string displayPinNr, string pinName, string pinDescription, PinGroup group, int indexInGroup);

        void AssignPin(int pinIndex, string displayPinNr, string pinName, PinGroup group, int indexInGroup);

        void SetPinsValue(int pinValue);

        void SetPinDescription(int pinIndex, String pinDescription);

        void SetPinColors(int pinIndex, Color activeColor, Color inactiveColor);

        void SetPinFontColors(int pinIndex, Color activeColor, Color inactiveColor);

        void SetPort(int port, int value);
    }
}
