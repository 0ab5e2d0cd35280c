using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MaxPiloteDll
{
    public class Client_Socket
    {
        private byte[] readbuf = new byte[20000];
        private byte[] Trame = new byte[20000];
        public String[] Chaine = new String[100];
        public Socket ThisSoc;
        public string MText;
        public byte Status;
        private int Ptr_Trame;
        public bool Actif;
        public int NChaine;

        /// <summary>
        /// ADIP must be a numeric address; a host name makes Parse throw and leaves Actif false.
        /// Actif becomes true only later, in OnConnect.
        /// </summary>
        public void Client_Connect(string ADIP, int port)
        {
            // Close the socket if it is still open
            try
            {
                if ((ThisSoc != null) && (ThisSoc.Connected))
                {
                    ThisSoc.Shutdown(SocketShutdown.Both);
                    System.Threading.Thread.Sleep(10);
                    ThisSoc.Close();
                }

                // Create the socket object
                ThisSoc = new Socket(AddressFamily.InterNetwork,
                                      SocketType.Stream,
                                      ProtocolType.Tcp);

                // Define the Server address and port
                IPEndPoint epServer = new IPEndPoint(IPAddress.Parse(ADIP), port);

                // Connect to the server without blocking and setup callback
                ThisSoc.Blocking = false;
                AsyncCallback onconnect = new AsyncCallback(OnConnect);
                ThisSoc.BeginConnect(epServer, onconnect, ThisSoc);
            }
            catch
            {
                Actif = false;
            }
        }

        public void Client_Close()
        {
            // Close the socket if it is still open
            if ((ThisSoc != null) && (ThisSoc.Connected))
            {
                ThisSoc.Shutdown(SocketShutdown.Both);
                ThisSoc.Close();
            }
        }

        /// <summary>
        /// Runs on a worker thread once the connect attempt ends.
        /// </summary>
        public void OnConnect(IAsyncResult ar)
        {
            // Socket was the passed in object
            Socket sock = (Socket)ar.AsyncState;
            // Check if we were sucessfull
            try
            {
                if (sock.Connected)
                {
                    // Arms the first receive; the buffer is still all zeros here, so nothing is
                    // parsed.
                    SetupRecieveCallback(sock);
                    Actif = true;
                }
                else
                {
                    MText = "Connect Failed!";
                    Actif = false;
                    sock.Close();
                }
            }
            catch (Exception ex)
            {
                MText = "Unusual error during Connect!" + ex;
            }
        }

        private void OnRecievedData(IAsyncResult ar)
        {
            // Socket was the passed in object
            Socket sock = (Socket)ar.AsyncState;
            try
            {
                // No byte received means the server closed the connection: the socket is closed
                // too, and the next connect opens a new one.
                if (sock.EndReceive(ar) > 0)
                {
                    SetupRecieveCallback(sock);
                    return;
                }
            }
            catch (Exception ex)
            {
                MText = "Recieve failed!" + ex;
            }
            Actif = false;
            sock.Close();
        }

        /// <summary>
        /// Parses the last received bytes, then rearms the receive. Bytes are read up to the first
        /// zero, not by received count, so each used byte is zeroed afterwards to keep stale data
        /// out of the next, shorter chunk.
        /// </summary>
        private void SetupRecieveCallback(Socket sock)
        {
            try
            {
                // First byte of the latest chunk, or zero if none arrived.
                Status = readbuf[0];
                for (int i = 0; (i < readbuf.Length) && (readbuf[i] != 0); i++)
                {
                    Trame[Ptr_Trame++] = readbuf[i];
                    // A terminator as the very first byte is kept as data, since Ptr_Trame must
                    // exceed 1. Example: "12\t" stores "12".
                    if ((Ptr_Trame > 1) && (Trame[Ptr_Trame - 1] == 0x09))
                    {
                        Trame[Ptr_Trame - 1] = 0x00;
                        String Text = System.Text.Encoding.ASCII.GetString(Trame, 0, Ptr_Trame - 1);
                        Chaine[NChaine++] = Text;
                        // Ring of 100 replies; the 101st overwrites the first.
                        if (NChaine == 100) NChaine = 0;
                        Array.Clear(Trame, 0, Trame.Length);
                        Ptr_Trame = 0;
                    }
                    // Drops the newline and the byte before it, so "12\r\n" stores "12".
                    if ((Ptr_Trame > 1) && (Trame[Ptr_Trame - 1] == 0x0A))
                    {
                        Trame[Ptr_Trame - 2] = 0x00;
                        String Text = System.Text.Encoding.ASCII.GetString(Trame, 0, Ptr_Trame - 2);
                        Chaine[NChaine++] = Text;
                        if (NChaine == 100) NChaine = 0;
                        Array.Clear(Trame, 0, Trame.Length);
                        Ptr_Trame = 0;
                    }
                    // A reply running past 50 bytes without a terminator is dropped whole; the
                    // checks above have taken a terminated one already.
                    if (Ptr_Trame > 50 ) // Max 50 caracteres pour le starsplit
                    {
                        Array.Clear(Trame, 0, Trame.Length);
                        Ptr_Trame = 0;
                    }


                    readbuf[i]=0;
                }
                AsyncCallback recieveData = new AsyncCallback(OnRecievedData);
                sock.BeginReceive(readbuf, 0, readbuf.Length, SocketFlags.None, recieveData, sock);
            }
            catch (Exception ex)
            {
                MText = "Setup Recieve Callback failed!" + ex;
            }
        }

        /// <summary>
        /// Every send clears Chaine and NChaine, so the collected replies belong to the latest
        /// command.
        /// </summary>
        public void Send_Client_Byte(byte[] message)
        {
            NChaine = 0;
            for (int i = 0; i < 100; i++) Chaine[i] = "";
            // Verify we have a connected socket
            if ((ThisSoc == null) || (ThisSoc.Connected == false))
            {
                MText = "Must be connected to Send a message";
                return;
            }

            // Send the message to the connected TcpServer
            try
            {
                ThisSoc.Send(message, message.Length, SocketFlags.None);
            }
            catch (Exception ex)
            {
                MText = "Send Message Failed!" + ex;
            }
        }

        public void Send_Client_Byte(byte c)
        {
            NChaine = 0;
            for (int i = 0; i < 100; i++) Chaine[i] = "";
            // Verify we have a connected socket
            if ((ThisSoc == null) || (ThisSoc.Connected == false))
            {
                MText = "Must be connected to Send a message";
                return;
            }

            // Send the message to the connected TcpServer
            try
            {
                byte[] message = new byte[2];
                message[0] = c;
                ThisSoc.Send(message, 1, SocketFlags.None);
            }
            catch (Exception ex)
            {
                MText = "Send Message Failed!" + ex;
            }
        }

        public void Send_Client_String(string message)
        {
            NChaine = 0;
            for (int i = 0; i < 100; i++) Chaine[i] = "";
            // Verify we have a connected socket
            if ((ThisSoc == null) || (ThisSoc.Connected == false))
            {
                MText = "Must be connected to Send a message";
                return;
            }

            // Send the message to the connected TcpServer
            try
            {
                // Characters outside ASCII are sent as '?'.
                byte[] byData = Encoding.ASCII.GetBytes(message);
                ThisSoc.Send(byData, byData.Length, SocketFlags.None);
            }
            catch (Exception ex)
            {
                MText = "Send Message Failed!" + ex;
            }

        }

    }

}
