/*
 * Checks ZooClientSettings and RegistryMonitor against a registry in a temporary folder. The
 * constructor sets up that folder, and xUnit runs it before each test.
 */
using System.Threading;
using Microsoft.Win32;
using Xunit;
using ZooCommon;
using static ZooDiagnostics.Tests.TestHelpers;

namespace ZooDiagnostics.Tests
{
  public class RegistryTests
  {
    public RegistryTests()
    {
      UseTemporaryRegistry();
    }

    /// <summary>
    /// Writes the value through a key handle of its own, as another program would.
    /// </summary>
    private static void WriteFromOutside(string name)
    {
      using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ZooClientSettings.RegistrySubKey()))
        key.SetValue("ZooServer", name);
    }

    private static object StoredValue()
    {
      using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ZooClientSettings.RegistrySubKey()))
        return key.GetValue("ZooServer");
    }

    [Fact]
    public void ZooClientSettings_WritesReadsBackAndRemovesTheName()
    {
      ZooClientSettings.SetZooServerName("zoo-a.example");
      Assert.True(ZooClientSettings.WriteZooServerKey());
      Assert.Equal("zoo-a.example", StoredValue());
      Assert.Equal("zoo-a.example", ZooClientSettings.ZooServerName());

      // ZooServerName() caches the name, so ReadZooServerKey() is needed to see a write made
      // through another handle.
      WriteFromOutside("zoo-b.example");
      ZooClientSettings.ReadZooServerKey();
      Assert.Equal("zoo-b.example", ZooClientSettings.ZooServerName());

      // An empty name deletes the value, which then reads back as "".
      ZooClientSettings.SetZooServerName("");
      Assert.True(ZooClientSettings.WriteZooServerKey());
      Assert.Null(StoredValue());
      ZooClientSettings.ReadZooServerKey();
      Assert.Equal("", ZooClientSettings.ZooServerName());
    }

    [Fact]
    public void RegistryMonitor_RaisesOnAnOutsideChange_NotAfterStop_NorForTheBaselineAtStart()
    {
      // Counted with Interlocked, since the handler runs on the monitor's worker thread.
      int changes = 0;
      RegistryMonitor monitor = new RegistryMonitor(RegistryHive.LocalMachine, ZooClientSettings.RegistrySubKey());
      monitor.RegChanged += delegate { Interlocked.Increment(ref changes); };

      monitor.Start();
      WriteFromOutside("zoo-c.example");
      // The monitor polls about once a second, so 5 s is ample for the one change.
      Assert.True(WaitFor(() => changes == 1, 5));

      monitor.Stop();
      WriteFromOutside("zoo-d.example");
      // 2.5 s covers two polls, and none may raise after Stop.
      Thread.Sleep(2500);
      Assert.Equal(1, changes);

      // A restart takes the value already stored as its baseline, so it raises nothing.
      monitor.Start();
      Thread.Sleep(2500);
      monitor.Stop();
      Assert.Equal(1, changes);
    }
  }
}
