/*
 * Declares constraint enums; ConstType is the type Feature.ConstState holds.
 */
namespace PrinterExtensionLibrary.AdditionalHelper
{
	// 独自クラスなので拡張機能クラスに格納しなくてよい

	public enum CONSTPATTERN
	{
		B,
		E
	}
	public enum ConstType
	{
		None,
		NotSelectable,
		Invalid
	}
}
