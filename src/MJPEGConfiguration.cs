using System;

namespace MaxPiloteDll
{
    /// <summary>
    /// The network camera's configuration that Watch.SetConfiguration takes: the URLs that switch
    /// its IR light on and off, and the login they ask for.
    /// </summary>
    public class MJPEGConfiguration
    {
        public string IRON;
        public string IROFF;
        public string login;
        public string password;
    }
}
