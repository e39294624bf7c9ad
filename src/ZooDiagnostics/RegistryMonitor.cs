using System;
using System.Collections;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace ZooDiagnostics
{
  /// <summary>
  /// Raises RegChanged when a value under a registry subkey is changed, added or removed, by any
  /// program. The Windows change notification is not available under Mono, so a worker thread
  /// compares the key's values about once a second. RegChanged is raised on that thread.
  /// </summary>
  public class RegistryMonitor
  {
    #region Attributes
    private const int POLL_INTERVAL = 1000;
    private readonly RegistryHive m_hive;
    private readonly string m_sub_key;
    /// <summary>
    /// Stops the running watch; null while none runs.
    /// </summary>
    private ManualResetEvent m_stop_event;
    #endregion // Attributes

    public event EventHandler RegChanged;

    public RegistryMonitor(RegistryHive hive, string subKey)
    {
      m_hive = hive;
      m_sub_key = subKey;
    }

    /// <summary>
    /// Starts watching; the values as they are now are the baseline.
    /// </summary>
    public void Start()
    {
      Stop();

      ManualResetEvent stop_event = new ManualResetEvent(false);
      string values = ReadValues();
      Thread thread = new Thread(delegate() { Watch(values, stop_event); });
      thread.IsBackground = true;
      m_stop_event = stop_event;
      thread.Start();
    }

    /// <summary>
    /// Ends the watching. It does not wait for the worker, which may be waiting on the UI thread
    /// inside a RegChanged handler.
    /// </summary>
    public void Stop()
    {
      if (m_stop_event != null)
      {
        m_stop_event.Set();
        m_stop_event = null;
      }
    }

    private void Watch(string values, ManualResetEvent stop_event)
    {
      while (!stop_event.WaitOne(POLL_INTERVAL))
      {
        string current = ReadValues();
        if (current == values) continue;
        values = current;

        // A Stop() during the read (the form's own save) raises nothing.
        EventHandler handler = RegChanged;
        if (handler != null && !stop_event.WaitOne(0))
          handler(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// The key's values as text, one "name=value" line each; empty when the key doesn't exist.
    /// The key is opened anew each time, since under Mono a handle kept open does not see the
    /// writes of other programs.
    /// </summary>
    private string ReadValues()
    {
      StringBuilder values = new StringBuilder();

      using (RegistryKey base_key = RegistryKey.OpenBaseKey(m_hive, RegistryView.Default))
      using (RegistryKey key = base_key.OpenSubKey(m_sub_key))
      {
        if (key == null) return string.Empty;

        foreach (string name in key.GetValueNames())
        {
          object value = key.GetValue(name);
          values.Append(name).Append('=');
          if (value is IEnumerable && !(value is string))
            foreach (object item in (IEnumerable)value)
              values.Append(item).Append(',');
          else
            values.Append(value);
          values.Append('\n');
        }
      }

      return values.ToString();
    }
  }
}
