using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZooDiagnostics
{
  /// <summary>
  /// The modal About box: product name, version and copyright, and an OK button that closes it.
  /// </summary>
  public class AboutForm : System.Windows.Forms.Form
  {
    #region Constructor
    public AboutForm()
    {
      AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
        typeof(AboutForm).Assembly, typeof(AssemblyCopyrightAttribute));

      Label label = new Label();
      label.Location = new Point(12, 12);
      // Three text lines in a 60 px box; 12 + 296 + 12 = 320, the client width, so the label keeps
      // 12 px margins on both sides.
      label.Size = new Size(296, 60);
      label.Text = Application.ProductName + Environment.NewLine +
        "Version " + RhinoBuildConstants.VERSION_STRING + Environment.NewLine +
        copyright.Copyright;

      Button okButton = new Button();
      okButton.DialogResult = DialogResult.OK;
      // Right edge 233 + 75 = 308 lines up with the label's; bottom 80 + 23 = 103 leaves 12 px to
      // the 115 px client height.
      okButton.Location = new Point(233, 80);
      okButton.Size = new Size(75, 23);
      okButton.Text = "OK";

      // The same button as accept and cancel lets both Enter and Escape close the dialog.
      this.AcceptButton = okButton;
      this.CancelButton = okButton;
      this.ClientSize = new Size(320, 115);
      this.Controls.Add(label);
      this.Controls.Add(okButton);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.ShowInTaskbar = false;
      this.Text = "About Zoo Diagnostics";
    }
    #endregion // Constructor
  }
}
