/*
 * Starts the application through one lazily created AppRunner, whose Launcher base gets a factory
 * that builds a PEUIContext from the command-line arguments and the product version. Creating the
 * runner sets the application icon before Main calls Run. Overrides expose a fixed system key,
 * plus Editor and EditorOCR mutex names and a shared-memory mapping name taken from BrandInfo.
 */
using ZenriTec.Frameworks.Compacts.Base;
using ZenriTec.Frameworks.Compacts.SingletonLaunchers;
using ZenriTec.PDFElement.Base;
using ZenriTec.PDFElement.Base.Tools;
using ZenriTec.PDFElement.Customizations;
using ZenriTec.PDFElement.UI;
using System;
using System.Windows.Forms;

namespace ZenriTec.PDFElement.App
{
	/// <summary>
	/// pdfelement 应用程序的启动器
	/// </summary>
	public class AppRunner : Launcher
	{
		/// <summary>
		/// 程序启动器的实例
		/// </summary>
		private static AppRunner instance;
		public static AppRunner Instance
		{
			get
			{
                // The runner is built on the first read, and every later read returns that same
                // object.
                if (instance == null)
                {
					instance = new AppRunner(
						new Create<UIContext, string[]>(
							(string[] args) =>
							{
								// This lambda does not run here; it is only stored as the creator
								// passed to the base constructor.
								return PEUIContext.CreateContext(args, Application.ProductVersion);
							})
							);
				}
                return instance;
            }
		}
		/// <summary>
		/// Windows Forms needs the main thread in a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Instance.Run(args);
		}
		/// <summary>
		/// 创建一个新的实例
		/// </summary>
		/// <param name="creator"></param>
		public AppRunner(Create<UIContext, string[]> creator) : base(creator)
        {
			// The icon is set in the constructor, so it is in place before Run can be called on
			// the instance.
			InitAppEnvironment();
		}
		/// <summary>
		/// 初始化应用程序的运行环境
		/// </summary>
		private void InitAppEnvironment()
		{
			//获取程序的图标
			AppInstance.AppIcon = WULTool.GetAppIcon(GetType());
		}

		/// <summary>
		/// 获取程序的系统的唯一标识（目前是系统服务注册系列）
		/// </summary>
		protected override string SystemKey { get { return SYSTEM_KEY; } }

		/// <summary>
		/// 获取互斥体的名称（用于标识Editor应用程序的互斥体的名称）
		/// </summary>
		protected override string MutexEditorName { get { return MUTEX_NAME_EDITOR; } }

		/// <summary>
		/// 获取互斥体的名称（用于标识EditorOCR应用程序的互斥体的名称）
		/// </summary>
		protected override string MutexEditorOCRName { get { return MUTEX_NAME_EDITOR_OCR; } }

		/// <summary>
		/// 获取共享内存的名称（用于标识内部服务窗体句柄的名称）
		/// </summary>
		protected override string ShareMapWindowHandleName { get { return SHARE_MAPPING_NAME; } }

		//----------------------------------------------------------
		/// <summary>
		/// 获取系统服务注册的标识
		/// </summary>
		private static readonly string SYSTEM_KEY = "System";

		/// <summary>
		/// 表示Editor应用程序的互斥体的名称
		/// </summary>
		private static readonly string MUTEX_NAME_EDITOR = BrandInfo.MUTEX_NAME_EDITOR;

		/// <summary>
		/// 表示EditorOCR应用程序的互斥体的名称
		/// </summary>
		private static readonly string MUTEX_NAME_EDITOR_OCR = BrandInfo.MUTEX_NAME_EDITOR_OCR;

		/// <summary>
		/// Like the other names, this is read from BrandInfo once, when the class is first
		/// initialized.
		/// </summary>
		private static readonly string SHARE_MAPPING_NAME = BrandInfo.SHARE_MAPPING_NAME;
	}
}
