/*
 * Runs a blocking receive loop on a socket it is handed and turns each received datagram into an
 * ASCII string for a callback. The loop ends on any exception, or after one pass when the socket's
 * receive timeout is 0. The socket is closed on every exit, so the caller must not reuse it.
 */
using System;
using System.Net.Sockets;
using System.Text;
namespace ObsaTra.Model
{
    public delegate void SscThreadCallback(string ipString);
    
    /// <summary>
    /// Starts an single thread for an UDP-Client to listen on 
    /// responses from SSAs. If a response arrives, the listener 
    /// registered the SSA 
    /// </summary>
    internal class SocketThread
    {
        private Socket socket;
        private readonly SscThreadCallback callback;
        private readonly int BUFFER_SIZE_ANSWER = 1024;

        public SocketThread(Socket bcSocket, SscThreadCallback callbackDelegate)
        {
            socket = bcSocket;
            callback = callbackDelegate;
        }

        internal void ThreadProc()
        {
            do
            {
                try
                {
                    byte[] buffer = new byte[BUFFER_SIZE_ANSWER];
                    socket.Receive(buffer);

                    // Trailing zero bytes count as unused buffer space and are cut off: for a
                    // 3-byte reply, index stops at 2 and 3 bytes are copied.
                    int index = buffer.Length - 1;
                    while (buffer[index] == 0)
                    {
                        index--;
                    }
                    byte[] newBuffer = new byte[index + 1];
                    Array.Copy(buffer, newBuffer, index + 1);

                    if (callback != null)
                    {
                        callback.Invoke(Encoding.ASCII.GetString(newBuffer, 0, newBuffer.Length));
                    }                        
                }
                catch (SocketException sockEx)
                {
                    // A receive timeout shows up here as a SocketException, so a quiet network
                    // ends the loop instead of retrying.
                    LogWriter.Instance.Log(MessageType.INFO, string.Format("[UDP] Keine Antwort: {0}", sockEx.SocketErrorCode));
                    break;
                }
                catch (Exception ex)
                {
                    LogWriter.Instance.Log(MessageType.ERROR, "Fehler in ThreadProc: " + ex.Message);
                    break;
                }
            }
            while (socket.ReceiveTimeout != 0);
            socket.Close();
        }
    }
}
