using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AvrFirmwareUploader.Tests
{
  /// <summary>
  /// Runs the program as a user starts it: Program.Main on an STA thread, with its local data folder
  /// in a temporary folder; the body runs once MainForm is shown, then the form is closed.
  /// </summary>
  internal static class App
  {
    /// <summary>Starts as a new process on a new machine would: no configuration loaded, an empty local data folder.</summary>
    public static void UseNewDataFolder()
    {
      // A fresh folder per call, so no test sees another test's configuration or saved layouts.
      string path = Path.Combine(Path.GetTempPath(), "avrfu-test-" + Guid.NewGuid().ToString("N"));
      // Program's settings are static and outlive a test in this process, so the configuration is
      // reset here as well as the paths.
      Program.ProgramConfiguration = new ProgramConfiguration();
      Program.LocalAppDataPath = path;
      Program.ProgramConfigurationFile = Path.Combine(path, "Program.config");
      Program.PersistenceDirectoryPath = Path.Combine(path, "Persistence");
    }

    public static void Run(Action<MainForm> body)
    {
      Exception error = null;
      bool shown = false;
      OnUiThread(() =>
      {
        EventHandler idle = null;
        // Idle fires again and again, including after the body; the shown flag makes the body run
        // only once, on the first MainForm.
        idle = (sender, e) =>
        {
          var form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
          if (form == null || shown)
          {
            return;
          }
          shown = true;
          try
          {
            body(form);
          }
          catch (Exception ex)
          {
            error = ex;
          }
          // Closing MainForm ends the message loop in Main, which lets Run return.
          form.Close();
        };
        Application.Idle += idle;
        Main();
        Application.Idle -= idle;
        // The mutex was taken in Main, and a mutex can only be released by the thread that owns
        // it, so it is released here on the UI thread.
        if (shown)
        {
          ((Mutex)typeof(Program).GetField("mutex", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).ReleaseMutex();
        }
      });
      Assert.True(shown, "MainForm was not shown");
      if (error != null)
      {
        // Wrapping keeps the original exception as the inner one when it is rethrown on the test
        // thread.
        throw new Exception(error.Message, error);
      }
    }

    /// <summary>Program.Main, which is private.</summary>
    public static void Main()
    {
      // Invoke wraps anything Main throws in a TargetInvocationException.
      typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
    }

    public static void OnUiThread(Action action)
    {
      Exception error = null;
      var thread = new Thread(() =>
      {
        try
        {
          action();
        }
        catch (Exception ex)
        {
          error = ex;
        }
      });
      // WinForms dialogs need a single-threaded apartment.
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      thread.Join();
      if (error != null)
      {
        throw new Exception(error.Message, error);
      }
    }

    /// <summary>Runs the action on the next form other than MainForm that is shown, such as a modal dialog.</summary>
    public static void OnNextDialog(Action<Form> action)
    {
      // A WinForms timer ticks on this thread, so a modal dialog's own message loop still polls
      // for it.
      var timer = new System.Windows.Forms.Timer { Interval = 100 };
      timer.Tick += (sender, e) =>
      {
        var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !(x is MainForm) && x.Visible);
        if (dialog != null)
        {
          // The timer is disposed before the action, so the action runs only once even while the
          // dialog keeps pumping.
          timer.Dispose();
          action(dialog);
        }
      };
      timer.Start();
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
      // Single throws if no control or more than one control has this name.
      return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>Handles the UI thread's events until the condition holds or the time is up.</summary>
    public static bool PumpUntil(Func<bool> condition, int milliseconds = 5000)
    {
      var end = DateTime.Now.AddMilliseconds(milliseconds);
      while (!condition() && DateTime.Now < end)
      {
        Application.DoEvents();
        Thread.Sleep(20);
      }
      // The condition is checked again so that it also counts if it holds just at the deadline.
      return condition();
    }

    /// <summary>Makes a serial port under /dev: a node of the serial driver's first port, which opens here.</summary>
    public static void MakePort(string path)
    {
      // Making a device node needs root; checking the exit code fails the test here rather than
      // later at the port list.
      var mknod = System.Diagnostics.Process.Start("mknod", path + " c 4 64");
      mknod.WaitForExit();
      Assert.Equal(0, mknod.ExitCode);
    }

    public static ProgramConfiguration ReadConfiguration()
    {
      return Program.DeserializeDataFromFile<ProgramConfiguration>(Program.ProgramConfigurationFile, false);
    }
  }
}
