using System.Windows.Forms;

namespace ZooDiagnostics
{
  /// <summary>
  /// Shows the wait cursor from Wait() until Default(), also after the click handler has returned
  /// while an external tool still runs.
  /// </summary>
  internal class WaitCursor
  {
    private bool m_waiting = false;

    public void Wait()
    {
      m_waiting = true;
      SetUseWaitCursor(true);
      Cursor.Current = Cursors.WaitCursor;

      // Under Mono a cursor set while the clicked menu item or button still holds the mouse is
      // dropped with that hold, so it is set again once the click has been handled.
      if (Application.OpenForms.Count > 0)
        Application.OpenForms[0].BeginInvoke(new MethodInvoker(delegate
        {
          if (!m_waiting) return;
          Cursor.Current = Cursors.Default;
          Cursor.Current = Cursors.WaitCursor;
        }));
    }

    public void Default()
    {
      m_waiting = false;
      SetUseWaitCursor(false);
      Cursor.Current = Cursors.Default;
    }

    private static void SetUseWaitCursor(bool wait)
    {
      foreach (Form form in Application.OpenForms)
        form.UseWaitCursor = wait;
    }
  }
}
