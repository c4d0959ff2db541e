/*
 * Drives the real forms through the UI message loop to check three areas: the startup flow, the
 * settings dialog and the port monitor. Test parallelization is turned off for the assembly, so
 * these tests never open forms or serial ports at the same time. The helper Field reads private
 * controls through reflection.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    private static T Field<T>(object form, string name)
    {
        // If no non-public instance field has that name, GetField returns null and this line
        // throws NullReferenceException.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void StartOpensThePortMonitorOnceSettingsAreConfirmed()
    {
        bool monitorShown = false;
        int ticks = 0;
        using (Timer timer = new Timer { Interval = 100 })
        {
            // The timer fires inside Main's message loop. It confirms each SettingsForm that is on
            // top, records whether a PortMonitorForm appears, and closes any other form.
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
                // ticks only rises when a SettingsForm is on top, so once the count reaches 50
                // that dialog is closed instead of confirmed.
                if (form is SettingsForm && ++ticks < 50)
                {
                    form.AcceptButton.PerformClick();
                }
                else if (form != null)
                {
                    monitorShown |= form is PortMonitorForm;
                    form.Close();
                }
            };
            timer.Start();
            // Main is static and not public, so reflection invokes it.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
        Assert.True(monitorShown);
    }

    [Fact]
    public void SettingsOkHandsOnTheChosenCulture()
    {
        using (SettingsForm form = new SettingsForm())
        {
            form.Show();
            Field<ComboBox>(form, "commLangCBox").SelectedIndex = 1;
            Field<Button>(form, "OK").PerformClick();
            Assert.Equal("zh-CN", Resources2.GetCulture().Name);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }

    [Fact]
    public void SettingsCancelClosesTheDialog()
    {
        SettingsForm form = new SettingsForm();
        form.Show();
        Field<Button>(form, "Cancel").PerformClick();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void MonitorReportsEachPortTriedAndOffersOkOnlyWhenOneOpened()
    {
        using (PortMonitorForm form = new PortMonitorForm(true))
        {
            Button ok = Field<Button>(form, "OK");
            Label error = Field<Label>(form, "error");
            form.Show();
            // Pumps messages so the worker's progress and completion events can run, until OK is
            // enabled, an error is shown, or 30 seconds pass.
            for (DateTime end = DateTime.Now.AddSeconds(30); !ok.Enabled && error.Text == "" && DateTime.Now < end;)
            {
                Application.DoEvents();
            }

            TextBox statusBox = Field<TextBox>(form, "statusBox");
            string[] lines = statusBox.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            bool opened = ok.Enabled;
            // If a port opened, only the tries up to that port were logged; otherwise every port
            // was tried and logged.
            int tried = opened ? lines.Length : SerialPort.GetPortNames().Length;
            Assert.True(statusBox.Visible);
            // The expected lines follow GetPortNames order, and only the last one is marked Opened
            // when a port opened, for example "COM1: Failed" then "COM3: Opened".
            Assert.Equal(SerialPort.GetPortNames().Take(tried).Select((port, i) => port + (opened && i == tried - 1 ? ": Opened" : ": Failed")), lines);
            Assert.Equal(opened, Field<SerialPort>(form, "protocol")?.IsOpen == true);
            Assert.Equal(opened, error.Text == "");
            // Closes the opened port so that later tests can open it again.
            Field<SerialPort>(form, "protocol")?.Close();
        }
    }

    [Fact]
    public void MonitorHidesTheStatusBoxWithoutMessages()
    {
        using (PortMonitorForm form = new PortMonitorForm(false))
        {
            form.Show();
            // With false, only the status box is hidden while the progress bar stays visible.
            Assert.False(Field<TextBox>(form, "statusBox").Visible);
            Assert.True(Field<ProgressBar>(form, "progressBar").Visible);
        }
    }
}
