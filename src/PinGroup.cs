namespace CYNOTEC.Controls.WeldeRa
{
    /// <summary>
    /// The port that a group of pins belongs to.
    /// </summary>
    public class PinGroup
    {
        public PinGroup(int port)
        {
            Port = port;
        }

        public int Port { get; }
    }
}
