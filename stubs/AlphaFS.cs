// Stand-in for AlphaFS, which is served but Win32-only (under Mono it fails): the members that
// Program calls, handing on to System.IO.
namespace Alphaleonis.Win32.Filesystem
{
	using System.IO;

	public static class Directory
	{
		public static bool Exists(string path) => System.IO.Directory.Exists(path);

		public static DirectoryInfo CreateDirectory(string path) => System.IO.Directory.CreateDirectory(path);

		public static void Delete(string path, bool recursive) => System.IO.Directory.Delete(path, recursive);
	}

	public static class File
	{
		public static bool Exists(string path) => System.IO.File.Exists(path);

		public static FileStream OpenRead(string path) => System.IO.File.OpenRead(path);

		public static byte[] ReadAllBytes(string path) => System.IO.File.ReadAllBytes(path);
	}
}
