/*
 * Checks that running AppRunner opens one tab per argument, titled with its file name only, and
 * writes the main form's handle into the shared map that a second launch reads.
 */
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenriTec.PDFElement.App;
using ZenriTec.PDFElement.Customizations;

namespace ZenriTec.PDFElement.Tests
{
	/// <summary>
	/// 程序启动器的测试
	/// </summary>
	public class AppRunnerTests
	{
		[Fact]
		public void RunOpensTabsAndPublishesHandle()
		{
			string[] tabs = null;
			long shared = 0, handle = -1;
			// Idle fires once the message loop runs; the handler collects the tabs and the shared
			// handle, then closes the form so Run returns and the asserts execute.
			Application.Idle += (sender, e) =>
			{
				var form = Application.OpenForms[0];
				tabs = ((TabControl)form.Controls[0]).TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
				using (var map = MemoryMappedFile.OpenExisting("System" + BrandInfo.SHARE_MAPPING_NAME))
				using (var view = map.CreateViewAccessor())
				{
					shared = view.ReadInt64(0);
				}
				handle = form.Handle.ToInt64();
				form.Close();
			};
			AppRunner.Instance.Run(new[] { "docs/a.pdf", "b.pdf" });
			Assert.Equal(new[] { "a.pdf", "b.pdf" }, tabs);
			Assert.Equal(handle, shared);
		}
	}
}
