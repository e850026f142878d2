using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Utility
{
    /// <summary>
    /// How instruments send to the simulator: one UDP datagram of UTF-8 text per message. Nothing
    /// is read back; the simulator's state returns through the shared memory.
    /// </summary>
    public static class Datagram
    {
        /// <summary>
        /// Sends the text as one datagram. It neither waits for the simulator nor throws: text that
        /// cannot be sent (no endpoint, network error) is dropped.
        /// </summary>
        public static void Send(IPEndPoint endPoint, string text)
        {
            if (endPoint == null || text == null)
            {
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            try
            {
                using (UdpClient client = new UdpClient(endPoint.AddressFamily))
                {
                    client.Send(bytes, bytes.Length, endPoint);
                }
            }
            catch (SocketException)
            {
            }
        }
    }
}
