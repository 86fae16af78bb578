/*
 * Checks the update manifest and the download form. A manifest generated for the running assembly
 * is parsed back for an application ID. The download form must then accept or reject the file
 * named there depending on the MD5 it is given.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Logger.Tests
{
	public class UpdateTests
	{
		// The manifest written for the running program, read back as Updater reads it (its ApplicationID)
		static UpdateXml ReadGenerated(string sAppId = "ZallaNo")
		{
			return UpdateXml.Parse(new Uri(UpdateXml.GenerateXMLVersionFile()), sAppId);
		}
		//---------------------------------------------
		[Fact]
		public void GeneratedManifest_IsReadBackWithItsVersion()
		{
			Version oVersion = typeof(UpdateXml).Assembly.GetName().Version;
			UpdateXml oUpdate = ReadGenerated();
			// The manifest carries the running version, so it is not newer than itself but is
			// newer than 0.9.
			Assert.False(oUpdate.IsNewerThan(oVersion));
			Assert.True(oUpdate.IsNewerThan(new Version(0, 9)));
			// A different application ID yields null.
			Assert.Null(ReadGenerated("Other"));
		}
		//---------------------------------------------
		[Fact]
		public void Download_AcceptsTheFileOnlyWithItsMD5()
		{
			UpdateXml oUpdate = ReadGenerated();
			using (FormUpdateDownload oForm = new FormUpdateDownload(oUpdate.Uri, oUpdate.MD5, null))
			{
				// ShowDialog returns only after the download ends. OK means the hash matched, and
				// the test removes the kept file.
				Assert.Equal(DialogResult.OK, oForm.ShowDialog());
				File.Delete(oForm.TempFilePath);
			}
			// With the hash given here, the form must answer No and leave no file at TempFilePath.
			using (FormUpdateDownload oForm = new FormUpdateDownload(oUpdate.Uri, new string('0', 32), null))
			{
				Assert.Equal(DialogResult.No, oForm.ShowDialog());
				Assert.False(File.Exists(oForm.TempFilePath));
			}
		}
	}
}
