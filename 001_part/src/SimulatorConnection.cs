using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

using Utility;

/// <summary>
/// Sends the radio panel's commands (e.g. "[RADIO:KnobCOM1FLT:Increase]") to the simulator: one
/// UDP datagram of UTF-8 text per command, to EndPoint. Nothing is read back; the simulator's
/// state returns through the shared memory.
/// </summary>
public static class SimulatorConnection
{
    /// <summary>Address of the simulator interface; this machine unless the panel passes another.</summary>
    public static IPAddress IPaddr { get; set; } = IPAddress.Loopback;

    /// <summary>Port of the simulator interface.</summary>
    public static int portNumber { get; set; } = InstrumentSettings.interfacePortNumber;

    /// <summary>Where sendData sends; MainForm sets it from IPaddr and portNumber.</summary>
    public static IPEndPoint EndPoint { get; set; }

    /// <summary>
    /// Sends the message as one datagram. It neither waits for the simulator nor throws: a
    /// message that cannot be sent (no endpoint, network error) is dropped.
    /// </summary>
    public static void sendData(string message)
    {
        IPEndPoint endPoint = EndPoint;
        if (endPoint == null || message == null)
        {
            return;
        }
        byte[] bytes = Encoding.UTF8.GetBytes(message);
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
