/*
 * Tests the main window: remembering the chosen board, the firmware dialog filter, hover help, the
 * about dialog, and saved window bounds. The constructor gives each test instance a new data
 * folder. Tests that call App.Run twice check what the first run saved at close and the second run
 * restored. App.OnNextDialog is registered before the click that opens a modal dialog, so its
 * handler can fill in and close that dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Xunit;

namespace AvrFirmwareUploader.Tests
{
  public class WindowTests
  {
    public WindowTests()
    {
      App.UseNewDataFolder();
    }

    [Fact]
    public void ChosenBoardClearsTheFirmwareAndIsChosenAgainAtTheNextStart()
    {
      App.Run(form =>
      {
        var firmware = App.Find<ButtonEdit>(form, "FirmwareButtonEdit");
        firmware.Text = "firmware.hex";
        // Boards[3] is "ESP32 Dev Module", as the assertion after the run shows.
        App.Find<LookUpEdit>(form, "BoardTypeLookUpEdit").EditValue = Program.ProgramConfiguration.Boards[3];
        // Changing the board clears a firmware path that was already entered.
        Assert.Equal("", firmware.Text);
      });
      Assert.Equal("ESP32 Dev Module", App.ReadConfiguration().SelectedBoard);

      App.Run(form => Assert.Equal("ESP32 Dev Module", App.Find<LookUpEdit>(form, "BoardTypeLookUpEdit").Text));
    }

    [Fact]
    public void FirmwareButtonOpensTheDialogFilteredByTheBoardsTool()
    {
      App.Run(form =>
      {
        // Boards[2] uses the esptool programmer, so the filter offers *.bin images.
        App.Find<LookUpEdit>(form, "BoardTypeLookUpEdit").EditValue = Program.ProgramConfiguration.Boards[2];
        var firmware = App.Find<ButtonEdit>(form, "FirmwareButtonEdit");
        string image = Path.GetTempFileName();
        string[] filters = null;
        App.OnNextDialog(dialog =>
        {
          // The first combo box holds the file type filters and the second holds the file name
          // typed in.
          var combos = dialog.Controls.OfType<ComboBox>().ToList();
          filters = combos[0].Items.Cast<string>().ToArray();
          combos[1].Text = image;
          dialog.Controls.OfType<Button>().Single(x => x.Text == "Open").PerformClick();
        });

        firmware.Controls.OfType<Button>().Single().PerformClick();

        // The temporary file is deleted before the assertions, so a failed assertion does not
        // leave it behind.
        File.Delete(image);
        Assert.Equal(new[] { "espTool Image (*.bin)", "All Files (*.*)" }, filters);
        Assert.Equal(image, firmware.Text);
      });
    }

    [Fact]
    public void HelpTipIsGivenOnHoverOnlyWhileShowHelpIsOn()
    {
      App.Run(form =>
      {
        ToolTipControlInfo info = null;
        ToolTipController.DefaultController.GetActiveObjectInfo += (sender, e) => info = e.Info;
        // OnMouseHover is protected, so it is called through reflection to fake a hover without
        // moving the mouse.
        var hover = typeof(Control).GetMethod("OnMouseHover", BindingFlags.NonPublic | BindingFlags.Instance);
        var update = App.Find<SimpleButton>(form, "UpdateButton");

        hover.Invoke(update, new object[] { EventArgs.Empty });
        // With ShowHelp on by default, hovering shows the button's own SuperTip.
        Assert.Same(update.SuperTip, info.SuperTip);

        Program.ProgramConfiguration.ShowHelp = false;
        hover.Invoke(update, new object[] { EventArgs.Empty });
        // With ShowHelp off, the tooltip info is set back to null.
        Assert.Null(info);
      });
    }

    [Fact]
    public void ProgramInfoLinkOpensTheAboutDialog()
    {
      App.Run(form =>
      {
        var link = App.Find<HyperlinkLabelControl>(form, "ProgramInfoHyperlink");
        Assert.Equal(Program.ProgramConfiguration.GetProgramInfoString(), link.Text);
        string shown = null;
        App.OnNextDialog(dialog =>
        {
          shown = dialog.Controls.OfType<Label>().Single().Text;
          ((Button)dialog.AcceptButton).PerformClick();
        });

        // OnClick is also protected and is called the same way.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { EventArgs.Empty });

        // The about text is the title, a blank line, then the link's program info, with Windows
        // line breaks.
        Assert.Equal("AVR Firmware Uploader\r\n\r\n" + link.Text, shown);
      });
    }

    [Fact]
    public void WindowBoundsAreSavedAtCloseAndRestoredAtTheNextStart()
    {
      var bounds = new Rectangle(50, 60, 700, 520);
      App.Run(form => form.Bounds = bounds);
      // Closing the form writes the layout file, so it is no longer empty.
      Assert.True(new FileInfo(Path.Combine(Program.PersistenceDirectoryPath, "MainForm.xml")).Length > 0);

      App.Run(form => Assert.Equal(bounds, form.Bounds));
    }
  }
}
