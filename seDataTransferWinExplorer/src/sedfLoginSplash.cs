/*
 * Shows a white, centred dialog with no control box or taskbar entry, holding the add-in's
 * Description and Version on two lines. It closes on a click on the text or 1.5 seconds after it
 * appears. The form and timer are disposed once ShowDialog returns.
 */
using System.Drawing;
using System.Windows.Forms;
using Poseidon.Libs.Base.Schema;
using seDataTransfer.Obj.Framework.Miscellaneous;

namespace seDataTransfer.Win.Explorer
{
  /// <summary>
  /// The splash that sedfSchemaAddIn.Login invokes at login: the add-in's Description and Version,
  /// until a click or for a moment.
  /// </summary>
  [poSchemaAction("Hercules", "sedfLoginSplash")]
  public class sedfLoginSplash : poAction
  {
    public override void Execute()
    {
      var addIn = new sedfSchemaAddIn();
      using (var splash = new Form { FormBorderStyle = FormBorderStyle.FixedSingle, ControlBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(420, 120), BackColor = Color.White })
      using (var timer = new Timer { Interval = 1500 })
      {
        var text = new Label { Name = "lblText", Text = addIn.Description + "\n" + addIn.Version, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        splash.Controls.Add(text);
        text.Click += (sender, e) => splash.Close();
        timer.Tick += (sender, e) => splash.Close();
        // The timer starts on Shown, so the 1500 ms count begins only once the splash is visible.
        splash.Shown += (sender, e) => timer.Start();
        splash.ShowDialog();
      }
    }
  }
}
