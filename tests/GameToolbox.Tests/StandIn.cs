using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A scratch copy of the stand-in game under stubs/ for one test: its Documents in $HOME and its
/// install folder next to it (test.runsettings points HOME and the registry into
/// /tmp/gametoolbox-tests), and the registry key that points at the install folder. It also works
/// the program's window as a user would and closes each message box it shows.
/// </summary>
internal static class StandIn
{
    public const string RegistryKey = @"SOFTWARE\Football Manager 11";
    public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    public static readonly string Game = Path.Combine(Path.GetDirectoryName(Home), "game");
    public static readonly string Documents = Path.Combine(Home, "Football Manager 11");

    private static readonly FieldInfo messageText = typeof(MessageBox)
        .GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
        .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

    public static void Reset(bool withRegistryKey = true)
    {
        var stubs = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(stubs, "stubs")))
        {
            stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
        }
        stubs = Path.Combine(stubs, "stubs");
        Directory.CreateDirectory(Home);
        foreach (var entry in new DirectoryInfo(Home).GetFileSystemInfos().Where(e => !e.Name.StartsWith(".")))
        {
            Delete(entry.FullName);
        }
        Delete(Game);
        Copy(Path.Combine(stubs, "Documents"), Home);
        Copy(Path.Combine(stubs, "game"), Game);
        Registry.LocalMachine.DeleteSubKeyTree(RegistryKey, false);
        if (withRegistryKey)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(RegistryKey))
            {
                key.SetValue("InstallPath", Game);
            }
        }
    }

    private static void Delete(string path)
    {
        if (Directory.Exists(path))
        {
            Directory.Delete(path, true);
        }
        else if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var file in Directory.GetFiles(from))
        {
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }
        foreach (var dir in Directory.GetDirectories(from))
        {
            Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }

    /// <summary>Runs the action and returns the text of each message box it showed.</summary>
    public static List<string> Messages(Action action)
    {
        var texts = new List<string>();
        using (var timer = new Timer { Interval = 20 })
        {
            timer.Tick += delegate
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(messageText.DeclaringType.IsInstanceOfType).ToList())
                {
                    texts.Add((string) messageText.GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }

    /// <summary>Creates and shows the window as Program does.</summary>
    public static MainForm Start(out List<string> messages)
    {
        MainForm form = null;
        messages = Messages(() => form = new MainForm());
        form.Show();
        return form;
    }

    public static T Field<T>(this MainForm form, string name) =>
        (T) typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    /// <summary>Clicks the control that the named field holds and returns the messages shown.</summary>
    public static List<string> Press(this MainForm form, string field)
    {
        var control = form.Field<Control>(field);
        return Messages(() =>
        {
            if (control is Button button)
            {
                button.PerformClick();
            }
            else
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            }
        });
    }

    /// <summary>The texts of one kind of entry in the program's language file for the language.</summary>
    public static Dictionary<string, string> Texts(int language, string element) =>
        XDocument.Load(Path.Combine(Directory.GetCurrentDirectory(), "Languages", language + ".xml")).Root
            .Elements(element).ToDictionary(e => e.Attributes().First().Value, e => e.Value);
}
