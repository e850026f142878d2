using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Utility;
using Xunit;

/// <summary>Test helpers: fresh INI files and data folders, driving forms the way a user would, panel starts.</summary>
internal static class Ui
{
    /// <summary>Points the INI path at a new, not yet existing file and returns its path.</summary>
    public static string NewIni()
    {
        string path = Path.Combine(Path.GetTempPath(), "instrument-tests", Guid.NewGuid() + ".ini");
        Utility.ApplicationSettings.iniPathInstrument = path;
        return path;
    }

    /// <summary>Shows the form and raises its Activated event, as the window manager would.</summary>
    public static T Open<T>(T form) where T : Form
    {
        form.Show();
        Call(form, "OnActivated", EventArgs.Empty);
        Application.DoEvents();
        return form;
    }

    /// <summary>Clicks the button held in the form's field of that name.</summary>
    public static void Click(Form form, string buttonField)
    {
        Field<Button>(form, buttonField).PerformClick();
        Application.DoEvents();
    }

    /// <summary>Clicks the menu item held in the form's field of that name.</summary>
    public static void Menu(Form form, string itemField)
    {
        Field<ToolStripMenuItem>(form, itemField).PerformClick();
    }

    /// <summary>A private field of the form (a control, a timer, a model element).</summary>
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    /// <summary>Calls a method of the object, private ones included (handlers, timer ticks).</summary>
    public static object Call(object owner, string name, params object[] args)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method != null)
            {
                return method.Invoke(owner, args);
            }
        }
        throw new MissingMethodException(owner.GetType().Name, name);
    }

    /// <summary>The section and key of every entry stored in an INI file.</summary>
    public static string[] Keys(string iniPath)
    {
        var keys = new System.Collections.Generic.HashSet<string>();
        string section = "";
        foreach (string line in File.ReadAllLines(iniPath))
        {
            if (line.StartsWith("["))
            {
                section = line;
            }
            else if (line.Contains("="))
            {
                keys.Add(section + line.Substring(0, line.IndexOf('=')));
            }
        }
        return keys.ToArray();
    }

    /// <summary>
    /// Runs <paramref name="body"/> with a panel's launch settings of lock True (its 11 arguments through
    /// StartUp.parseCommandLine, as the constructors take them; the others equal the defaults), then unlocks.
    /// </summary>
    public static void PanelLocked(Action body)
    {
        StartUp.parseCommandLine(new[] { "instrument.exe", "", "1", ApplicationSettings.dataFilePath, "True", "100", "127.0.0.1", "5500", "True", "Instance_Lighting", "True", "x" });
        try
        {
            body();
        }
        finally
        {
            InstrumentSettings.lockInstrument = false;
        }
    }

    /// <summary>Creates a new, empty folder under the temp folder and returns its path.</summary>
    public static string NewFolder()
    {
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "instrument-tests", Guid.NewGuid().ToString())).FullName;
    }

    /// <summary>
    /// Runs <paramref name="body"/> with the data path set to a new folder (set back after), the file
    /// data path + <paramref name="iniName"/> holding <paramref name="ini"/> (no file if null); gives body its path.
    /// </summary>
    public static void WithData(string iniName, string ini, Action<string> body)
    {
        string folder = NewFolder();
        string iniPath = folder + iniName;
        if (ini != null)
        {
            File.WriteAllText(iniPath, ini);
        }
        string saved = ApplicationSettings.dataFilePath;
        ApplicationSettings.dataFilePath = folder;
        try
        {
            body(iniPath);
        }
        finally
        {
            ApplicationSettings.dataFilePath = saved;
        }
    }

    /// <summary>Writes the simulator's name and the avionics power into the shared memory.</summary>
    public static void Power(string simulator, int avionicsPower)
    {
        MemoryMap.MiscData.data.Simulator = simulator;
        MemoryMap.MiscData.write();
        MemoryMap.AcfSystemsData.data.AvionicsPowerOn = avionicsPower;
        MemoryMap.AcfSystemsData.write();
    }

    /// <summary>The event arguments of a mouse wheel turn by <paramref name="delta"/> (120 a notch).</summary>
    public static MouseEventArgs Wheel(int delta)
    {
        return new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta);
    }

    /// <summary>Runs <paramref name="operate"/> on the modal dialog T once <paramref name="open"/> shows it.</summary>
    public static void WhileModal<T>(Action open, Action<T> operate) where T : Form
    {
        using (Timer poll = new Timer())
        {
            poll.Interval = 50;
            poll.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible);
                if (dialog != null)
                {
                    poll.Stop();
                    Call(dialog, "OnActivated", EventArgs.Empty);
                    operate(dialog);
                }
            };
            poll.Start();
            open();
        }
    }

    /// <summary>A socket on 127.0.0.1:<paramref name="port"/> whose receive gives up after 20 s.</summary>
    public static UdpClient Listen(int port)
    {
        return new UdpClient(new IPEndPoint(IPAddress.Loopback, port)) { Client = { ReceiveTimeout = 20000 } };
    }

    /// <summary>The next datagram the socket receives, as UTF-8 text.</summary>
    public static string Receive(UdpClient socket)
    {
        IPEndPoint from = null;
        return Encoding.UTF8.GetString(socket.Receive(ref from));
    }

    /// <summary>Starts the program under mono as a panel does: "exe" then the (11) arguments.</summary>
    public static Process Start(string exe, string arguments, bool redirect = false)
    {
        return Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardOutput = redirect, RedirectStandardError = redirect });
    }

    /// <summary>Runs <paramref name="body"/> while the program runs as a panel started it, then kills the program.</summary>
    public static void WhileRunning(string exe, string arguments, Action body)
    {
        using (Process program = Start(exe, arguments))
        {
            try
            {
                body();
            }
            finally
            {
                if (!program.HasExited)
                {
                    program.Kill();
                }
                program.WaitForExit();
            }
        }
    }

    /// <summary>
    /// Runs the program as a panel starts it until it exits, killing it after <paramref name="milliseconds"/>;
    /// returns whether it exited by itself and what it wrote to its output and errors.
    /// </summary>
    public static (bool exited, string output) RunToExit(string exe, string arguments, int milliseconds = 30000)
    {
        using (Process program = Start(exe, arguments, true))
        {
            var output = program.StandardOutput.ReadToEndAsync();
            var errors = program.StandardError.ReadToEndAsync();
            bool exited = program.WaitForExit(milliseconds);
            if (!exited)
            {
                program.Kill();
                program.WaitForExit();
            }
            return (exited, output.Result + errors.Result);
        }
    }

    /// <summary>
    /// Opening shows the defaults; OK writes every key; opening again shows what was saved; an edit
    /// survives activating the dialog again; Cancel leaves the file as it was.
    /// </summary>
    public static void DialogLoadsSavesAndCancels(Func<Form> create, string textBox, string defaultText, string ok, string cancel, int keys)
    {
        string ini = Ui.NewIni();
        using (Form dialog = Ui.Open(create()))
        {
            Assert.Equal(defaultText, Ui.Field<TextBox>(dialog, textBox).Text);
            Ui.Field<TextBox>(dialog, textBox).Text = "77";
            Ui.Click(dialog, ok);
        }
        Assert.Equal(keys, Ui.Keys(ini).Length);
        byte[] saved = File.ReadAllBytes(ini);
        using (Form dialog = Ui.Open(create()))
        {
            Assert.Equal("77", Ui.Field<TextBox>(dialog, textBox).Text);
            Ui.Field<TextBox>(dialog, textBox).Text = "88";
            // Switching away and back (activated again) keeps the edit.
            Ui.Call(dialog, "OnActivated", EventArgs.Empty);
            Assert.Equal("88", Ui.Field<TextBox>(dialog, textBox).Text);
            Ui.Click(dialog, cancel);
        }
        Assert.Equal(saved, File.ReadAllBytes(ini));
    }
}
