using System.Net;

using Utility;

/// <summary>
/// Sends the HSI's commands (e.g. "GYRO_SetHeading") to the simulator: one UDP datagram of UTF-8
/// text per command, to localEP. Nothing is read back; the simulator's state returns through the
/// shared memory.
/// </summary>
public static class CommandChannel
{
    /// <summary>Address of the simulator interface; this machine unless the panel passes another.</summary>
    public static IPAddress serverIP { get; set; } = IPAddress.Loopback;

    /// <summary>Port of the simulator's command interface.</summary>
    public static int serverPort { get; set; } = InstrumentSettings.interfacePortNumber;

    /// <summary>Where SendButton sends; FlightInstrumentForm sets it from serverIP and serverPort.</summary>
    public static IPEndPoint localEP { get; set; }

    /// <summary>Sends the text as one datagram to localEP (Datagram.Send: never waits, never throws).</summary>
    public static void SendButton(string name)
    {
        Datagram.Send(localEP, name);
    }
}
