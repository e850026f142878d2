using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>Test helpers: a fresh INI file, and driving forms the way a user would.</summary>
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
}
