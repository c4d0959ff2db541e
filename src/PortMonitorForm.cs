/*
 * Scans serial ports on a background worker and lets the user go on only once one of them opens.
 * Showing the form starts the worker, and DoWork tries the port names in order. The first port
 * that opens is kept in protocol and sets PortConnected, which ends the loop. Each try is reported
 * to the UI thread, which moves progressBar and adds the try's text to statusBox. On completion
 * the form enables OK, or it shows an error.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

using BFDX.IO.Ports.Protocol_v1;

public sealed partial class PortMonitorForm
{
    private static void ResetSettings(ref EventRelay settings)
    {
        settings = new EventRelay();
    }

    private void ComUpge(bool message)
    {
        InitializeComponent();
        // This must run after InitializeComponent, which creates statusBox.
        statusBox.Visible = message;
    }

    private void PortMonitorForm_Shown(object sender, EventArgs e)
    {
        backgroundWorker1.RunWorkerAsync();
    }

    /// <summary>
    /// Tries the ports in order until one opens, and reports each try.
    /// </summary>
    private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
        string[] names = SerialPort.GetPortNames();
        for (int i = 0; i < names.Length && !PortConnected && !backgroundWorker1.CancellationPending; i++)
        {
            ProSerialPort port = new ProSerialPort(names[i]);
            try
            {
                port.Open();
                protocol = port;
                PortConnected = true;
            }
            catch (Exception)
            {
                // A port that fails to open is disposed, which frees it before the next name is
                // tried.
                port.Dispose();
            }
            // The progress value is the share of names tried so far: with 4 ports, the second try
            // reports 2 * 100 / 4 = 50.
            backgroundWorker1.ReportProgress((i + 1) * 100 / names.Length,
                new MessageEventArgs(names[i], PortConnected ? NpsMode.Opened : NpsMode.Failed));
        }
    }

    private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        progressBar.Value = e.ProgressPercentage;
        statusBox.AppendText(e.UserState + Environment.NewLine);
    }

    private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        OK.Enabled = PortConnected;
        if (!PortConnected)
        {
            error.Text = "No serial port could be opened.";
        }
    }

    private void OK_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        // This only asks the worker to stop, and the loop checks the request before it tries the
        // next port.
        backgroundWorker1.CancelAsync();
        Close();
    }

    private sealed partial class MessageEventArgs
    {
        private void Initialize(string name, NpsMode m)
        {
            portName = name;
            mode = m;
        }

        public override string ToString()
        {
            return portName + ": " + mode;
        }
    }
}
