/*
 * Tests Program's startup and configuration file handling: the first start, an upgrade from an old
 * file version, a plain or encrypted round trip through the configuration file, and refusal of a
 * second instance. The startup tests call App.UseNewDataFolder before anything else, so they read
 * and write configuration and layout files set up only by the test itself. App.Run takes a
 * callback that checks the open MainForm, and App.ReadConfiguration checks what the run left
 * behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace AvrFirmwareUploader.Tests
{
  public class ProgramTests
  {
    [Fact]
    public void FirstStartCreatesConfigurationFromBoardsXmlAndOpensMainForm()
    {
      App.UseNewDataFolder();

      // A fresh start selects the first board, "Arduino Uno".
      App.Run(form => Assert.Equal("Arduino Uno", App.Find<LookUpEdit>(form, "BoardTypeLookUpEdit").Text));

      ProgramConfiguration configuration = App.ReadConfiguration();
      // The four boards come from the built-in list, and the first one becomes SelectedBoard.
      Assert.Equal(4, configuration.Boards.Count);
      Assert.Equal(configuration.Boards[0].Name, configuration.SelectedBoard);
      Assert.Equal(ProgramConfiguration.GetCurrentFileVersion(), configuration.FileVersion);
    }

    [Fact]
    public void OldFileVersionResetsLayoutsAndRebuildsConfigurationKeepingShowHelp()
    {
      App.UseNewDataFolder();
      Directory.CreateDirectory(Program.PersistenceDirectoryPath);
      File.WriteAllText(Path.Combine(Program.PersistenceDirectoryPath, "MainForm.xml"), "<MainForm />");
      // The seeded configuration has version "0.1" and ShowHelp off, and is written unencrypted
      // (false).
      Program.SerializeDataToFile(new ProgramConfiguration { FileVersion = "0.1", ShowHelp = false }, Program.ProgramConfigurationFile, false);

      // While the form is open, the old layout file has been emptied to zero bytes.
      App.Run(form => Assert.Equal(0, new FileInfo(Path.Combine(Program.PersistenceDirectoryPath, "MainForm.xml")).Length));

      ProgramConfiguration configuration = App.ReadConfiguration();
      Assert.Equal(ProgramConfiguration.GetCurrentFileVersion(), configuration.FileVersion);
      // ShowHelp keeps the seeded false after the rebuild, while FileVersion and Boards are new.
      Assert.False(configuration.ShowHelp);
      Assert.Equal(4, configuration.Boards.Count);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ConfigurationWithBoardsRoundTripsThroughItsFilePlainOrEncrypted(bool useEncryption)
    {
      string path = Path.GetTempFileName();
      var board = new Board { Name = "ESP32", Tool = "esptool32", Mcu = "esp32", Baudrate = 921600 };
      var configuration = new ProgramConfiguration { ShowHelp = false, SelectedBoard = "ESP32", Boards = { board } };

      Program.SerializeDataToFile(configuration, path, useEncryption);
      ProgramConfiguration read = Program.DeserializeDataFromFile<ProgramConfiguration>(path, useEncryption);
      // The file is read as UTF-16 so that plain XML can be searched as text.
      string text = Encoding.Unicode.GetString(File.ReadAllBytes(path));
      File.Delete(path);

      // The element appears in the file only when encryption is off.
      Assert.Equal(!useEncryption, text.Contains("<SelectedBoard>ESP32</SelectedBoard>"));
      Assert.False(read.ShowHelp);
      Assert.Equal("ESP32", read.SelectedBoard);
      Assert.Equal(new[] { "ESP32 esptool32 esp32 921600" }, read.Boards.Select(x => $"{x.Name} {x.Tool} {x.Mcu} {x.Baudrate}"));
    }

    [Fact]
    public void SecondInstanceGetsOnlyOneInstanceMessageThatClosesItself()
    {
      App.UseNewDataFolder();
      // This named mutex is taken on the test thread, so App.Main finds it already held. It is
      // released on the same thread after App.Main returns, because a Mutex must be released by
      // the thread that owns it.
      var heldElsewhere = new Mutex(false, "AVR Firmware Uploader");
      heldElsewhere.WaitOne();
      string seen = null;
      var clock = Stopwatch.StartNew();

      App.OnUiThread(() =>
      {
        // Records the title and inner label text of the first open form. The ?? keeps the first
        // value seen on later idle events.
        Application.Idle += (sender, e) => seen = seen ?? Application.OpenForms.Cast<Form>().Select(x => x.Text + ": " + x.Controls[0].Controls[0].Text).FirstOrDefault();
        App.Main();
      });
      heldElsewhere.ReleaseMutex();

      Assert.StartsWith("Oops...: Only one instance of the application can be run.", seen);
      // The message box must close itself after about 10 seconds, which is between 9.5 and 20.
      Assert.InRange(clock.Elapsed.TotalSeconds, 9.5, 20);
    }
  }
}
