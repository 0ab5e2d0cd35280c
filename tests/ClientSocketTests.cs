/*
 * Drives Client_Socket against a Peer on a loopback port. Connected connects, then turns the
 * message loop until Actif; the tests then send, read the replies the client collects in Chaine
 * with their count in NChaine, and close from either side.
 */
using System.Linq;
using Xunit;
using static MaxPiloteDll.Tests.Helpers;

namespace MaxPiloteDll.Tests
{
    public class ClientSocketTests
    {
        static Client_Socket Connected(Peer peer)
        {
            Client_Socket client = new Client_Socket();
            client.Client_Connect("127.0.0.1", peer.Port);
            WaitFor(() => client.Actif, 5000);
            return client;
        }

        [Fact]
        public void SendsStringsAndBytesAndCollectsTheRepliesSplitAtTabOrCrLf()
        {
            // Port 0 lets the system pick a free port, which Peer.Port reports.
            using (Peer peer = new Peer(0))
            {
                Client_Socket client = Connected(peer);
                client.Send_Client_String("Get");
                client.Send_Client_Byte(new byte[] { 0x41, 0x42 });
                client.Send_Client_Byte((byte)0x43);
                // The three sends arrive joined as GetABC, so nothing is added between or after
                // them.
                WaitFor(() => peer.Received == "GetABC", 5000);

                peer.Send("12\t34\r\n");
                // One reply holding a tab and a CRLF becomes two entries.
                WaitFor(() => client.NChaine == 2, 5000);
                Assert.Equal(new[] { "12", "34" }, client.Chaine.Take(2));

                // A send clears the replies of the command before.
                client.Send_Client_String("x");
                Assert.Equal(0, client.NChaine);
                // Cleared entries read as empty strings, not null.
                Assert.All(client.Chaine, reply => Assert.Equal("", reply));

                // The server closing the connection ends it here too, so that Watch connects anew.
                peer.Dispose();
                WaitFor(() => !client.Actif, 5000);
            }
        }

        [Fact]
        public void AReplyOverFiftyBytesWithoutTerminatorIsDropped()
        {
            using (Peer peer = new Peer(0))
            {
                Client_Socket client = Connected(peer);
                peer.Send(new string('A', 60) + "ok\t");
                WaitFor(() => client.NChaine == 1, 5000);
                // The first 51 bytes go; the nine left begin the next reply.
                Assert.Equal(new string('A', 9) + "ok", client.Chaine[0]);
                client.Client_Close();
            }
        }

        [Fact]
        public void SendingWhileNotConnectedSaysSo()
        {
            Client_Socket client = new Client_Socket();
            client.Send_Client_String("Set141");
            // Never connected, so the send does nothing but set MText.
            Assert.Equal("Must be connected to Send a message", client.MText);
        }
    }
}
