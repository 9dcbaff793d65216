/*
 * Starts the application. It makes sure the local data folder exists and loads the saved
 * configuration, or builds a default one. It clears saved form layouts when Shift is held or when
 * the stored file version differs from the current one. A named mutex lets only one running copy
 * open the main form. Objects are written and read as XML through a matching pair of helpers that
 * can pass the bytes through Crypto.
 */
namespace AvrFirmwareUploader
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.Serialization;

	using Alphaleonis.Win32.Filesystem;

	using DevExpress.LookAndFeel;
	using DevExpress.Skins;
	using DevExpress.UserSkins;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;

	using Directory = Alphaleonis.Win32.Filesystem.Directory;
	using File = Alphaleonis.Win32.Filesystem.File;
	using Path = System.IO.Path;

	internal static class Program
	{
		/// <summary>
		/// Writes the object as UTF-16 XML to FilePath, replacing any existing file. Any exception
		/// is caught and discarded, so a failed write gives the caller no signal.
		/// </summary>
		public static void SerializeDataToFile(object ObjectToSerialize, string FilePath, bool UseEncryption)
		{
			try
			{
				XmlSerializer serializer = new XmlSerializer(ObjectToSerialize.GetType());
				if (UseEncryption)
				{
					// With encryption, the XML is built in memory first so the whole byte array
					// can go through Crypto.Encrypt before anything reaches disk.
					using (MemoryStream encryptedStream = new MemoryStream(100))
					{
						XmlWriter encryptedWriter = new XmlTextWriter(encryptedStream, System.Text.Encoding.Unicode);
						serializer.Serialize(encryptedWriter, ObjectToSerialize);
						// Closing the writer flushes the XML into the memory stream;
						// MemoryStream.ToArray still returns its bytes after the stream is closed.
						encryptedWriter.Close();

						byte[] encrypted = Crypto.Encrypt(encryptedStream.ToArray(), "ENCRYPTION_KEY_PLACEHOLDER");
						using (FileStream outStream = new FileStream(FilePath, FileMode.Create, FileAccess.Write))
						{
							outStream.Write(encrypted, 0, encrypted.Length);
						}
						encryptedStream.Dispose();
					}
				}
				else
				{
					Stream fs = new FileStream(FilePath, FileMode.Create);
					XmlWriter writer = new XmlTextWriter(fs, System.Text.Encoding.Unicode);
					serializer.Serialize(writer, ObjectToSerialize);
					writer.Close();
					fs.Close();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// UseEncryption must match the flag used when the file was written, because an encrypted
		/// file holds Crypto output rather than XML. Unlike the writer, this method lets exceptions
		/// from a missing file or bad content reach the caller.
		/// </summary>
		public static T DeserializeDataFromFile<T>(string FilePath, bool UseEncryption)
		{
			T deserializedData;
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

			if (UseEncryption)
			{
				byte[] Decrypted = Crypto.Decrypt(File.ReadAllBytes(FilePath), "ENCRYPTION_KEY_PLACEHOLDER");

				MemoryStream DecryptedStream = new MemoryStream(Decrypted);
				deserializedData = (T)xmlSerializer.Deserialize(DecryptedStream);
			}
			else
			{
				using (Stream reader = new FileStream(FilePath, FileMode.Open))
				{
					deserializedData = (T)xmlSerializer.Deserialize(reader);
				}
			}
			return deserializedData;
		}

		/// <summary>
		/// Deletes the Persistence folder and everything in it; does nothing when the folder does
		/// not exist.
		/// </summary>
		public static void ResetFormLayouts()
		{
			if (Directory.Exists(PersistenceDirectoryPath))
			{
				Directory.Delete(PersistenceDirectoryPath, true);
			}
		}

		[STAThread]
		private static void Main()
		{
			if (Directory.Exists(LocalAppDataPath) == false)
			{
				Directory.CreateDirectory(LocalAppDataPath);
			}

			if (File.Exists(ProgramConfigurationFile))
			{
				ProgramConfiguration = DeserializeDataFromFile<ProgramConfiguration>(ProgramConfigurationFile, false);
			}
			else
			{
				CreateDefaultProgramConfiguration();
			}

			// Holding only Shift at launch clears the saved form layouts.
			if (Control.ModifierKeys == Keys.Shift)
			{
				ResetFormLayouts();
			}

			// If The Program Configuration Is New Reset Form Layouts
			if (ProgramConfiguration.FileVersion != ProgramConfiguration.GetCurrentFileVersion())
			{
				// Check It Really Exists ? We cant be carefull
				if (Directory.Exists(PersistenceDirectoryPath))
				{
					// Nuke It From Orbit
					ResetFormLayouts();
				}

				// Create New Program Configuration
				CreateDefaultProgramConfiguration();
			}

			// A second copy waits up to five seconds for the mutex, then shows an auto-closing
			// notice instead of the main form.
			if (mutex.WaitOne(TimeSpan.FromSeconds(5), false))
			{
				WindowsFormsSettings.LoadApplicationSettings();
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				// Registers the skins in the EddieGreenWinforms assembly, then sets the default
				// Calibri 11 font and the EddieGreenDark skin before the main form is created.
				Assembly eddieGreenWinFormsAssembly = typeof(EddieGreenWinforms).Assembly;
				SkinManager.Default.RegisterAssembly(eddieGreenWinFormsAssembly);
				AppearanceObject.DefaultFont = new System.Drawing.Font("Calibri", 11f, System.Drawing.FontStyle.Regular);
				SkinManager.EnableFormSkins();

				UserLookAndFeel.Default.SkinName = "EddieGreenDark";
				Application.Run(new MainForm());
			}
			else
			{
				XtraMessageBoxArgs messageBoxArgs = new XtraMessageBoxArgs(null, null, null, null, null, (System.Drawing.Icon)null, 0, DefaultBoolean.Default, default(MessageBeepSound));
				messageBoxArgs.Caption = "Oops...";
				messageBoxArgs.Text = "Only one instance of the application can be run. Switch to the running application.";
				messageBoxArgs.Buttons = new DialogResult[] { DialogResult.OK };
				messageBoxArgs.AutoCloseOptions.Delay = 5000;
				messageBoxArgs.AutoCloseOptions.ShowTimerOnDefaultButton = true;
				XtraMessageBox.Show(messageBoxArgs);
			}
		}

		/// <summary>
		/// Carries ShowHelp and SelectedBoard over from the current configuration, loads the board
		/// list from boards.xml beside the executable, then saves. When that list has any board,
		/// SelectedBoard is replaced with the first board's name, so the carried-over value
		/// survives only an empty list.
		/// </summary>
		private static void CreateDefaultProgramConfiguration()
		{
			ProgramConfiguration newProgramConfiguration = new ProgramConfiguration();

			UpdateConfigurationProperty(ref newProgramConfiguration, "ShowHelp");
			UpdateConfigurationProperty(ref newProgramConfiguration, "SelectedBoard");

			ProgramConfiguration = newProgramConfiguration;

			// boards.xml must have a root element named Boards that holds Board entries.
			XmlSerializer serializer = new XmlSerializer(typeof(List<Board>), new XmlRootAttribute("Boards"));
			using (FileStream fileStream = File.OpenRead(Path.Combine(ApplicationPath, "boards.xml")))
			{
				ProgramConfiguration.Boards = (List<Board>)serializer.Deserialize(fileStream);
			}

			if (ProgramConfiguration.Boards.Count > 0)
			{
				ProgramConfiguration.SelectedBoard = ProgramConfiguration.Boards[0].Name;
			}

			ProgramConfiguration.Save();
		}

		/// <summary>
		/// Copies one property by name from the current static configuration into the new one
		/// through reflection; an unknown name copies nothing.
		/// </summary>
		private static void UpdateConfigurationProperty(ref ProgramConfiguration newProgramConfiguration, string propertyName)
		{
			PropertyInfo typeProperty = ProgramConfiguration.GetType().GetProperties().FirstOrDefault(x => x.Name == propertyName);
			if (typeProperty != null)
			{
				object oldValue = typeProperty.GetValue(ProgramConfiguration);
				typeProperty.SetValue(newProgramConfiguration, oldValue);
			}
		}

		/// <summary>
		/// A system-wide named mutex, created unowned, that serves as the single-instance lock.
		/// </summary>
		private static readonly Mutex mutex = new Mutex(false, "AVR Firmware Uploader");

		public static string ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// Static fields initialize in textual order, so LocalAppDataPath must stay above the paths
		/// built from it.
		/// </summary>
		public static string LocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AVR Firmware Uploader");
		public static ProgramConfiguration ProgramConfiguration = new ProgramConfiguration();
		public static string ProgramConfigurationFile = Path.Combine(LocalAppDataPath, "Program.config");
		public static string PersistenceDirectoryPath = Path.Combine(LocalAppDataPath, "Persistence");
		public static SerialConfiguration SerialConfiguration = new SerialConfiguration();
	}
}
