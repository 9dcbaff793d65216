/*
 * Lets the user pick a serial port, a board and a firmware file, then runs the board's external
 * programmer executable and shows its combined output in the results box. The field portList
 * mirrors SerialPort.GetPortNames(): RefreshPortList marks every known port unavailable, re-marks
 * the ones still reported and flags new ones JustAdded, and UpdatePortComboBox then rebuilds the
 * combo box from it. USB arrival and removal notifications drive that pair and can auto-select a
 * newly appeared port. For "avr109" boards the upload first opens and closes the selected port at
 * 1200 baud, then takes the port that newly appears as the bootloader port.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using LibUsbDotNet.DeviceNotify;
using DevExpress.XtraLayout;
using System.IO;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using LibUsbDotNet;
using System.Diagnostics;
using System.Linq;

namespace AvrFirmwareUploader
{
  public partial class MainForm : XtraForm
  {
    /// <summary>
    /// Created by ConnectToSerialPort, closed in GetBootLoaderPort and disposed when any USB device
    /// is removed.
    /// </summary>
    private SafeSerialPort serialPort;
    /// <summary>
    /// Becomes true only after Open succeeds; while true, a newly arrived port is not
    /// auto-selected.
    /// </summary>
    private bool isConnected;

    /// <summary>
    /// UpdateButton_Click detaches the handler during an upload, so an arrival caused by the
    /// bootloader reset does not clear the JustAdded flag that GetBootLoaderPort reads.
    /// </summary>
    public IDeviceNotifier UsbDeviceNotifier = DeviceNotifier.OpenDeviceNotifier();
    
    /// <summary>
    /// List of the virtual COM ports that exist on the computer
    /// </summary>
    private List<Port> portList = new List<Port>();

    /// <summary>
    /// Name of the chosen port, with "" meaning none; ConnectToSerialPort and non-avr109 uploads
    /// read it.
    /// </summary>
    private string selectedPort = "";

    public MainForm()
    {
      InitializeComponent();

      // The layout file is created empty when missing, so the persistence behaviour always has a
      // file at this path to load from and save to.
      var persistenceFileInfo = new FileInfo(Path.Combine(Program.PersistenceDirectoryPath, "MainForm.xml"));
      Directory.CreateDirectory(persistenceFileInfo.DirectoryName);
      if (!persistenceFileInfo.Exists)
      {
        File.Create(persistenceFileInfo.FullName).Dispose();
      }
      behaviorManager1.Attach<PersistenceBehavior>(this, (behaviour) =>
      {
        behaviour.Properties.Storage = Storage.File;
        behaviour.Properties.Path = persistenceFileInfo.FullName;
        behaviour.Properties.StoreChildLayouts = DefaultBoolean.True;
      });

      // Turn on device Event notification
      UsbDeviceNotifier.OnDeviceNotify += OnDeviceNotifyEvent;

      // portList must be filled before UpdatePortComboBox lists it, and the button state is
      // computed last so it reflects the restored board and port list.
      RefreshPortList();
      SetupBoardTypeLookUpEdit();
      UpdatePortComboBox();
      UpdateConnectionControls();
    }

    private void ProgramInfoHyperlink_Click(object sender, EventArgs e)
    {
      var aboutForm = new AboutForm();
      aboutForm.ShowDialog();
    }

    private void UpdateButton_Click(object sender, EventArgs e)
    {
      ResultsMemoEdit.Text = "";

      if (BoardTypeLookUpEdit.EditValue != null)
      {
        var selectedBoard = (Board)BoardTypeLookUpEdit.EditValue;
        // This local shadows the field; GetBootLoaderPort and ConnectToSerialPort use
        // this.selectedPort instead.
        var selectedPort = SerialPortComboBox.SelectedItem.ToString();

        if (selectedBoard != null && selectedPort != string.Empty)
        {
          UsbDeviceNotifier.OnDeviceNotify -= OnDeviceNotifyEvent;

          // An empty result means the avr109 reset failed or no new port appeared, and then no
          // programmer is run.
          string port = GetBootLoaderPort(selectedBoard);
          if (port != string.Empty)
          {
            if (FirmwareButtonEdit.Text != string.Empty)
            {
              string filePath = GetProgrammerFilePath(selectedBoard);
              string args = GetBoardCommandArguments(selectedBoard, port, FirmwareButtonEdit.Text);
              try
              {
                // ExecCommand throws on a nonzero exit with the collected output in the message,
                // so the catch below still shows the programmer's text plus the exit code.
                ResultsMemoEdit.MaskBox.AppendText(ExecCommand(filePath, args));
              }
              catch (Exception ex)
              {
                ResultsMemoEdit.MaskBox.AppendText(ex.Message);
              }
            }
          }
          UsbDeviceNotifier.OnDeviceNotify += OnDeviceNotifyEvent;
        }
      }
    }

    private void ChipTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateConnectionControls();
    }

    private void BoardTypeLookUpEdit_EditValueChanged(object sender, EventArgs e)
    {
      // The file filter depends on the board's tool, so a board change drops the chosen file,
      // which also disables the Update button.
      FirmwareButtonEdit.Text = "";
      if (!string.IsNullOrEmpty(BoardTypeLookUpEdit.Text))
      {
        // Stored by display name; SetupBoardTypeLookUpEdit restores the selection by matching
        // Board.Name against it.
        Program.ProgramConfiguration.SelectedBoard = BoardTypeLookUpEdit.Text;
        Program.ProgramConfiguration.Save();
      }
    }

    private void FirmwareButtonEdit_EditValueChanged(object sender, EventArgs e)
    {
      UpdateConnectionControls();
    }

    private void SerialPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A cleared selection maps to "", the same value used for no port.
      this.selectedPort = SerialPortComboBox.SelectedItem?.ToString() ?? "";
      UpdateConnectionControls();
    }

    private void FirmwareButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // FirmwareButtonEdit is enabled only while a board is selected, so EditValue is expected to
      // hold a Board here.
      var selectedBoard = (Board)BoardTypeLookUpEdit.EditValue;

      string filter = "|All Files (*.*)|*.*";
      switch (selectedBoard.Tool)
      {
        case "avrdude":
          // Prepending keeps "All Files" as the second choice, for example "avrDude Images
          // (*.hex)|*.hex|All Files (*.*)|*.*".
          filter = "avrDude Images (*.hex)|*.hex" + filter;
          break;
        case "esptool":
        case "esptool32":
          filter = "espTool Image (*.bin)|*.bin" + filter;
          break;
      }

      XtraOpenFileDialog openFileDialog = new XtraOpenFileDialog
      {
        Filter = filter,
        RestoreDirectory = true,
      };
      if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        FirmwareButtonEdit.Text = openFileDialog.FileName;
      }
    }

    private void FormToolTipController_DefaultController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      if (!Program.ProgramConfiguration.ShowHelp)
      {
        // Setting Info to null suppresses every tooltip on the form while help is turned off.
        e.Info = null;
      }
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      ProgramInfoHyperlink.Text = Program.ProgramConfiguration.GetProgramInfoString();
    }

    private void OnDeviceNotifyEvent(object sender, DeviceNotifyEventArgs e)
    {
      if (e.EventType == EventType.DeviceRemoveComplete)
      {
        serialPort?.Dispose();

        RefreshPortList();

        // After the refresh, ports that GetPortNames no longer reports have IsAvailable false.
        var listOfInvalidPorts = portList.Where( x => x.IsAvailable == false).ToList();
        if (listOfInvalidPorts.Where(x => x.Name == this.selectedPort).Count() > 0)
        {
          // When connected the combo is cleared; otherwise it is cleared only if its text matches
          // the first unavailable port.
          if (isConnected)
          {
            isConnected = false;
            SerialPortComboBox.Text = "";
          }
          else if (SerialPortComboBox.Text == listOfInvalidPorts[0].Name)
          {
            SerialPortComboBox.Text = "";
          }

          this.selectedPort = "";
          UpdateConnectionControls();
        }

        // delete the invalid ports and finally update the combobox
        foreach (var port in listOfInvalidPorts)
        {
          // Removal happens after the selection checks above, which need these entries, and before
          // the combo box is rebuilt.
          portList.Remove(port);
        }
        UpdatePortComboBox();
      }

      if (e.EventType == EventType.DeviceArrival)
      {
        // Need to give the OS a chance to load other stuff so we get
        // a valid port enumeration.
        System.Threading.Thread.Sleep(1000);

        // device was inserted
        RefreshPortList();
        UpdatePortComboBox();

        // The first port flagged by the refresh is auto-selected unless connected; clearing its
        // flag keeps it from being treated as new later.
        var justAddedDevice = portList.FirstOrDefault( x => x.JustAdded == true);
        if (justAddedDevice != null)
        {
          if (!isConnected)
          {
            this.SerialPortComboBox.Text = justAddedDevice.Name;
            this.selectedPort = justAddedDevice.Name;
            UpdateConnectionControls();
          }

          justAddedDevice.JustAdded = false;
        }
      }
    }

    /// <summary>
    /// Refreshes the portList containing all of the serial ports that are detected.
    /// </summary>
    private void RefreshPortList()
    {
      //First set all ports to invalid and then find all of the ones that are valid in the below loop
      foreach (var port in portList)
      {
        // Every entry starts unavailable so ports missing from GetPortNames stay marked and can be
        // removed by the caller.
        port.IsAvailable = false;
        port.JustAdded = false;
      }

      // Example: with COM3 known and GetPortNames returning COM3 and COM5, COM3 becomes available
      // again and COM5 is added with JustAdded true.
      foreach (var port in SerialPort.GetPortNames().ToList())
      {
        var currentPort = portList.FirstOrDefault( x => x.Name == port);
        if (currentPort == null)
        {
          // new comm port
          var newPort = new Port(port);
          newPort.JustAdded = true;
          portList.Add(newPort);
        }
        else
        {
          currentPort.IsAvailable = true;
        }
      }
    }

    private void SetupBoardTypeLookUpEdit()
    {
      // The lookup lists boards by Name without a header; if the saved name matches none,
      // EditValue stays null and the firmware field stays disabled.
      BoardTypeLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name"));
      BoardTypeLookUpEdit.Properties.DataSource = Program.ProgramConfiguration.Boards;
      BoardTypeLookUpEdit.Properties.DisplayMember = "Name";
      BoardTypeLookUpEdit.Properties.ShowHeader = false;

      var foundBoard = Program.ProgramConfiguration.Boards.FirstOrDefault(x => x.Name == Program.ProgramConfiguration.SelectedBoard);
      if (foundBoard != null)
      {
        BoardTypeLookUpEdit.EditValue = foundBoard;
      }
    }

    /// <summary>
    /// All executables live in the "programmers" folder under Program.ApplicationPath; an unknown
    /// tool yields null.
    /// </summary>
    private string GetProgrammerFilePath(Board selectedBoard)
    {
      string filePath = null;

      var avrdudePath = Path.Combine(Program.ApplicationPath, "programmers", "avrdude.exe");
      var esptoolPath = Path.Combine(Program.ApplicationPath, "programmers", "esptool.exe");
      var esptool32Path = Path.Combine(Program.ApplicationPath, "programmers", "esptool32.exe");

      switch (selectedBoard.Tool)
      {
        case "avrdude":
          filePath = avrdudePath;
          break;
        case "esptool":
          filePath = esptoolPath;
          break;
        case "esptool32":
          filePath = esptool32Path;
          break;
      }

      return filePath;
    }

    /// <summary>
    /// Example for avrdude with Mcu m32u4, port COM5, baud 57600 and programmer avr109: "-v -p
    /// m32u4 -P COM5 -b 57600 -c avr109 -D -Uflash:w:"file:i"". esptool writes at 0x00000 and
    /// esptool32 at 0x10000; an unknown tool gives "".
    /// </summary>
    private string GetBoardCommandArguments(Board selectedBoard, string port, string fileName)
    {
      string args = "";

      if (selectedBoard != null)
      {
        switch (selectedBoard.Tool)
        {
          case "avrdude":
            args = "-v " + "-p " + selectedBoard.Mcu + " -P " 
              + port + " -b " + selectedBoard.Baudrate + " -c " 
              + selectedBoard.Programmer + " -D " + "-Uflash:w:\"" 
              + fileName + ":i\"";
            break;
          case "esptool":
            args = "-vv " + "-cd " + selectedBoard.Mcu + " -cp \"" 
              + port + "\" -cb " + selectedBoard.Baudrate 
              + " -ca 0x00000" + " -cf \"" + fileName + "\"";
            break;
          case "esptool32":
            args = @"--chip " + selectedBoard.Mcu + @" --port """ 
              + port + @""" --baud " + selectedBoard.Baudrate
              + @"  --before default_reset --after hard_reset write_flash -z --flash_mode dio --flash_freq 80m --flash_size detect "
              + @" 0x10000" + @" """ + fileName + @"""";
            break;
        }
      }

      return args;
    }

    private static string ExecCommand(string filename, string arguments)
    {
      var process = new Process();

      var startInfo = new ProcessStartInfo(filename);
      startInfo.Arguments = arguments;
      startInfo.CreateNoWindow = true;
      startInfo.RedirectStandardOutput = true;
      startInfo.RedirectStandardError = true;
      startInfo.UseShellExecute = false;
      process.StartInfo = startInfo;

      var output = new StringBuilder();
      // Both streams feed one builder in arrival order, so errors appear interleaved with normal
      // output.
      process.OutputDataReceived += (sender, e) => output.AppendLine(e.Data);
      process.ErrorDataReceived += (sender, e) => output.AppendLine(e.Data);

      process.Start();
      process.BeginOutputReadLine();
      process.BeginErrorReadLine();
      // Blocks the caller until the programmer exits; the parameterless overload also waits for
      // the redirected streams to finish.
      process.WaitForExit();

      if (process.ExitCode != 0)
      {
        throw new Exception(output + "Command " + startInfo.FileName + " returned exit code " + process.ExitCode);
      }

      return output.ToString();
    }

    private string GetBootLoaderPort(Board selectedBoard)
    {
      string port = "";

      if (selectedBoard.Programmer == "avr109")
      {
        // The board doesn't automatically go into programing mode if connected so set it to
        // programing mode.
        var baudRate = Program.SerialConfiguration.BaudRate;
        // Opening the port at 1200 baud and closing it switches the board into programming mode;
        // the configured rate is restored afterwards whether or not the open succeeded.
        Program.SerialConfiguration.BaudRate = 1200;
        if (ConnectToSerialPort())
        {
          serialPort.Close();
          this.isConnected = false;
          Console.WriteLine("Disconnected");

          // After a 3000 ms wait the board should have re-enumerated, and the first port flagged
          // JustAdded by the refresh is taken as the bootloader port.
          System.Threading.Thread.Sleep(3000);

          RefreshPortList();
          var newDevice = portList.FirstOrDefault(x => x.JustAdded == true);
          if (newDevice != null)
          {
            port = newDevice.Name;
            newDevice.JustAdded = false;
          }
        }
        Program.SerialConfiguration.BaudRate = baudRate;  
      }
      else
      {
        port = this.selectedPort;
      }

      return port;
    }

    private void UpdatePortComboBox()
    {
      SerialPortComboBox.Properties.Items.Clear();
      // Sorting uses the default string order, so "COM10" lists before "COM3".
      portList = portList.OrderBy(x => x.Name).ToList();
      foreach (var port in portList)
      {
        SerialPortComboBox.Properties.Items.Add(port.Name);
      }
      SerialPortComboBox.Refresh();
    }

    private void UpdateConnectionControls()
    {
      // Upload is allowed only when a port, a board and a firmware file are all chosen.
      if (SerialPortComboBox.SelectedItem == null ||
        BoardTypeLookUpEdit.EditValue == null ||
        FirmwareButtonEdit.Text == string.Empty)
      {
        UpdateButton.Enabled = false;
      }
      else
      {
        UpdateButton.Enabled = true;
      }

      FirmwareButtonEdit.Enabled = (BoardTypeLookUpEdit.EditValue != null);
    }

    private bool ConnectToSerialPort()
    {
      // Reset first so any failure below returns false; on failure the port is disposed and the
      // error goes to the console.
      isConnected = false;
      try
      {
        serialPort = new SafeSerialPort();

        serialPort.PortName = this.selectedPort;
        serialPort.BaudRate = Program.SerialConfiguration.BaudRate;
        serialPort.DataBits = Program.SerialConfiguration.DataBits;
        serialPort.StopBits = Program.SerialConfiguration.StopBitValue;
        serialPort.Parity = Program.SerialConfiguration.ParityValue;
        serialPort.DtrEnable = Program.SerialConfiguration.DtrEnable;
        serialPort.RtsEnable = Program.SerialConfiguration.RtsEnable;

        serialPort.Open();
        isConnected = true;
      }
      catch (Exception ex)
      {
        serialPort?.Dispose();
        // display any errors that happen
        Console.WriteLine("Failed to connect:\r\n"
          + ex.Message + "\r\n\r\n" +
          "Stack Trace:\r\n"
          + ex.StackTrace + "\r\n");
      }
      
      return isConnected;
    }
  }
}
