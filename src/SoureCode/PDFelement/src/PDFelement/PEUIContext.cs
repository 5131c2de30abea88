/*
 * Builds the main window: a form titled with the version and using the shared app icon, filled by
 * a tab control.
 */
using System.IO;
using System.Windows.Forms;
using ZenriTec.Frameworks.Compacts.Base;
using ZenriTec.PDFElement.Base;

namespace ZenriTec.PDFElement.UI
{
	/// <summary>
	/// pdfelement 的界面上下文
	/// </summary>
	public class PEUIContext : UIContext
	{
		public static UIContext CreateContext(string[] args, string version)
		{
			var tabs = new TabControl { Dock = DockStyle.Fill };
			foreach (var file in args)
			{
				// Only the name is kept, so "docs/a.pdf" gives a tab titled "a.pdf"; the file is
				// not opened.
				tabs.TabPages.Add(Path.GetFileName(file));
			}
			return new PEUIContext { MainForm = new Form { Text = "PDFelement " + version, Icon = AppInstance.AppIcon, Controls = { tabs } } };
		}
	}
}
