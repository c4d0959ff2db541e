using System;
using System.ComponentModel;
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
