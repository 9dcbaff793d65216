/*
 * Builds a fixed-size About dialog in code: a label with the program name and the version text
 * from Program.ProgramConfiguration, which must be set before construction, and an OK button that
 * Enter also presses through AcceptButton.
 */
namespace AvrFirmwareUploader
{
	using System.Drawing;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;

	public class AboutForm : XtraForm
	{
		public AboutForm()
		{
			var infoLabel = new Label
			{
				Text = "AVR Firmware Uploader\r\n\r\n" + Program.ProgramConfiguration.GetProgramInfoString(),
				Location = new Point(20, 20),
				AutoSize = true,
			};
			var okButton = new SimpleButton
			{
				Text = "OK",
				DialogResult = DialogResult.OK,
				Location = new Point(200, 100),
			};

			this.Text = "About";
			this.ClientSize = new Size(300, 140);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.AcceptButton = okButton;
			this.Controls.Add(infoLabel);
			this.Controls.Add(okButton);
		}
	}
}
