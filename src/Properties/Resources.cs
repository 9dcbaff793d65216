namespace AvrFirmwareUploader.Properties
{
	using System.Drawing;

	using DevExpress.Utils.Svg;

	/// <summary>
	/// Blank placeholder art: the original images are not part of this repository.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Each access builds a new, blank instance, so callers get their own copy.
		/// </summary>
		internal static SvgImage file_upload_solid => new SvgImage();

		internal static SvgImage file_code_solid => new SvgImage();

		internal static SvgImage network_wired_solid => new SvgImage();

		internal static SvgImage microchip_solid => new SvgImage();

		internal static Image Help => new Bitmap(16, 16);
	}
}
