/*
 * Runs network diagnostics against a Zoo server host name typed into the toolbar, and lets the
 * user save that name to the Windows Registry. Ping, nslookup and tracert run as hidden child
 * processes. Their output is streamed line by line into a read-only text box through Invoke, and
 * the menus and toolbar stay disabled until the Exited event arrives. The port and echo checks
 * instead call Utility synchronously on the UI thread. A RegistryMonitor started in Load offers to
 * reload the name when the registry changes, and closing the form asks to save an unsaved name.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZooDiagnostics
{
  public class MainForm : System.Windows.Forms.Form
  {
    #region Attributes
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox OutputTextBox;
    private System.Windows.Forms.MenuStrip MenuStrip;
    private ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem saveToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem exitToolStripMenuItem;
    private ToolStripMenuItem editToolStripMenuItem;
    private ToolStripMenuItem copyToolStripMenuItem;
    private ToolStripMenuItem helpToolStripMenuItem;
    /// <summary>
    /// Holds the text that is still to be printed; each printed page removes from the front the
    /// characters that fitted on it.
    /// </summary>
    private string m_text_to_print = string.Empty;
    /// <summary>
    /// The external tool that is running, or null when none is; Escape kills whatever process is
    /// held here.
    /// </summary>
    private System.Diagnostics.Process m_process;
    /// <summary>
    /// Re-entrancy guard for OutputTextBox_ScrollBarHandler, so that a nested call made while the
    /// ScrollBars property is being set returns at once.
    /// </summary>
    private bool m_in_scroll_bar_handler = false;
    private ToolStripMenuItem testToolStripMenuItem;
    private ToolStripMenuItem pingToolStripMenuItem;
    private ToolStripMenuItem nslookupToolStripMenuItem;
    private ToolStripMenuItem tracertToolStripMenuItem;
    private ToolStripMenuItem zooportToolStripMenuItem;
    private ToolStripMenuItem deleteToolStripMenuItem;
    private ToolStripMenuItem zooechoToolStripMenuItem;
    private System.Windows.Forms.StatusStrip StatusStrip;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
    private System.Windows.Forms.ToolStripStatusLabel mainStripStatusLabel;
    private System.Windows.Forms.ToolStripMenuItem savezooToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStrip ToolStrip;
    private System.Windows.Forms.ToolStripLabel hostStripLabel;
    private System.Windows.Forms.ToolStripTextBox hostStripTextBox;
    private System.Windows.Forms.ToolStripButton savezooStripButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton pingStripButton;
    private System.Windows.Forms.ToolStripButton nslookupStripButton;
    private System.Windows.Forms.ToolStripButton tracertStripButton;
    private System.Windows.Forms.ToolStripButton zooportStripButton;
    private System.Windows.Forms.ToolStripButton zooechoStripButton;
    /// <summary>
    /// Last host name taken from the registry settings, on load or on a reload; typing in the host
    /// box does not change it.
    /// </summary>
    private string m_channel_host_name = string.Empty;

    private WaitCursor m_wait_cursor = new WaitCursor();
    
    /// <summary>
    /// Watches the Zoo client subkey under HKEY_LOCAL_MACHINE and raises RegChanged. It is only
    /// subscribed here; MainForm_Load starts it and MainForm_FormClosed stops it.
    /// </summary>
    private RegistryMonitor m_registry_monitor = new RegistryMonitor(
      Microsoft.Win32.RegistryHive.LocalMachine,
      ZooCommon.ZooClientSettings.RegistrySubKey());

    private ToolStripMenuItem zooDiagnosticsHelpToolStripMenuItem;
    private ToolStripMenuItem zooSupportWikiToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem5;
    #endregion // Attributes

    #region Constructor
    /// <summary>
    /// Designer setup comes first, because every handler wired below refers to controls that
    /// InitializeComponent creates.
    /// </summary>
    public MainForm()
    {
      InitializeComponent();
      // Mono lays out an empty ToolStripTextBox from its hosted TextBox, which shrinks to 0 px.
      hostStripTextBox.TextBox.MinimumSize = new Size(201, 0);

      // Each menu item and its toolbar twin share one MouseEnter handler, so both show the same
      // status-bar text.
      saveToolStripMenuItem.MouseEnter += new EventHandler(this.saveItem_MouseEnter);
      printToolStripMenuItem.MouseEnter += new EventHandler(this.printItem_MouseEnter);
      savezooToolStripMenuItem.MouseEnter += new EventHandler(this.savezooToolStripMenuItem_MouseEnter);
      savezooStripButton.MouseEnter += new EventHandler(this.savezooToolStripMenuItem_MouseEnter);
      exitToolStripMenuItem.MouseEnter += new EventHandler(this.exitItem_MouseEnter);
      cutToolStripMenuItem.MouseEnter += new EventHandler(this.cutItem_MouseEnter);
      copyToolStripMenuItem.MouseEnter += new EventHandler(this.copyItem_MouseEnter);
      deleteToolStripMenuItem.MouseEnter += new EventHandler(this.deleteItem_MouseEnter);
      pingToolStripMenuItem.MouseEnter += new EventHandler(this.pingItem_MouseEnter);
      pingStripButton.MouseEnter += new EventHandler(this.pingItem_MouseEnter);
      nslookupToolStripMenuItem.MouseEnter += new EventHandler(this.nslookupItem_MouseEnter);
      nslookupStripButton.MouseEnter += new EventHandler(this.nslookupItem_MouseEnter);
      tracertToolStripMenuItem.MouseEnter += new EventHandler(this.tracertItem_MouseEnter);
      tracertStripButton.MouseEnter += new EventHandler(this.tracertItem_MouseEnter);
      zooportToolStripMenuItem.MouseEnter += new EventHandler(this.zooportItem_MouseEnter);
      zooportStripButton.MouseEnter += new EventHandler(this.zooportItem_MouseEnter);
      zooechoToolStripMenuItem.MouseEnter += new EventHandler(this.zooechoItem_MouseEnter);
      zooechoStripButton.MouseEnter += new EventHandler(this.zooechoItem_MouseEnter);
      aboutToolStripMenuItem.MouseEnter += new EventHandler(this.aboutItem_MouseEnter);

      // Every hover target clears the status text when the pointer leaves it.
      saveToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      printToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      savezooToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      savezooStripButton.MouseLeave += new EventHandler(this.item_MouseLeave);
      exitToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      cutToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      copyToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      deleteToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      pingToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      pingStripButton.MouseLeave += new EventHandler(this.item_MouseLeave);
      nslookupToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      nslookupStripButton.MouseLeave += new EventHandler(this.item_MouseLeave);
      tracertToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      tracertStripButton.MouseLeave += new EventHandler(this.item_MouseLeave);
      zooportToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      zooportStripButton.MouseLeave += new EventHandler(this.item_MouseLeave);
      zooechoToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);
      zooechoStripButton.MouseLeave += new EventHandler(this.item_MouseLeave);
      aboutToolStripMenuItem.MouseLeave += new EventHandler(this.item_MouseLeave);

      // The designer wires Click only for the menu items, so the toolbar buttons are attached to
      // the same handlers here.
      savezooStripButton.Click += new EventHandler(this.savezooItem_Click);
      pingStripButton.Click += new EventHandler(this.pingItem_Click);
      nslookupStripButton.Click += new EventHandler(this.nslookupItem_Click);
      tracertStripButton.Click += new EventHandler(this.tracertItem_Click);
      zooportStripButton.Click += new EventHandler(this.zooportItem_Click);
      zooechoStripButton.Click += new EventHandler(this.zooechoItem_Click);

      m_registry_monitor.RegChanged += new EventHandler(this._Monitor_RegChanged);
    }
    #endregion // Constructor

    #region Registry Monitoring
    /// <summary>
    /// Runs when the monitored registry key changes and asks whether to reload the host name from
    /// it.
    /// </summary>
    private void _Monitor_RegChanged(object sender, EventArgs e)
    {
      MethodInvoker inv = delegate
      {
        string message = "The Zoo host name in the Windows Registry has changed.\nDo you wish to reload it?";
        DialogResult res = MessageBox.Show(this, message, this.Text,
          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (res == DialogResult.Yes)
        {
          // The key is read again before ZooServerName is queried. Assigning the text box then
          // raises TextChanged, which recomputes which toolbar buttons are enabled.
          ZooCommon.ZooClientSettings.ReadZooServerKey();
          m_channel_host_name = ZooCommon.ZooClientSettings.ZooServerName();
          hostStripTextBox.Text = m_channel_host_name;
        }
      };

      // The event may come from a thread other than the UI thread; in that case Invoke runs the
      // prompt on the UI thread and blocks until the user answers.
      if (hostStripTextBox.TextBox.InvokeRequired)
        this.Invoke(inv);
      else
        inv();
    }
    #endregion // Registry Monitoring

    #region Form Event Handlers
    /// <summary>
    /// Fills the host box from the stored server name, then starts watching the registry.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
      string channel_host_name = ZooCommon.ZooClientSettings.ZooServerName();

      // With no stored name the host box stays empty and every test button stays disabled.
      if (!string.IsNullOrEmpty(channel_host_name))
      {
        m_channel_host_name = channel_host_name;
        hostStripTextBox.Text = m_channel_host_name;
      }

      // Started only once the form exists, because the change handler shows message boxes owned by
      // this form.
      m_registry_monitor.Start();

      // Called explicitly because TextChanged is not raised when the stored name is empty and the
      // box is never assigned.
      EnableToolStripButtons();
    }

    /// <summary>
    /// KeyPreview is set, so the form sees Escape before the focused control does. Only the
    /// external tools can be cancelled; the port and echo checks never set m_process.
    /// </summary>
    private void MainForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape && m_process != null)
        try
        {
          // Because EnableRaisingEvents is set, killing the process still raises Exited, and
          // OnProcessExited re-enables the controls. Any exception, such as one from a process
          // that has already exited, is swallowed.
          m_process.Kill();
          m_process = null;

          OutputTextBox.Text += "** TEST CANCELLED **" + Environment.NewLine;
          OutputTextBox.SelectionStart = OutputTextBox.Text.Length;
          OutputTextBox.ScrollToCaret();
        }
        catch { }
    }
    
    /// <summary>
    /// A new client size can add or remove the need for scroll bars, so they are recomputed.
    /// </summary>
    private void MainForm_Resize(object sender, EventArgs e)
    {
      OutputTextBox_ScrollBarHandler();
    }

    /// <summary>
    /// On a Windows shutdown the form closes without asking. Otherwise a Cancel answer, or a save
    /// that fails, keeps the form open.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.WindowsShutDown) return;

      if (SaveZooServerNameOnExit() == DialogResult.Cancel)
        e.Cancel = true;
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      m_registry_monitor.Stop();
    }
    #endregion // Form Event Handlers

    #region ZooDiagnostics
    /// <summary>
    /// Writes the upper-case test name as a header. A blank line is added first only when earlier
    /// output exists, and an unknown type prints nothing.
    /// </summary>
    private void PrintTestType(TestType testType)
    {
      string output;

      if (testType == TestType.PingTest)
        output = "PING";
      else if (testType == TestType.NslookupTest)
        output = "NSLOOKUP";
      else if (testType == TestType.TracertTest)
        output = "TRACERT";
      else if (testType == TestType.ZooPortTest)
        output = "ZOOPORT";
      else if (testType == TestType.ZooEchoTest)
        output = "ZOOECHO";
      else
        return;

      if (! string.IsNullOrEmpty(OutputTextBox.Text))
        OutputTextBox.Text += Environment.NewLine;

      OutputTextBox.Text += output + Environment.NewLine;
      OutputTextBox.SelectionStart = OutputTextBox.Text.Length;
      OutputTextBox.ScrollToCaret();
    }

    /// <summary>
    /// Appends one line and moves the caret to the end so the box scrolls to the newest text.
    /// </summary>
    private void PrintOutput(string output)
    {
      OutputTextBox.Text += output + Environment.NewLine;
      OutputTextBox.SelectionStart = OutputTextBox.Text.Length;
      OutputTextBox.ScrollToCaret();
    }

    /// <summary>
    /// Starts ping, nslookup or tracert against the trimmed host name; any other test type, or an
    /// empty name, returns with nothing changed. For example, a host box holding ` my"host ` is
    /// trimmed to `my"host`, loses its quote to give `myhost`, and is passed as the single argument
    /// `"myhost"`.
    /// </summary>
    private void RunExternalProcess(TestType testType)
    {
      string hostname = hostStripTextBox.Text.Trim();

      if (string.IsNullOrEmpty(hostname)) return;

      if (m_process != null) m_process = null;

      string path;

      // The path is built from the system directory, so the tool is taken from there rather than
      // found through PATH.
      if (testType == TestType.PingTest)
        path = Path.Combine(Environment.SystemDirectory, "ping.exe");
      else if (testType == TestType.NslookupTest)
        path = Path.Combine(Environment.SystemDirectory, "nslookup.exe");
      else if (testType == TestType.TracertTest)
        path = Path.Combine(Environment.SystemDirectory, "tracert.exe");

      else return;

      // The controls stay disabled until OnProcessExited runs, or until the failure branch below
      // restores them.
      EnableFormControls(false);

      PrintTestType(testType);

      // A fresh Process is created for each run, and its handlers are attached before Start.
      m_process = new System.Diagnostics.Process();
      m_process.StartInfo.FileName = path;
      m_process.StartInfo.Arguments = "\"" + hostname.Replace("\"", string.Empty) + "\"";
      m_process.StartInfo.CreateNoWindow = true;
      m_process.StartInfo.RedirectStandardError = true;
      m_process.StartInfo.RedirectStandardOutput = true;
      m_process.StartInfo.UseShellExecute = false;
      m_process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
      // Without this flag the Exited event is never raised and the form would stay disabled.
      m_process.EnableRaisingEvents = true;
      m_process.OutputDataReceived += new DataReceivedEventHandler(this.OnOutputDataReceived);
      // Both streams use the same handler, so error lines are mixed with output lines in the order
      // they arrive.
      m_process.ErrorDataReceived += new DataReceivedEventHandler(this.OnOutputDataReceived);
      m_process.Exited += new EventHandler(this.OnProcessExited);

      // The wait cursor is reset in OnProcessExited or in the catch below.
      m_wait_cursor.Wait();
      // BeginOutputReadLine and BeginErrorReadLine must follow Start, and they need the redirects
      // with UseShellExecute off.
      try
      {
        m_process.Start();
      }
      catch (System.ComponentModel.Win32Exception e)
      {
        // The tool could not be started, so no Exited event will restore the controls.
        m_process = null;
        PrintOutput(string.Format("Error: {0}", e.Message));
        m_wait_cursor.Default();
        EnableFormControls(true);
        return;
      }
      m_process.BeginOutputReadLine();
      m_process.BeginErrorReadLine();
    }

    /// <summary>
    /// Output and error lines arrive on worker threads, so they are appended through Invoke. Empty
    /// lines are skipped and each line is trimmed.
    /// </summary>
    private void OnOutputDataReceived(object sender, DataReceivedEventArgs e)
    {
      // Data is null when a stream ends; those events and blank lines add nothing.
      if (!string.IsNullOrEmpty(e.Data))
      {
        string new_line = e.Data.Trim() + Environment.NewLine;

        // The line is built before Invoke so the delegate captures only the string. Invoke blocks
        // the reader thread until the line is appended, which keeps the lines in order.
        OutputTextBox.Invoke(new MethodInvoker(delegate
        {
          OutputTextBox.Text += new_line;
          OutputTextBox.SelectionStart = OutputTextBox.Text.Length;
          OutputTextBox.ScrollToCaret();
        }));
      }
    }

    /// <summary>
    /// Raised on a worker thread once the tool ends or is killed. The UI work is marshalled through
    /// Invoke, and afterwards m_process is cleared so Escape has nothing left to kill.
    /// </summary>
    private void OnProcessExited(object sender, EventArgs e)
    {
      OutputTextBox.Invoke(new MethodInvoker(delegate
      {
        EnableFormControls(true);
        m_wait_cursor.Default();
      }));

      m_process = null;
    }
    #endregion // ZooDiagnostics

    #region OutputTextBox Event Handlers
    /// <summary>
    /// Every append or clear re-evaluates which scroll bars are shown.
    /// </summary>
    private void OutputTextBox_TextChanged(object sender, EventArgs e)
    {
      OutputTextBox_ScrollBarHandler();
    }

    /// <summary>
    /// Shows each scroll bar only when the text overflows the box in that direction.
    /// </summary>
    private void OutputTextBox_ScrollBarHandler()
    {
      if (m_in_scroll_bar_handler) return;

      m_in_scroll_bar_handler = true;

      // MeasureText returns the width of the longest line and the height of all the lines of the
      // text.
      System.Drawing.Size v_size = System.Windows.Forms.TextRenderer.MeasureText(
        OutputTextBox.Text, OutputTextBox.Font);

      // One font size of slack is added to the height. With the 9.75 pt font, Convert.ToInt32
      // rounds to 10, so text measuring 285 px against a 291 px client height gives 291 < 295, and
      // the vertical bar appears.
      bool scroll_v = (OutputTextBox.ClientSize.Height < v_size.Height +
        Convert.ToInt32(OutputTextBox.Font.Size));
      
      bool scroll_h = (OutputTextBox.ClientSize.Width < v_size.Width);

      // The four branches cover every combination of the two flags, so exactly one ScrollBars
      // value is set.
      if (scroll_v && scroll_h)
        OutputTextBox.ScrollBars = ScrollBars.Both;

      else if (!scroll_v && !scroll_h)
        OutputTextBox.ScrollBars = ScrollBars.None;

      else if (scroll_v && !scroll_h)
        OutputTextBox.ScrollBars = ScrollBars.Vertical;

      else if (!scroll_v && scroll_h)
        OutputTextBox.ScrollBars = ScrollBars.Horizontal;

      m_in_scroll_bar_handler = false;
    }

    #endregion // OutputTextBox Event Handlers

    #region ToolStrip Event Handlers
    /// <summary>
    /// Disables the whole menu strip and toolbar, including the host box, so neither the name nor a
    /// second test can start while one runs. MainMenuStrip is the MenuStrip that
    /// InitializeComponent assigns.
    /// </summary>
    private void EnableFormControls(bool bEnable)
    {
      MainMenuStrip.Enabled = bEnable;
      ToolStrip.Enabled = bEnable;
    }

    /// <summary>
    /// The five test buttons need a non-blank trimmed host name. The save button follows
    /// IsZooServerNameSavable instead.
    /// </summary>
    private void EnableToolStripButtons()
    {
      string hostname = hostStripTextBox.Text.Trim();
      
      // Zoo Server host name is not empty...
      bool bEnable = !string.IsNullOrEmpty(hostname);

      pingStripButton.Enabled = bEnable;
      nslookupStripButton.Enabled = bEnable;
      tracertStripButton.Enabled = bEnable;
      zooportStripButton.Enabled = bEnable;
      zooechoStripButton.Enabled = bEnable;

      savezooStripButton.Enabled = IsZooServerNameSavable();
    }

    /// <summary>
    /// Runs on every keystroke, so button states always match the current text.
    /// </summary>
    private void hostStripTextBox_TextChanged(object sender, EventArgs e)
    {
      EnableToolStripButtons();
    }
    #endregion // ToolStrip Event Handlers

    #region Zoo Server Name Save & Restore
    /// <summary>
    /// The name is not savable when the trimmed text starts with the default server name
    /// (case-sensitive), or when it equals the stored name ignoring case. For example, with "zoo1"
    /// stored, "ZOO1" is not savable and "zoo2" is, unless it begins with the default name. An
    /// empty box can be savable, and saving it removes the name.
    /// </summary>
    private bool IsZooServerNameSavable()
    {
      string hostname = hostStripTextBox.Text.Trim();

      bool bSave = !hostname.StartsWith(ZooCommon.ZooClientSettings.DefaultServerName());

      if (bSave)
        bSave = !hostname.Equals(ZooCommon.ZooClientSettings.ZooServerName(),
          StringComparison.OrdinalIgnoreCase);

      return bSave;
    }

    /// <summary>
    /// Writes the host box to the registry and reports the outcome in a message box. It returns
    /// false both when nothing was savable and when the write failed. The monitor is stopped for
    /// the write and restarted on every path, so the form's own change does not come back as a
    /// reload prompt.
    /// </summary>
    private bool SaveZooServerName()
    {
      bool bSaved = false;

      m_registry_monitor.Stop();

      if (IsZooServerNameSavable())
      {
        string hostname = hostStripTextBox.Text.Trim();
        ZooCommon.ZooClientSettings.SetZooServerName(hostname);
        bSaved = ZooCommon.ZooClientSettings.WriteZooServerKey();

        if (bSaved)
        {
          string message;
          
          // An empty name is saved as a removal, so the message reports removal instead of a name.
          if (string.IsNullOrEmpty(hostname))
            message = string.Format("Zoo server name removed from the Windows Registry.");
          else
            message = string.Format(@"Zoo server name ""{0}"" saved to the Windows Registry.", hostname);

          MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
        else
        {
          string message;

          if (string.IsNullOrEmpty(hostname))
            message = string.Format("Failed to remove the Zoo server name from the Windows Registry.");
          else
            message = string.Format(@"Failed to save the Zoo server name ""{0}"" to the Windows Registry.", hostname);

          MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }

      m_registry_monitor.Start();

      return bSaved;
    }

    /// <summary>
    /// Returns Yes when there is nothing to save, or when the user chose Yes and the save worked.
    /// It returns No when the user declined, and Cancel when the user cancelled or the save failed;
    /// MainForm_FormClosing keeps the form open only on Cancel.
    /// </summary>
    private DialogResult SaveZooServerNameOnExit()
    {
      DialogResult dlgres = DialogResult.Yes;

      if (IsZooServerNameSavable())
      {
        string message = string.Format("Zoo server name has changed.\nDo you want to save?");

        dlgres = MessageBox.Show(this, message, this.Text,
          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        if (dlgres == DialogResult.Cancel) return dlgres;
        if (dlgres == DialogResult.Yes)
          if (!SaveZooServerName()) dlgres = DialogResult.Cancel;
      }

      return dlgres;
   }
    #endregion // Zoo Server Name Save & Restore

    #region File Menu Event Handlers
    /// <summary>
    /// Saves the output as a text file. FileMode.Create overwrites an existing file, and
    /// Encoding.UTF8 writes a byte-order mark first.
    /// </summary>
    private void saveItem_Click(object sender, EventArgs e)
    {
      string output = OutputTextBox.Text;
      if (string.IsNullOrEmpty(output)) return;

      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = "Text Documents (*.txt)|*.txt|All files (*.*)|*.*";
      saveFileDialog.FilterIndex = 1;
      saveFileDialog.RestoreDirectory = true;

      if (saveFileDialog.ShowDialog() == DialogResult.OK)
      {
        using (StreamWriter writer = new StreamWriter(File.Open(
          saveFileDialog.FileName, FileMode.Create), Encoding.UTF8))
        {
          writer.Write(output);
        }
      }
    }

    private void printItem_Click(object sender, EventArgs e)
    {
      // The text is copied into the field first because the PrintPage handler consumes it page by
      // page.
      m_text_to_print = OutputTextBox.Text;

      if (string.IsNullOrEmpty(m_text_to_print)) return;

      PrintDialog printDialog = new PrintDialog();

      PrintDocument doc = new PrintDocument();
      printDialog.Document = doc;
      if (printDialog.ShowDialog() != DialogResult.OK) return;

      // Print raises PrintPage again for each page while HasMorePages is true.
      doc.PrintPage += new PrintPageEventHandler(printItem_PrintPage);
      doc.Print();
    }

    /// <summary>
    /// Draws as much of the remaining text as fits inside the margins, then drops that part. For
    /// example, 5000 characters with 3200 fitting leaves 1800 for the next page, and the page after
    /// that ends the job.
    /// </summary>
    private void printItem_PrintPage(object sender, PrintPageEventArgs e)
    {
      int characters_printed = 0;
      int line_height = 0;
      e.Graphics.MeasureString(m_text_to_print, OutputTextBox.Font,
        e.MarginBounds.Size, StringFormat.GenericTypographic, 
        out characters_printed, out line_height);

      e.Graphics.DrawString(m_text_to_print, OutputTextBox.Font, Brushes.Black,
        e.MarginBounds, StringFormat.GenericTypographic);
      
      m_text_to_print = m_text_to_print.Substring(characters_printed);
      e.HasMorePages = m_text_to_print.Length > 0;
    }

    /// <summary>
    /// A successful save changes what IsZooServerNameSavable reports, so the buttons are refreshed.
    /// </summary>
    private void savezooItem_Click(object sender, EventArgs e)
    {
      SaveZooServerName();
      EnableToolStripButtons();
    }

    /// <summary>
    /// MainForm_FormClosing asks whether to save a changed name, so it is asked only once.
    /// </summary>
    private void exitItem_Click(object sender, EventArgs e)
    {
      Close();
    }
    #endregion // File Menu Event Handlers

    #region Edit Menu Event Handlers
    private void cutItem_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(OutputTextBox.Text))
      {
        // Select(0, TextLength) rather than SelectAll: under Mono SelectAll selects nothing while
        // the caret stands at the end of the text, where every test leaves it.
        // The box is read-only, so the text is copied and then cleared rather than cut.
        OutputTextBox.Select(0, OutputTextBox.TextLength);
        OutputTextBox.Copy();
        OutputTextBox.Clear();
        // Collapses the selection back to the start once the text has been copied or cleared.
        OutputTextBox.Select(0, 0);
      }
    }

    /// <summary>
    /// Puts the whole output on the Clipboard using the same select-all workaround as
    /// cutItem_Click.
    /// </summary>
    private void copyItem_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(OutputTextBox.Text))
      {
        OutputTextBox.Select(0, OutputTextBox.TextLength);
        OutputTextBox.Copy();
        OutputTextBox.Select(0, 0);
      }
    }

    /// <summary>
    /// Clears the output; TextChanged then hides the scroll bars.
    /// </summary>
    private void deleteItem_Click(object sender, EventArgs e)
    {
      OutputTextBox.Clear();
    }
    #endregion // Edit Menu Event Handlers

    #region Test Menu Event Handlers
    private void pingItem_Click(object sender, System.EventArgs e)
    {
      RunExternalProcess(TestType.PingTest);
    }

    private void nslookupItem_Click(object sender, System.EventArgs e)
    {
      RunExternalProcess(TestType.NslookupTest);
    }

    private void tracertItem_Click(object sender, System.EventArgs e)
    {
      RunExternalProcess(TestType.TracertTest);
    }

    /// <summary>
    /// Runs the port check synchronously on the UI thread, so the form does not respond until
    /// Utility.ZooPing returns, and Escape cannot cancel it.
    /// </summary>
    private void zooportItem_Click(object sender, System.EventArgs e)
    {
      string hostname = hostStripTextBox.Text.Trim();

      if (string.IsNullOrEmpty(hostname)) return;

      EnableFormControls(false);

      PrintTestType(TestType.ZooPortTest);
      m_wait_cursor.Wait();
      PrintOutput(Utility.ZooPing(hostname));
      m_wait_cursor.Default();

      EnableFormControls(true);
    }

    /// <summary>
    /// Same flow as the port check, but it prints the result of Utility.ZooEcho.
    /// </summary>
    private void zooechoItem_Click(object sender, System.EventArgs e)
    {
      string hostname = hostStripTextBox.Text.Trim();

      if (string.IsNullOrEmpty(hostname)) return;

      EnableFormControls(false);

      PrintTestType(TestType.ZooEchoTest);
      m_wait_cursor.Wait();
      PrintOutput(Utility.ZooEcho(hostname));
      m_wait_cursor.Default();

      EnableFormControls(true);
    }
    #endregion // Test Menu Event Handlers

    #region Help Menu Event Handlers
    /// <summary>
    /// Process.Start with an address opens it in the shell's default browser.
    /// </summary>
    private void zooDiagnosticsHelpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://wiki.example/zoo/zoo5diagnostics");
    }
    private void zooSupportWikiToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Process.Start("http://wiki.example/zoo/zoo5");
    }
    /// <summary>
    /// Shows the About dialog modally, centred over this form.
    /// </summary>
    private void aboutItem_Click(object sender, EventArgs e)
    {
      AboutForm aboutForm = new AboutForm();
      aboutForm.StartPosition = FormStartPosition.CenterParent;
      aboutForm.ShowDialog(this);
    }
    #endregion // Help Menu Event Handlers

    #region Menu DropDownOpening Event Handlers
    /// <summary>
    /// Menu items are enabled when the drop-down opens instead of being tracked on every change:
    /// Save and Print need output, and the Set item follows IsZooServerNameSavable.
    /// </summary>
    private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      bool bEnable = !string.IsNullOrEmpty(OutputTextBox.Text);

      saveToolStripMenuItem.Enabled = bEnable;
      printToolStripMenuItem.Enabled = bEnable;
      savezooToolStripMenuItem.Enabled = IsZooServerNameSavable();
    }

    private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      bool bEnable = !string.IsNullOrEmpty(OutputTextBox.Text);

      cutToolStripMenuItem.Enabled = bEnable;
      copyToolStripMenuItem.Enabled = bEnable;
      deleteToolStripMenuItem.Enabled = bEnable;
    }

    /// <summary>
    /// The same non-blank host rule that EnableToolStripButtons applies to the toolbar.
    /// </summary>
    private void testToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      bool bEnable = !string.IsNullOrEmpty(hostStripTextBox.Text.Trim());

      pingToolStripMenuItem.Enabled = bEnable;
      nslookupToolStripMenuItem.Enabled = bEnable;
      tracertToolStripMenuItem.Enabled = bEnable;
      zooportToolStripMenuItem.Enabled = bEnable;
      zooechoToolStripMenuItem.Enabled = bEnable;
    }
    #endregion // Menu DropDownOpening Event Handlers

    #region MouseEnter Event Handlers
    /// <summary>
    /// The MouseEnter handlers below put a one-line hint in the status bar; item_MouseLeave clears
    /// it.
    /// </summary>
    private void saveItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Save the output";
    }

    private void printItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Print the output";
    }

    private void savezooToolStripMenuItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Set the Zoo host name in the Windows Registry";
    }

    private void exitItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Close the diagnostics";
    }

    private void cutItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Cut the output and put it on the Clipboard";
    }

    private void copyItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Copy the output and put it on the Clipboard";
    }

    private void deleteItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Delete the output";
    }

    private void pingItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Test IP-level connectivity to Zoo server";
    }

    private void nslookupItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Test DNS host name resolution of Zoo server";
    }

    private void tracertItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Trace network route to Zoo server";
    }

    private void zooportItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Test if TCP port 80 is opened on the Zoo server";
    }

    private void zooechoItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "Test if Zoo server service is running";
    }

    private void aboutItem_MouseEnter(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "About Zoo Diagnostics";
    }

    private void item_MouseLeave(object sender, System.EventArgs e)
    {
      mainStripStatusLabel.Text = "";
    }
    #endregion // MouseEnter Event Handlers
    
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-built layout. It creates the menus, toolbar and status bar, and wires the menu
    /// clicks, the DropDownOpening handlers and the form events. Ctrl+1 to Ctrl+5 run the five
    /// tests, and KeyPreview lets MainForm_KeyDown see Escape.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.OutputTextBox = new System.Windows.Forms.TextBox();
      this.MenuStrip = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.savezooToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.nslookupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tracertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zooportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zooechoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zooDiagnosticsHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zooSupportWikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.StatusStrip = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.mainStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.ToolStrip = new System.Windows.Forms.ToolStrip();
      this.hostStripLabel = new System.Windows.Forms.ToolStripLabel();
      this.hostStripTextBox = new System.Windows.Forms.ToolStripTextBox();
      this.savezooStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.pingStripButton = new System.Windows.Forms.ToolStripButton();
      this.nslookupStripButton = new System.Windows.Forms.ToolStripButton();
      this.tracertStripButton = new System.Windows.Forms.ToolStripButton();
      this.zooportStripButton = new System.Windows.Forms.ToolStripButton();
      this.zooechoStripButton = new System.Windows.Forms.ToolStripButton();
      this.MenuStrip.SuspendLayout();
      this.StatusStrip.SuspendLayout();
      this.ToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // OutputTextBox
      // 
      this.OutputTextBox.AcceptsReturn = true;
      this.OutputTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.OutputTextBox.BackColor = System.Drawing.SystemColors.Window;
      this.OutputTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.OutputTextBox.Location = new System.Drawing.Point(0, 69);
      this.OutputTextBox.Multiline = true;
      this.OutputTextBox.Name = "OutputTextBox";
      this.OutputTextBox.ReadOnly = true;
      this.OutputTextBox.Size = new System.Drawing.Size(625, 291);
      this.OutputTextBox.TabIndex = 1;
      this.OutputTextBox.TextChanged += new System.EventHandler(this.OutputTextBox_TextChanged);
      // 
      // MenuStrip
      // 
      this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.testToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.MenuStrip.Location = new System.Drawing.Point(0, 0);
      this.MenuStrip.Name = "MenuStrip";
      this.MenuStrip.Size = new System.Drawing.Size(625, 24);
      this.MenuStrip.TabIndex = 5;
      this.MenuStrip.Text = "MenuStrip";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripMenuItem1,
            this.savezooToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "File";
      this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
      // 
      // saveToolStripMenuItem
      // 
      this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
      this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
      this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
      this.saveToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
      this.saveToolStripMenuItem.Text = "Save Diagnostics...";
      this.saveToolStripMenuItem.ToolTipText = "Save diagnostics to a text file.";
      this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveItem_Click);
      // 
      // printToolStripMenuItem
      // 
      this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
      this.printToolStripMenuItem.Name = "printToolStripMenuItem";
      this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
      this.printToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
      this.printToolStripMenuItem.Text = "Print Diagnostics...";
      this.printToolStripMenuItem.Click += new System.EventHandler(this.printItem_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(222, 6);
      // 
      // savezooToolStripMenuItem
      // 
      this.savezooToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("savezooToolStripMenuItem.Image")));
      this.savezooToolStripMenuItem.Name = "savezooToolStripMenuItem";
      this.savezooToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
      this.savezooToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
      this.savezooToolStripMenuItem.Text = "Set Zoo Server Name";
      this.savezooToolStripMenuItem.Click += new System.EventHandler(this.savezooItem_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(222, 6);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitItem_Click);
      // 
      // editToolStripMenuItem
      // 
      this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.toolStripMenuItem3,
            this.deleteToolStripMenuItem});
      this.editToolStripMenuItem.Name = "editToolStripMenuItem";
      this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
      this.editToolStripMenuItem.Text = "Edit";
      this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);
      // 
      // cutToolStripMenuItem
      // 
      this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
      this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
      this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
      this.cutToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
      this.cutToolStripMenuItem.Text = "Cut";
      this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutItem_Click);
      // 
      // copyToolStripMenuItem
      // 
      this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
      this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
      this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
      this.copyToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
      this.copyToolStripMenuItem.Text = "Copy";
      this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyItem_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(146, 6);
      // 
      // deleteToolStripMenuItem
      // 
      this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
      this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
      this.deleteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
      this.deleteToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
      this.deleteToolStripMenuItem.Text = "Delete";
      this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteItem_Click);
      // 
      // testToolStripMenuItem
      // 
      this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pingToolStripMenuItem,
            this.nslookupToolStripMenuItem,
            this.tracertToolStripMenuItem,
            this.zooportToolStripMenuItem,
            this.zooechoToolStripMenuItem});
      this.testToolStripMenuItem.Name = "testToolStripMenuItem";
      this.testToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
      this.testToolStripMenuItem.Text = "Diagnostic";
      this.testToolStripMenuItem.DropDownOpening += new System.EventHandler(this.testToolStripMenuItem_DropDownOpening);
      // 
      // pingToolStripMenuItem
      // 
      this.pingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pingToolStripMenuItem.Image")));
      this.pingToolStripMenuItem.Name = "pingToolStripMenuItem";
      this.pingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D1 | System.Windows.Forms.Keys.Control)));
      this.pingToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
      this.pingToolStripMenuItem.Text = "Ping";
      this.pingToolStripMenuItem.Click += new System.EventHandler(this.pingItem_Click);
      // 
      // nslookupToolStripMenuItem
      // 
      this.nslookupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nslookupToolStripMenuItem.Image")));
      this.nslookupToolStripMenuItem.Name = "nslookupToolStripMenuItem";
      this.nslookupToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D2 | System.Windows.Forms.Keys.Control)));
      this.nslookupToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
      this.nslookupToolStripMenuItem.Text = "DNS Lookup";
      this.nslookupToolStripMenuItem.Click += new System.EventHandler(this.nslookupItem_Click);
      // 
      // tracertToolStripMenuItem
      // 
      this.tracertToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tracertToolStripMenuItem.Image")));
      this.tracertToolStripMenuItem.Name = "tracertToolStripMenuItem";
      this.tracertToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D3 | System.Windows.Forms.Keys.Control)));
      this.tracertToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
      this.tracertToolStripMenuItem.Text = "Trace Route";
      this.tracertToolStripMenuItem.Click += new System.EventHandler(this.tracertItem_Click);
      // 
      // zooportToolStripMenuItem
      // 
      this.zooportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zooportToolStripMenuItem.Image")));
      this.zooportToolStripMenuItem.Name = "zooportToolStripMenuItem";
      this.zooportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D4 | System.Windows.Forms.Keys.Control)));
      this.zooportToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
      this.zooportToolStripMenuItem.Text = "Zoo Port Check";
      this.zooportToolStripMenuItem.Click += new System.EventHandler(this.zooportItem_Click);
      // 
      // zooechoToolStripMenuItem
      // 
      this.zooechoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zooechoToolStripMenuItem.Image")));
      this.zooechoToolStripMenuItem.Name = "zooechoToolStripMenuItem";
      this.zooechoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D5 | System.Windows.Forms.Keys.Control)));
      this.zooechoToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
      this.zooechoToolStripMenuItem.Text = "Zoo Connectivity";
      this.zooechoToolStripMenuItem.Click += new System.EventHandler(this.zooechoItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zooDiagnosticsHelpToolStripMenuItem,
            this.zooSupportWikiToolStripMenuItem,
            this.toolStripMenuItem5,
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpToolStripMenuItem.Text = "Help";
      // 
      // zooDiagnosticsHelpToolStripMenuItem
      // 
      this.zooDiagnosticsHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zooDiagnosticsHelpToolStripMenuItem.Image")));
      this.zooDiagnosticsHelpToolStripMenuItem.Name = "zooDiagnosticsHelpToolStripMenuItem";
      this.zooDiagnosticsHelpToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
      this.zooDiagnosticsHelpToolStripMenuItem.Text = "Zoo Diagnostics Help";
      this.zooDiagnosticsHelpToolStripMenuItem.Click += new System.EventHandler(this.zooDiagnosticsHelpToolStripMenuItem_Click);
      // 
      // zooSupportWikiToolStripMenuItem
      // 
      this.zooSupportWikiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zooSupportWikiToolStripMenuItem.Image")));
      this.zooSupportWikiToolStripMenuItem.Name = "zooSupportWikiToolStripMenuItem";
      this.zooSupportWikiToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
      this.zooSupportWikiToolStripMenuItem.Text = "Zoo Support Wiki";
      this.zooSupportWikiToolStripMenuItem.Click += new System.EventHandler(this.zooSupportWikiToolStripMenuItem_Click);
      // 
      // toolStripMenuItem5
      // 
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      this.toolStripMenuItem5.Size = new System.Drawing.Size(201, 6);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
      this.aboutToolStripMenuItem.Text = "About Zoo Diagnostics...";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutItem_Click);
      // 
      // StatusStrip
      // 
      this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.mainStripStatusLabel});
      this.StatusStrip.Location = new System.Drawing.Point(0, 354);
      this.StatusStrip.Name = "StatusStrip";
      this.StatusStrip.Size = new System.Drawing.Size(625, 22);
      this.StatusStrip.TabIndex = 6;
      // 
      // toolStripStatusLabel
      // 
      this.toolStripStatusLabel.Name = "toolStripStatusLabel";
      this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
      // 
      // mainStripStatusLabel
      // 
      this.mainStripStatusLabel.Name = "mainStripStatusLabel";
      this.mainStripStatusLabel.Size = new System.Drawing.Size(0, 17);
      // 
      // ToolStrip
      // 
      this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hostStripLabel,
            this.hostStripTextBox,
            this.savezooStripButton,
            this.toolStripSeparator1,
            this.pingStripButton,
            this.nslookupStripButton,
            this.tracertStripButton,
            this.zooportStripButton,
            this.zooechoStripButton});
      this.ToolStrip.Location = new System.Drawing.Point(0, 24);
      this.ToolStrip.Name = "ToolStrip";
      this.ToolStrip.Size = new System.Drawing.Size(625, 25);
      this.ToolStrip.TabIndex = 8;
      this.ToolStrip.Text = "toolStrip1";
      // 
      // hostStripLabel
      // 
      this.hostStripLabel.Name = "hostStripLabel";
      this.hostStripLabel.Size = new System.Drawing.Size(63, 22);
      this.hostStripLabel.Text = "Zoo Server";
      // 
      // hostStripTextBox
      // 
      this.hostStripTextBox.Name = "hostStripTextBox";
      this.hostStripTextBox.Size = new System.Drawing.Size(201, 25);
      this.hostStripTextBox.ToolTipText = "Zoo server host name or IP address";
      this.hostStripTextBox.TextChanged += new System.EventHandler(this.hostStripTextBox_TextChanged);
      // 
      // savezooStripButton
      // 
      this.savezooStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.savezooStripButton.Image = ((System.Drawing.Image)(resources.GetObject("savezooStripButton.Image")));
      this.savezooStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.savezooStripButton.Name = "savezooStripButton";
      this.savezooStripButton.Size = new System.Drawing.Size(23, 22);
      this.savezooStripButton.ToolTipText = "Set Zoo Server Name";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // pingStripButton
      // 
      this.pingStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.pingStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pingStripButton.Image")));
      this.pingStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.pingStripButton.Name = "pingStripButton";
      this.pingStripButton.Size = new System.Drawing.Size(23, 22);
      this.pingStripButton.ToolTipText = "Ping";
      // 
      // nslookupStripButton
      // 
      this.nslookupStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.nslookupStripButton.Image = ((System.Drawing.Image)(resources.GetObject("nslookupStripButton.Image")));
      this.nslookupStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.nslookupStripButton.Name = "nslookupStripButton";
      this.nslookupStripButton.Size = new System.Drawing.Size(23, 22);
      this.nslookupStripButton.ToolTipText = "DNS Lookup";
      // 
      // tracertStripButton
      // 
      this.tracertStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tracertStripButton.Image = ((System.Drawing.Image)(resources.GetObject("tracertStripButton.Image")));
      this.tracertStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tracertStripButton.Name = "tracertStripButton";
      this.tracertStripButton.Size = new System.Drawing.Size(23, 22);
      this.tracertStripButton.ToolTipText = "Trace Route";
      // 
      // zooportStripButton
      // 
      this.zooportStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zooportStripButton.Image = ((System.Drawing.Image)(resources.GetObject("zooportStripButton.Image")));
      this.zooportStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.zooportStripButton.Name = "zooportStripButton";
      this.zooportStripButton.Size = new System.Drawing.Size(23, 22);
      this.zooportStripButton.ToolTipText = "Zoo Port Check";
      // 
      // zooechoStripButton
      // 
      this.zooechoStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zooechoStripButton.Image = ((System.Drawing.Image)(resources.GetObject("zooechoStripButton.Image")));
      this.zooechoStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.zooechoStripButton.Name = "zooechoStripButton";
      this.zooechoStripButton.Size = new System.Drawing.Size(23, 22);
      this.zooechoStripButton.ToolTipText = "Zoo Connectivity";
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(625, 376);
      this.Controls.Add(this.ToolStrip);
      this.Controls.Add(this.StatusStrip);
      this.Controls.Add(this.MenuStrip);
      this.Controls.Add(this.OutputTextBox);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MainMenuStrip = this.MenuStrip;
      this.Name = "MainForm";
      this.Text = "Zoo Diagnostics";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
      this.Resize += new System.EventHandler(this.MainForm_Resize);
      this.MenuStrip.ResumeLayout(false);
      this.MenuStrip.PerformLayout();
      this.StatusStrip.ResumeLayout(false);
      this.StatusStrip.PerformLayout();
      this.ToolStrip.ResumeLayout(false);
      this.ToolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
