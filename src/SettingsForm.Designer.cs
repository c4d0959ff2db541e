using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

public sealed partial class SettingsForm : Form
{
    private string is_using_autoUpdate;
    private string unknown_option;
    
    private IContainer components = null;
    
    private Panel ctrlPanel;
    private Button OK;
    private Button Cancel;
    private TableLayoutPanel tableLayoutPanel1;
    private Label lang_label;
    private Label welcome;

    private ComboBox commLangCBox;
    private ComboBox upgradeModeCBox;
    
    public SettingsForm()
    {
        InitializeComponent();
    }
    
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.welcome = new Label();
        this.lang_label = new Label();
        this.commLangCBox = new ComboBox();
        this.upgradeModeCBox = new ComboBox();
        this.ctrlPanel = new Panel();
        this.OK = new Button();
        this.Cancel = new Button();

        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.Controls.Add(this.welcome, 0, 0);
        this.tableLayoutPanel1.SetColumnSpan(this.welcome, 2);
        this.tableLayoutPanel1.Controls.Add(this.lang_label, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.commLangCBox, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.upgradeModeCBox, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.ctrlPanel, 1, 3);

        this.welcome.AutoSize = true;
        this.welcome.Text = "Welcome! Choose your settings.";
        this.lang_label.AutoSize = true;
        this.lang_label.Text = "Language";

        this.commLangCBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.commLangCBox.DisplayMember = "NativeName";
        this.commLangCBox.Items.AddRange(new object[] { new CultureInfo("en"), new CultureInfo("zh-CN") });
        this.commLangCBox.SelectedIndex = 0;

        this.upgradeModeCBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.upgradeModeCBox.Items.AddRange(new object[] { "Automatic", "Manual" });
        this.upgradeModeCBox.SelectedIndex = 0;

        this.ctrlPanel.Size = new System.Drawing.Size(170, 30);
        this.ctrlPanel.Controls.Add(this.OK);
        this.ctrlPanel.Controls.Add(this.Cancel);

        this.OK.Text = "OK";
        this.OK.DialogResult = DialogResult.OK;
        this.OK.Click += new EventHandler(this.OK_Click);

        this.Cancel.Text = "Cancel";
        this.Cancel.Left = 85;
        this.Cancel.Click += new EventHandler(this.Cancel_Click);

        this.AcceptButton = this.OK;
        this.ClientSize = new System.Drawing.Size(300, 120);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Text = "Settings";
    }

    private void OK_Click(object sender, EventArgs e)
    {
        Resources2.SetCulture((CultureInfo)commLangCBox.SelectedItem);
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        Close();
    }
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    
}
