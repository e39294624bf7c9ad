using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using ZooCommon;
using static ZooDiagnostics.Tests.TestHelpers;

namespace ZooDiagnostics.Tests
{
  public class MainFormTests
  {
    /// <summary>
    /// The buttons that start the five tests, checked together since every one follows the host
    /// box's text.
    /// </summary>
    private static readonly string[] m_test_buttons =
      { "pingStripButton", "nslookupStripButton", "tracertStripButton", "zooportStripButton", "zooechoStripButton" };

    [Fact]
    public void Window_LoadsResources_AndEnablesTestButtonsOnlyForANonBlankName()
    {
      MainForm form = ShowMainForm();
      try
      {
        ToolStripTextBox host = Field<ToolStripTextBox>(form, "hostStripTextBox");
        Assert.NotNull(form.Icon);
        Assert.Equal(16, Field<ToolStripButton>(form, "pingStripButton").Image.Width);
        Assert.True(host.Width >= 201, "host box is " + host.Width + " px wide");

        // Whitespace only counts as blank: both the empty and the three-space name must leave
        // every button disabled.
        foreach (string text in new[] { "", "   " })
        {
          host.Text = text;
          foreach (string button in m_test_buttons)
            Assert.False(Field<ToolStripButton>(form, button).Enabled, button + " with \"" + text + "\"");
        }

        // Any non-blank name enables all five.
        host.Text = "zoo-a.example";
        foreach (string button in m_test_buttons)
          Assert.True(Field<ToolStripButton>(form, button).Enabled, button);
      }
      finally
      {
        CloseMainForm(form);
      }
    }

    [Fact]
    public void EditMenu_CopiesCutsAndDeletesTheOutput_AndIsDisabledWhileItIsEmpty()
    {
      MainForm form = ShowMainForm();
      try
      {
        TextBox output = Field<TextBox>(form, "OutputTextBox");
        // The Edit menu's items are enabled when its drop-down opens, so the handler is called
        // before each check; with the box empty, Copy is disabled.
        Call(form, "editToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
        Assert.False(Field<ToolStripMenuItem>(form, "copyToolStripMenuItem").Enabled);

        Call(form, "PrintOutput", "Host \"127.0.0.1\" listening on TCP port 80.");
        // The expected text is read back from the box, so any line end that PrintOutput adds is
        // part of it.
        string text = output.Text;
        Call(form, "editToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
        Assert.True(Field<ToolStripMenuItem>(form, "copyToolStripMenuItem").Enabled);

        Click(form, "copyItem_Click");
        Assert.Equal(text, Clipboard.GetText());
        Assert.Equal(text, output.Text);

        // Cleared first, so the text found on the clipboard next comes from the cut and not from
        // the copy before it.
        Clipboard.Clear();
        Click(form, "cutItem_Click");
        Assert.Equal(text, Clipboard.GetText());
        Assert.Equal("", output.Text);

        Call(form, "PrintOutput", "ZOOPORT");
        Click(form, "deleteItem_Click");
        Assert.Equal("", output.Text);
      }
      finally
      {
        CloseMainForm(form);
      }
    }

    [Fact]
    public void ZooServerName_IsNotSavable_WhenItStartsWithTheDefaultOrEqualsTheStoredName()
    {
      // The registry goes to a temporary folder before its first use, and a name is stored before
      // the form is shown, so the form loads it into the host box.
      UseTemporaryRegistry();
      ZooClientSettings.SetZooServerName("zoo-a.example");
      Assert.True(ZooClientSettings.WriteZooServerKey());

      MainForm form = ShowMainForm();
      try
      {
        ToolStripTextBox host = Field<ToolStripTextBox>(form, "hostStripTextBox");
        Assert.Equal("zoo-a.example", host.Text);

        // Refused: the stored name, the same name in other case, the default "localhost", and
        // "localhost.zoo", which only starts with it.
        foreach (string refused in new[] { "zoo-a.example", "ZOO-A.example", "localhost", "localhost.zoo" })
        {
          host.Text = refused;
          Assert.False((bool)Call(form, "IsZooServerNameSavable"), refused);
          Assert.False(Field<ToolStripButton>(form, "savezooStripButton").Enabled, refused);
        }

        host.Text = "zoo-b.example";
        Assert.True((bool)Call(form, "IsZooServerNameSavable"));
        Assert.True(Field<ToolStripButton>(form, "savezooStripButton").Enabled);
      }
      finally
      {
        CloseMainForm(form);
      }
    }

    [Fact]
    public void Ping_WritesHeadingRepliesAndErrors_ThenEnablesTheControls()
    {
      // Kept so finally can restore PATH, which StartPing extends and this test rewrites.
      string path = Environment.GetEnvironmentVariable("PATH");
      MainForm form = StartPing();
      try
      {
        TextBox output = Field<TextBox>(form, "OutputTextBox");
        // Waits for both the enabled menu and the "rtt " summary line, so the run has ended and
        // all its output is in.
        Assert.True(WaitFor(() => form.MainMenuStrip.Enabled && output.Text.Contains("rtt "), 20), output.Text);

        string[] lines = output.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        Assert.Equal("PING", lines[0]);
        Assert.Equal(4, Array.FindAll(lines, line => line.StartsWith("64 bytes from 127.0.0.1")).Length);
        Assert.DoesNotContain(Environment.NewLine + Environment.NewLine, output.Text);
        Assert.True(Field<ToolStrip>(form, "ToolStrip").Enabled);

        // The tool writes a name it cannot resolve to standard error.
        output.Clear();
        // A name under .invalid never resolves; its appearing in the box shows that standard error
        // is written to it.
        Field<ToolStripTextBox>(form, "hostStripTextBox").Text = "nohost.invalid";
        Click(form, "pingItem_Click");
        Assert.True(WaitFor(() => form.MainMenuStrip.Enabled && output.Text.Contains("nohost.invalid"), 20), output.Text);

        // With no ping.exe to start, the error is written and the controls come back.
        output.Clear();
        // With stubs/ swapped for a path that does not exist, the process cannot start; the error
        // and the enabled controls are there as soon as the click returns, with no waiting.
        Environment.SetEnvironmentVariable("PATH", path.Replace(StubsFolder(), "/nonexistent"));
        Click(form, "pingItem_Click");
        Assert.StartsWith("PING" + Environment.NewLine + "Error: ", output.Text);
        Assert.True(form.MainMenuStrip.Enabled && Field<ToolStrip>(form, "ToolStrip").Enabled);
      }
      finally
      {
        Environment.SetEnvironmentVariable("PATH", path);
        CloseMainForm(form);
      }
    }

    [Fact]
    public void Escape_CancelsTheRunningTool_AndEnablesTheControls()
    {
      MainForm form = StartPing();
      try
      {
        TextBox output = Field<TextBox>(form, "OutputTextBox");
        // The first reply shows the tool is running before Escape is sent.
        Assert.True(WaitFor(() => output.Text.Contains("bytes from"), 10), output.Text);
        // Taken before Escape so the test can wait on that same process afterwards.
        Process process = Field<Process>(form, "m_process");

        Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.Escape));

        Assert.Contains("** TEST CANCELLED **", output.Text);
        Assert.True(process.WaitForExit(2000));
        Assert.True(WaitFor(() => form.MainMenuStrip.Enabled && Field<ToolStrip>(form, "ToolStrip").Enabled, 5));
        // No statistics line, so the tool was ended before it finished.
        Assert.DoesNotContain("packets transmitted", output.Text);
      }
      finally
      {
        CloseMainForm(form);
      }
    }

    [Fact]
    public void ZooTests_SucceedAgainstTheStandIn_AndReportTheFailureWhenNothingListens()
    {
      MainForm form = ShowMainForm();
      try
      {
        TextBox output = Field<TextBox>(form, "OutputTextBox");
        Field<ToolStripTextBox>(form, "hostStripTextBox").Text = "127.0.0.1";

        // Both click handlers return with their result written, so the server can be killed before
        // the output is compared.
        using (Process server = StartZooServer())
        {
          Click(form, "zooportItem_Click");
          Click(form, "zooechoItem_Click");
          server.Kill();
          server.WaitForExit();
        }
        // Each test writes its heading, one result line and an empty line.
        Assert.Equal(string.Join(Environment.NewLine, "ZOOPORT", "Host \"127.0.0.1\" listening on TCP port 80.", "",
          "ZOOECHO", "Connectivity test with the Zoo server \"127.0.0.1\" successful.", ""), output.Text);

        output.Clear();
        Click(form, "zooportItem_Click");
        Click(form, "zooechoItem_Click");
        // With nothing listening: [0] ZOOPORT, [1] its error, [2] empty, [3] ZOOECHO, [4] the
        // ClientChannel message naming the host.
        string[] lines = output.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        Assert.StartsWith("Error: ", lines[1]);
        Assert.StartsWith("Failed to make the echo call to the Zoo server \"127.0.0.1\": ", lines[4]);
        Assert.True(form.MainMenuStrip.Enabled);
      }
      finally
      {
        CloseMainForm(form);
      }
    }

    /// <summary>
    /// Shows the form and runs Ping on 127.0.0.1 through its click handler, with stubs/ first on PATH.
    /// </summary>
    private static MainForm StartPing()
    {
      string path = Environment.GetEnvironmentVariable("PATH");
      // Prepended only once, so repeated calls do not stack the folder on PATH.
      if (!path.StartsWith(StubsFolder()))
        Environment.SetEnvironmentVariable("PATH", StubsFolder() + System.IO.Path.PathSeparator + path);

      MainForm form = ShowMainForm();
      Field<ToolStripTextBox>(form, "hostStripTextBox").Text = "127.0.0.1";
      Click(form, "pingItem_Click");
      // The click returns with menu and toolbar disabled while the tool runs.
      Assert.False(form.MainMenuStrip.Enabled);
      Assert.False(Field<ToolStrip>(form, "ToolStrip").Enabled);
      return form;
    }

    private static bool ZooPortListening()
    {
      try
      {
        // A connection that succeeds means something listens; it is closed at once.
        using (TcpClient client = new TcpClient("127.0.0.1", 80)) return true;
      }
      catch (SocketException)
      {
        return false;
      }
    }

    /// <summary>
    /// Starts the stand-in Zoo server and waits until it listens on 127.0.0.1 port 80.
    /// </summary>
    private static Process StartZooServer()
    {
      // Refuses to start when port 80 is already taken, so no other program's answers are checked.
      Assert.False(ZooPortListening(), "another program listens on port 80");
      Process server = Process.Start(new ProcessStartInfo("python3",
        "\"" + System.IO.Path.Combine(StubsFolder(), "zoo-server.py") + "\"") { UseShellExecute = false });
      Assert.True(WaitFor(ZooPortListening, 10), "the stand-in Zoo server does not listen on port 80");
      return server;
    }
  }
}
