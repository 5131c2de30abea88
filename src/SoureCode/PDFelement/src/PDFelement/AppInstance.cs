/*
 * Holds the icon shared by the app's windows, and gets an icon from the file an assembly was
 * loaded from.
 */
using System;
using System.Drawing;

namespace ZenriTec.PDFElement.Base
{
	/// <summary>
	/// 应用程序的实例信息
	/// </summary>
	public static class AppInstance
	{
		public static Icon AppIcon { get; set; }
	}
}

namespace ZenriTec.PDFElement.Base.Tools
{
	/// <summary>
	/// 界面的工具
	/// </summary>
	public static class WULTool
	{
		public static Icon GetAppIcon(Type type)
		{
			return Icon.ExtractAssociatedIcon(type.Assembly.Location);
		}
	}
}
