using System.Collections.ObjectModel;


namespace CYNOTEC.Controls.WeldeRa
{
    public class PinGroupCollection : Collection<PinGroup>
    {
    }
}
