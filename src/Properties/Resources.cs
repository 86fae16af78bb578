using System.Drawing;
using System.IO;
using System.Reflection;

namespace Logger.Properties
{
	/// <summary>
	/// The program's resources: the translation table (Lang.xml, embedded) and the toolbar images,
	/// which are blank placeholders.
	/// </summary>
	internal static class Resources
	{
		internal static string Lang
		{
			get
			{
				using (Stream oStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Logger.Lang.xml"))
				using (StreamReader oReader = new StreamReader(oStream))
					return oReader.ReadToEnd();
			}
		}

		internal static Bitmap Line_chart_icon { get { return new Bitmap(16, 16); } }
		internal static Bitmap print_icon { get { return new Bitmap(16, 16); } }
		internal static Bitmap save { get { return new Bitmap(16, 16); } }
	}
}
