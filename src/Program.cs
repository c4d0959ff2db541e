using System;
using System.Windows.Forms;

/// <summary>
/// The start: the settings dialog, then, once it is confirmed with OK, the port monitor.
/// </summary>
static class Program
{
  [STAThread]
  static void Main()
  {
    Application.EnableVisualStyles();
    if (new SettingsForm().ShowDialog() == DialogResult.OK)
    {
      Application.Run(new PortMonitorForm(true));
    }
  }
}
