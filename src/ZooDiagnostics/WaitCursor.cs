using System.Windows.Forms;

namespace ZooDiagnostics
{
  /// <summary>
  /// Shows the wait cursor from Wait() until Default(). Application.UseWaitCursor keeps it on the
  /// open forms after the click handler has returned, while an external tool still runs.
  /// </summary>
  internal class WaitCursor
  {
    public void Wait()
    {
      Application.UseWaitCursor = true;
      Cursor.Current = Cursors.WaitCursor;
    }

    public void Default()
    {
      Application.UseWaitCursor = false;
      Cursor.Current = Cursors.Default;
    }
  }
}
