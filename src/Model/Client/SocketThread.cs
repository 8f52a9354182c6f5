/*
 * Receives datagrams on a given socket, strips trailing zero bytes from each 1024-byte buffer and
 * passes the ASCII text to a callback. The loop repeats while the socket has a nonzero receive
 * timeout. It ends on the first socket error, such as a timeout, or any other exception, and then
 * closes the socket. With a timeout of 0 it performs a single receive.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace ObsaTra.Model.Client
{
    public delegate void SscThreadCallback(String ipString);
    class SocketThread
    {
        private readonly Socket socket;
        private readonly SscThreadCallback callback;

        ///////////////////////////////////////////////////////////////////////
        private readonly int BUFFER_SIZE_ANSWER = 1024;


        public SocketThread(Socket bcSocket, SscThreadCallback callbackDelegate)
        {            
            this.socket = bcSocket;
            this.callback = callbackDelegate;
        }

        /// <summary>
        /// Runs as the body of a background loop and closes the socket it was given when it
        /// finishes.
        /// </summary>
        internal void ThreadProc()
        {
            do
            {
                try
                {
                    // den Pufferpeicher abloeschen
                    byte[] receiveBuffer = new byte[BUFFER_SIZE_ANSWER];
                    // die Antwortdaten empfangen
                    socket.Receive(receiveBuffer);

                    // die tatsaechlich empfangene Zeichenzahl ermitteln
                    // und ggfs um die Pufferzeichen bereinigen
                    int receivedLength = receiveBuffer.Length - 1;
                    // Scans backwards over zero bytes. For example, a 20-byte reply followed by
                    // zeros leaves receivedLength at 19, and an all-zero buffer gives -1 and an
                    // empty string.
                    while (receivedLength >= 0 && receiveBuffer[receivedLength] == 0)
                    {
                        receivedLength--;
                    }
                    byte[] receiveBufferCleaned = new byte[receivedLength + 1];
                    Array.Copy(receiveBuffer, receiveBufferCleaned, receivedLength + 1);

                    if (callback != null)
                    {
                        callback(Encoding.ASCII.GetString(receiveBufferCleaned, 0, receiveBufferCleaned.Length));      // Versionsinformation übergeben
                    }
                }
                catch (SocketException socketError)
                {
                    LogWriter.Instance.Log(MessageType.INFO, String.Format("[UDP] Keine Antwort: {0}", socketError.SocketErrorCode));
                    break;
                }
                catch (Exception ex)
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "Fehler in ThreadProc: " + ex.Message);
                    break;
                }
            } while (socket.ReceiveTimeout !=0);
            // Reached after either catch leaves the loop or the timeout condition stops it.
            socket.Close();
        }
    }
}
