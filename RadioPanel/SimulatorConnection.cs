using System.Net;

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

    /// <summary>Sends the text as one datagram to EndPoint (Datagram.Send: never waits, never throws).</summary>
    public static void sendData(string message)
    {
        Datagram.Send(EndPoint, message);
    }
}
