using System;
using System.ComponentModel;
using System.Windows.Forms;

using BFDX.IO.Ports;

public sealed partial class PortMonitorForm : Form
{
    private IContainer components = null;
    private ProgressBar progressBar;
    private Button OK;
    private Button Cancel;
    private BackgroundWorker backgroundWorker1;
    private TableLayoutPanel tableLayoutPanel1;
    private TextBox statusBox;
    private Label error;
    private BFDX.IO.Ports.Protocol_v1.ProSerialPort protocol;
    private int mem_save_end;
    private int m_id;
    private EventRelay settings;
    private bool PortConnected;
    private bool firmware_ok;

    public PortMonitorForm(bool message)
    {
        ResetSettings(ref settings);

        ComUpge(message);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private int GetId()
    {
        return m_id;
    }

    private delegate bool MessageFilter(object isPortConnected, MessageEventArgs args);


    private sealed partial class MessageEventArgs : System.EventArgs
    {
        private string portName;
        private NpsMode mode;
        public MessageEventArgs(string name, NpsMode m)
        {
            Initialize(name, m);
        }
    }
}
