/*
 * Name parts for the cross-process mutexes and shared memory map, each joined to a system key
 * before use.
 */
namespace ZenriTec.PDFElement.Customizations
{
	/// <summary>
	/// 品牌的信息
	/// </summary>
	public static class BrandInfo
	{
		public const string MUTEX_NAME_EDITOR = "PDFelement.Editor";
		public const string MUTEX_NAME_EDITOR_OCR = "PDFelement.EditorOCR";
		public const string SHARE_MAPPING_NAME = "PDFelement.Window";
	}
}
