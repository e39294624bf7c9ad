using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share one registry folder, the static ZooClientSettings and one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZooDiagnostics.Tests
{
  /// <summary>
  /// Reaches MainForm's private members and keeps the registry in a temporary folder.
  /// </summary>
  internal static class TestHelpers
  {
    /// <summary>
    /// Mono keeps HKEY_LOCAL_MACHINE under MONO_REGISTRY_PATH, read at the first registry use.
    /// </summary>
    public static void UseTemporaryRegistry()
    {
      if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
      {
        string path = Path.Combine(Path.GetTempPath(), "ZooDiagnostics.Tests.Registry");
        if (Directory.Exists(path))
          Directory.Delete(path, true);
        Directory.CreateDirectory(path);
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", path);
      }
    }

    public static string StubsFolder()
    {
      DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
        dir = dir.Parent;
      return Path.Combine(dir.FullName, "stubs");
    }

    public static MainForm ShowMainForm()
    {
      UseTemporaryRegistry();
      MainForm form = new MainForm();
      form.Show();
      Application.DoEvents();
      return form;
    }

    /// <summary>
    /// Closes the form the user's way, with the stored name in the box so that no prompt shows.
    /// </summary>
    public static void CloseMainForm(MainForm form)
    {
      Field<ToolStripTextBox>(form, "hostStripTextBox").Text = ZooCommon.ZooClientSettings.ZooServerName();
      form.Close();
      Application.DoEvents();
    }

    public static T Field<T>(object target, string name)
    {
      return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    public static object Call(object target, string name, params object[] args)
    {
      return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }

    public static void Click(MainForm form, string handler)
    {
      Call(form, handler, null, EventArgs.Empty);
    }

    /// <summary>
    /// Pumps the form's messages until the condition holds or the seconds run out.
    /// </summary>
    public static bool WaitFor(Func<bool> condition, int seconds)
    {
      Stopwatch watch = Stopwatch.StartNew();
      while (!condition())
      {
        if (watch.Elapsed.TotalSeconds > seconds) return false;
        Application.DoEvents();
        Thread.Sleep(50);
      }
      return true;
    }
  }
}
