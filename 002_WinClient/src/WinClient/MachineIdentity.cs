using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WinClient
{
	/// <summary>
	/// Identity of this machine, derived from the drive the program runs from.
	/// </summary>
	public static class MachineIdentity
	{
		/// <summary>
		/// Hashes the drive's label, format and size with the machine name into 16 hex digits.
		/// The same drive on the same machine always gives the same text.
		/// </summary>
		/// <param name="drive">Drive letter (or "/" for the root file system).</param>
		/// <param name="grouped">True gives the digits in dash-separated groups of four for
		/// display; false gives them bare, as sent to the server.</param>
		public static string FromDrive(string drive, bool grouped)
		{
			DriveInfo info = new DriveInfo(drive);
			string source = info.VolumeLabel + "|" + info.DriveFormat + "|" + info.TotalSize + "|" + Environment.MachineName;
			byte[] hash;
			using (SHA1 sha = SHA1.Create())
			{
				hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
			}
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < 8; i++)
			{
				if (grouped && i > 0 && i % 2 == 0)
				{
					text.Append('-');
				}
				text.Append(hash[i].ToString("X2"));
			}
			return text.ToString();
		}
	}
}
