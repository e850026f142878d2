// Stand-in for the simulator's side (not the simulator): writes fields into the shared memory
// through MemoryMap's own blocks, and prints the commands the instruments send to it.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;

/// <summary>
/// <c>SimHost set Class.Field=value ...</c> writes each field into its block (e.g.
/// <c>EngineData.Torque1=850</c>, <c>ButtonData.ButtonPressed=clickCOM1</c> presses a hardware button);
/// <c>SimHost listen PORT</c> prints every UDP datagram sent to 127.0.0.1:PORT, one per line, until killed.
/// </summary>
static class Program
{
    private const string Usage = "usage: SimHost set Class.Field=value [Class.Field=value ...] | SimHost listen PORT";

    static int Main(string[] args)
    {
        if (args.Length >= 2 && args[0] == "set")
        {
            for (int i = 1; i < args.Length; i++)
            {
                if (!Set(args[i]))
                {
                    return 1;
                }
            }
            return 0;
        }
        if (args.Length == 2 && args[0] == "listen")
        {
            Listen(int.Parse(args[1], CultureInfo.InvariantCulture));
            return 0;
        }
        Console.Error.WriteLine(Usage);
        return 1;
    }

    /// <summary>
    /// Opens the block, reads it, sets the one field (parsed for its type, invariant culture) and
    /// writes the block back.
    /// </summary>
    private static bool Set(string assignment)
    {
        int dot = assignment.IndexOf('.');
        int equals = assignment.IndexOf('=');
        Type block = dot > 0 && equals > dot
            ? typeof(MemoryMap.EngineData).Assembly.GetType("MemoryMap." + assignment.Substring(0, dot))
            : null;
        FieldInfo dataField = block == null ? null : block.GetField("data", BindingFlags.Public | BindingFlags.Static);
        FieldInfo field = dataField == null
            ? null
            : dataField.FieldType.GetField(assignment.Substring(dot + 1, equals - dot - 1));
        if (field == null)
        {
            Console.Error.WriteLine("unknown field: " + assignment);
            Console.Error.WriteLine(Usage);
            return false;
        }
        string text = assignment.Substring(equals + 1);
        object value = field.FieldType == typeof(double) ? double.Parse(text, CultureInfo.InvariantCulture)
            : field.FieldType == typeof(int) ? (object)int.Parse(text, CultureInfo.InvariantCulture)
            : text;

        block.GetMethod("openOrCreate").Invoke(null, null);
        block.GetMethod("initialize").Invoke(null, null);
        object data = dataField.GetValue(null);
        field.SetValue(data, value);
        dataField.SetValue(null, data);
        block.GetMethod("write").Invoke(null, null);
        return true;
    }

    /// <summary>Prints each datagram sent to 127.0.0.1:port as UTF-8 text on its own line.</summary>
    private static void Listen(int port)
    {
        using (UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)))
        {
            IPEndPoint sender = null;
            while (true)
            {
                byte[] datagram = socket.Receive(ref sender);
                Console.WriteLine(Encoding.UTF8.GetString(datagram));
                Console.Out.Flush();
            }
        }
    }
}
