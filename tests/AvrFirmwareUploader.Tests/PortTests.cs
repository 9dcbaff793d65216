/*
 * Checks, through the running MainForm, how the serial port list follows port nodes appearing and
 * vanishing under /dev. Each test gets a new data folder and a port node made before Program.Main
 * starts, so that port is listed from the start. The test plugs a second port and expects it
 * selected, the list sorted and Update enabled once a firmware path is typed. After the port is
 * removed it expects the choice cleared and Update disabled.
 */
using System;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using Xunit;

namespace AvrFirmwareUploader.Tests
{
  public class PortTests : IDisposable
  {
    private const string ListedAtStart = "/dev/ttyUSB93";
    private const string Plugged = "/dev/ttyUSB92";

    public PortTests()
    {
      App.UseNewDataFolder();
      App.MakePort(ListedAtStart);
    }

    public void Dispose()
    {
      File.Delete(ListedAtStart);
      File.Delete(Plugged);
    }

    [Fact]
    public void PluggedPortIsListedSortedAndSelectedAndDroppedWhenItGoes()
    {
      App.Run(form =>
      {
        var ports = App.Find<ComboBoxEdit>(form, "SerialPortComboBox");
        Assert.Contains(ListedAtStart, ports.Properties.Items.Cast<string>());

        App.MakePort(Plugged);
        // PumpUntil lets the notifier's timer poll. ttyUSB92 sorts ahead of ttyUSB93, so simply
        // appending it would fail the order check below.
        Assert.True(App.PumpUntil(() => Plugged.Equals(ports.SelectedItem)));
        var names = ports.Properties.Items.Cast<string>().ToList();
        Assert.Equal(names.OrderBy(x => x), names);
        App.Find<ButtonEdit>(form, "FirmwareButtonEdit").Text = "firmware.hex";
        Assert.True(App.Find<SimpleButton>(form, "UpdateButton").Enabled);

        File.Delete(Plugged);
        Assert.True(App.PumpUntil(() => !ports.Properties.Items.Contains(Plugged)));
        Assert.Null(ports.SelectedItem);
        Assert.False(App.Find<SimpleButton>(form, "UpdateButton").Enabled);
        Assert.Contains(ListedAtStart, ports.Properties.Items.Cast<string>());
      });
    }
  }
}
