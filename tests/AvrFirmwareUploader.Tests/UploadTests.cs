/*
 * Tests the upload path: Update runs each board's programmer, failures are reported, and a
 * bootloader port that appears later is used. Each test gets a new data folder, a port file at
 * /dev/ttyUSB90 made by App.MakePort, and a 300-byte image file. Dispose deletes all three. Choose
 * selects the port, board and firmware, and each test reads ResultsMemoEdit.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using Xunit;

namespace AvrFirmwareUploader.Tests
{
  public class UploadTests : IDisposable
  {
    private const string Port = "/dev/ttyUSB90";
    private const string BootLoaderPort = "/dev/ttyUSB91";
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own temporary image.
    /// </summary>
    private readonly string image = Path.GetTempFileName();

    public UploadTests()
    {
      App.UseNewDataFolder();
      App.MakePort(Port);
      File.WriteAllBytes(this.image, new byte[300]);
    }

    public void Dispose()
    {
      File.Delete(Port);
      // BootLoaderPort is deleted even in tests that never create it. File.Delete does nothing
      // when the file is missing.
      File.Delete(BootLoaderPort);
      File.Delete(this.image);
    }

    [Theory]
    [InlineData("Arduino Uno", "avrdude: writing flash of atmega328p on /dev/ttyUSB90 at 115200 baud with programmer arduino")]
    [InlineData("NodeMCU (ESP8266)", "esptool: board nodemcu on /dev/ttyUSB90 at 115200 baud")]
    [InlineData("ESP32 Dev Module", "esptool32: chip esp32 on /dev/ttyUSB90 at 921600 baud")]
    public void UpdateRunsTheBoardsProgrammerAndShowsItsOutput(string board, string expected)
    {
      App.Run(form =>
      {
        var update = App.Find<SimpleButton>(form, "UpdateButton");
        // With an empty firmware path Update stays disabled. Setting the path is what enables it.
        Choose(form, board, "");
        Assert.False(update.Enabled);
        App.Find<ButtonEdit>(form, "FirmwareButtonEdit").Text = this.image;
        Assert.True(update.Enabled);

        update.PerformClick();

        string result = App.Find<MemoEdit>(form, "ResultsMemoEdit").Text;
        Assert.Contains(expected, result);
        // 300 is the image size written in the constructor.
        Assert.Contains(this.image + ": 300 bytes written", result);
      });
    }

    [Fact]
    public void FailingOrUnknownProgrammerIsShownAndPortsAreStillWatched()
    {
      App.Run(form =>
      {
        var update = App.Find<SimpleButton>(form, "UpdateButton");
        var results = App.Find<MemoEdit>(form, "ResultsMemoEdit");
        // The ".missing" path is never created, so avrdude cannot open it and exits with code 1.
        Choose(form, "Arduino Uno", this.image + ".missing");

        update.PerformClick();
        Assert.Contains("avrdude: can't open input file " + this.image + ".missing", results.Text);
        Assert.Contains("avrdude.exe returned exit code 1", results.Text);

        // This edits the live configuration, so the next click starts a tool that does not exist.
        // Only the words "file name" in the error are checked.
        Program.ProgramConfiguration.Boards.Single(x => x.Name == "Arduino Uno").Tool = "unknown";
        update.PerformClick();
        Assert.Contains("file name", results.Text);

        App.MakePort(BootLoaderPort);
        // A port created after both failures still ends up selected, which shows the port list is
        // still refreshed.
        Assert.True(App.PumpUntil(() => BootLoaderPort.Equals(App.Find<ComboBoxEdit>(form, "SerialPortComboBox").SelectedItem)));
      });
    }

    [Fact]
    public void Avr109BoardIsUploadedThroughThePortThatAppearsAfterTheTouch()
    {
      App.Run(form =>
      {
        Choose(form, "Arduino Leonardo", this.image);
        // The bootloader port appears one second later on another thread. The output must name
        // /dev/ttyUSB91 at 57600 baud, not the chosen port.
        Task.Delay(1000).ContinueWith(x => App.MakePort(BootLoaderPort));

        App.Find<SimpleButton>(form, "UpdateButton").PerformClick();

        Assert.Contains("atmega32u4 on /dev/ttyUSB91 at 57600 baud with programmer avr109", App.Find<MemoEdit>(form, "ResultsMemoEdit").Text);
      });
    }

    private static void Choose(MainForm form, string board, string image)
    {
      var ports = App.Find<ComboBoxEdit>(form, "SerialPortComboBox");
      // If Port is missing from the list, IndexOf gives -1.
      ports.SelectedIndex = ports.Items.IndexOf(Port);
      // EditValue takes the Board object itself, not its name.
      App.Find<LookUpEdit>(form, "BoardTypeLookUpEdit").EditValue = Program.ProgramConfiguration.Boards.Single(x => x.Name == board);
      App.Find<ButtonEdit>(form, "FirmwareButtonEdit").Text = image;
    }
  }
}
