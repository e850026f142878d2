using System.Net;

using Utility;

/// <summary>
/// Sends the HSI's status strings (e.g. "XMLVAR_HDGBug-----90") to the simulator: one UDP datagram
/// of UTF-8 text per string, to localEP, on the port after the command channel's.
/// </summary>
public static class StatusChannel
{
    /// <summary>Address of the simulator interface; this machine unless the panel passes another.</summary>
    public static IPAddress serverIP { get; set; } = IPAddress.Loopback;

    /// <summary>Port of the simulator's status interface: the command port + 1.</summary>
    public static int serverPort { get; set; } = InstrumentSettings.interfacePortNumber + 1;

    /// <summary>Where SendStringOSBS sends; FlightInstrumentForm sets it from serverIP and serverPort.</summary>
    public static IPEndPoint localEP { get; set; }

    /// <summary>Sends the text as one datagram to localEP (Datagram.Send: never waits, never throws).</summary>
    public static void SendStringOSBS(string text)
    {
        Datagram.Send(localEP, text);
    }
}
