/*
 * Keeps a single editor window: the first launch creates a named mutex, builds the UI context and
 * stores its main form handle in an 8-byte shared map. Later launches bring that window forward
 * and exit.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ZenriTec.Frameworks.Compacts.Base;

namespace ZenriTec.Frameworks.Compacts.Base
{
	/// <summary>
	/// 创建对象的委托
	/// </summary>
	public delegate T Create<T, P>(P param);

	/// <summary>
	/// 界面的上下文
	/// </summary>
	public class UIContext : ApplicationContext
	{
	}
}

namespace ZenriTec.Frameworks.Compacts.SingletonLaunchers
{
	/// <summary>
	/// 单实例程序的启动器
	/// </summary>
	public abstract class Launcher
	{
		private readonly Create<UIContext, string[]> creator;

		protected Launcher(Create<UIContext, string[]> creator)
		{
			this.creator = creator;
		}

		protected abstract string SystemKey { get; }

		protected abstract string MutexEditorName { get; }

		protected abstract string MutexEditorOCRName { get; }

		protected abstract string ShareMapWindowHandleName { get; }

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		public void Run(string[] args)
		{
			// The mutex is disposed only after Application.Run returns, so its name stays taken
			// while this window is open.
			using (new Mutex(false, SystemKey + MutexEditorName, out bool isNew))
			using (var map = MemoryMappedFile.CreateOrOpen(SystemKey + ShareMapWindowHandleName, 8))
			using (var view = map.CreateViewAccessor())
			{
				// An existing OCR editor mutex also counts as a running instance.
				if (!isNew || Mutex.TryOpenExisting(SystemKey + MutexEditorOCRName, out _))
				{
					SetForegroundWindow(new IntPtr(view.ReadInt64(0)));
					return;
				}
				var context = creator(args);
				// The handle is written before the loop starts so a second launch can find the
				// window, and 8 bytes hold a 64-bit handle.
				view.Write(0, context.MainForm.Handle.ToInt64());
				Application.Run(context);
			}
		}
	}
}
