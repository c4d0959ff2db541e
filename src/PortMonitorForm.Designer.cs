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

    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.statusBox = new TextBox();
        this.progressBar = new ProgressBar();
        this.error = new Label();
        this.OK = new Button();
        this.Cancel = new Button();
        this.backgroundWorker1 = new BackgroundWorker();

        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.statusBox, 0, 0);
        this.tableLayoutPanel1.SetColumnSpan(this.statusBox, 2);
        this.tableLayoutPanel1.Controls.Add(this.progressBar, 0, 1);
        this.tableLayoutPanel1.SetColumnSpan(this.progressBar, 2);
        this.tableLayoutPanel1.Controls.Add(this.error, 0, 2);
        this.tableLayoutPanel1.SetColumnSpan(this.error, 2);
        this.tableLayoutPanel1.Controls.Add(this.OK, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.Cancel, 1, 3);

        this.statusBox.Dock = DockStyle.Fill;
        this.statusBox.Multiline = true;
        this.statusBox.ReadOnly = true;
        this.statusBox.ScrollBars = ScrollBars.Vertical;
        this.progressBar.Dock = DockStyle.Fill;
        this.error.AutoSize = true;
        this.error.ForeColor = System.Drawing.Color.Red;

        this.OK.Text = "OK";
        this.OK.Enabled = false;
        this.OK.Click += new EventHandler(this.OK_Click);
        this.Cancel.Text = "Cancel";
        this.Cancel.Click += new EventHandler(this.Cancel_Click);

        this.backgroundWorker1.WorkerReportsProgress = true;
        this.backgroundWorker1.WorkerSupportsCancellation = true;
        this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
        this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
        this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);

        this.ClientSize = new System.Drawing.Size(320, 240);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Text = "Port monitor";
        this.Shown += new EventHandler(this.PortMonitorForm_Shown);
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
