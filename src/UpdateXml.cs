using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml;

namespace Logger
{
	//---------------------------------------------
	// One entry of the update manifest (Updater.UpdateXmlLocation):
	// <updates>
	//   <update appId="...">
	//     <version>1.0.0.1</version>
	//     <url>Logger.exe</url>               absolute, or relative to the manifest
	//     <fileName>Logger.exe</fileName>     name the program is saved under
	//     <md5>...</md5>
	//     <description>...</description>
	//     <launchArgs>...</launchArgs>        optional: arguments for the new program
	//   </update>
	// </updates>
	public class UpdateXml
	{
		// The ApplicationID Updater looks the manifest up with
		const string sUpdaterAppId = "ZallaNo";
		//---------------------------------------------
		public Version Version;
		public Uri Uri;
		public string FileName;
		public string MD5;
		public string Description;
		public string LaunchArgs;
		//---------------------------------------------
		public static bool ExistsOnServer(Uri oLocation)
		{
			try
			{
				WebRequest.Create(oLocation).GetResponse().Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		//---------------------------------------------
		/// <summary>
		/// The entry for sAppId, or null when the manifest cannot be read or has none.
		/// </summary>
		public static UpdateXml Parse(Uri oLocation, string sAppId)
		{
			try
			{
				XmlDocument oDocument = new XmlDocument();
				oDocument.Load(oLocation.AbsoluteUri);
				XmlNode oNode = oDocument.SelectSingleNode("/updates/update[@appId='" + sAppId + "']");
				if (oNode == null)
					return null;
				return new UpdateXml
				{
					Version = Version.Parse(oNode["version"].InnerText),
					Uri = new Uri(oLocation, oNode["url"].InnerText),
					FileName = oNode["fileName"].InnerText,
					MD5 = oNode["md5"].InnerText,
					Description = oNode["description"].InnerText,
					LaunchArgs = oNode["launchArgs"]?.InnerText
				};
			}
			catch (Exception)
			{
				return null;
			}
		}
		//---------------------------------------------
		public bool IsNewerThan(Version oVersion)
		{
			return Version > oVersion;
		}
		//---------------------------------------------
		/// <summary>
		/// Writes project.xml next to the running program, describing it, to be published with it.
		/// Returns the path written.
		/// </summary>
		public static string GenerateXMLVersionFile()
		{
			Assembly oAssembly = Assembly.GetExecutingAssembly();
			string sFileName = Path.GetFileName(oAssembly.Location);
			string sPath = Path.Combine(Path.GetDirectoryName(oAssembly.Location), "project.xml");
			Version oVersion = oAssembly.GetName().Version;
			//
			XmlDocument oDocument = new XmlDocument();
			oDocument.AppendChild(oDocument.CreateXmlDeclaration("1.0", "utf-8", null));
			XmlElement oNode = oDocument.CreateElement("update");
			oNode.SetAttribute("appId", sUpdaterAppId);
			oDocument.AppendChild(oDocument.CreateElement("updates")).AppendChild(oNode);
			foreach (string[] sPair in new[] {
				new[] { "version", oVersion.ToString() },
				new[] { "url", sFileName },
				new[] { "fileName", sFileName },
				new[] { "md5", GetMD5(oAssembly.Location) },
				new[] { "description", "Wersja " + oVersion } })
			{
				oNode.AppendChild(oDocument.CreateElement(sPair[0])).InnerText = sPair[1];
			}
			oDocument.Save(sPath);
			return sPath;
		}
		//---------------------------------------------
		internal static string GetMD5(string sPath)
		{
			using (HashAlgorithm oMD5 = System.Security.Cryptography.MD5.Create())
			using (FileStream oStream = File.OpenRead(sPath))
			{
				return BitConverter.ToString(oMD5.ComputeHash(oStream)).Replace("-", "").ToLowerInvariant();
			}
		}
	}
}
