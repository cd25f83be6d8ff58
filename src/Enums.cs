using System;
using System.Collections.Generic;
using System.Text;

namespace PrinterExtensionLibrary.AdditionalHelper
{
	#region Enum
	/// <summary>単位タイプ</summary>
	public enum UNITS
	{
		/// <summary>mm</summary>
		MM,
		/// <summary>inch</summary>
		INCH
	}

	/// <summary>グループ分けの際に用いる値</summary>
	public enum LISTVIEWGROUPTYPE
	{
		/// <summary>用紙</summary>
		PAPER,
		/// <summary>出力</summary>
		OUTPUT,
		/// <summary>グラフィックス</summary>
		GRAPHICS,
		/// <summary>レイアウト</summary>
		LAYOUT,
		/// <summary>詳細</summary>
		DETAIL,
		/// <summary>小冊子</summary>
		BOOKLET,
		/// <summary>ポスター/ミックス</summary>
		POSTERMIX,
		/// <summary>手差し</summary>
		BYPASSPAPER,
		/// <summary>給紙トレイ設定</summary>
		AUTOTRAYPAPERSETTING,
		/// <summary>余白調整</summary>
		MARGINS,
		/// <summary>印刷位置</summary>
		PRINTPOSITION,
		/// <summary>仕上げ</summary>
		FINISHING,
		/// <summary>表紙追加/部/章区切り</summary>
		COVERSSEPARATORS,
		/// <summary>会計情報</summary>
		ACCOUNTING,
		/// <summary>透かし印刷</summary>
		WATERMARK,
		/// <summary>注釈印刷</summary>
		ANNOTATION,
		/// <summary>よく使う機能</summary>
		COMMONLYUSED,
		/// <summary>用紙（ボックス保存）</summary>
		PAPERINBOX,
		/// <summary>出力（ボックス保存）</summary>
		OUTPUTINBOX,
		/// <summary>グラフィックス（ボックス保存）</summary>
		GRAPHICSINBOX,
		/// <summary>レイアウト（ボックス保存）</summary>
		LAYOUTINBOX,
		/// <summary>nPrint</summary>
		NPRINT,
		/// <summary>スタンプ1</summary>
		STAMP1,
		/// <summary>スタンプ2</summary>
		STAMP2,
	};

	/// <summary>Featureデータのパスのタイプ</summary>
	public enum FEATUREDATATYPE
	{
		#region Windows Vista or Windows Server 2003以降
		/// <summary>印刷スキーマ(PrintTicket)</summary>
		PrintSchema,
		#endregion

		#region その他のOS
		/// <summary>ユーザー別プロパティバッグ(User PropertyBag)</summary>
		UserPropertyBag,
		/// <summary>キュー別プロパティバッグ(Queue PropertyBag)</summary>
		QueuePropertyBag,
		/// <summary>ドライバ別プロパティバッグ(Driver PropertyBag)</summary>
		DriverPropertyBag,
		#endregion

		/// <summary>
		/// Declared last so the four kinds above keep their implicit values 0 to 3; a member added
		/// before it would change its value as well.
		/// </summary>
		SpecialTarget
	}

	/// <summary>Featureのリストのタイプ(▼標準)</summary>
	public enum FEATURELISTTYPE
	{
		/// <summary>標準</summary>
		STANDARD,
		/// <summary>標準（非対応）</summary>
		STANDARD_NOT_SUPPORT,
		/// <summary>OEM</summary>
		OEM
	}

	/// <summary>
	/// 機能の設定タイプ
	/// （特定のオプションに対して、このオプションがOFFになり得るかを示す）
	/// </summary>
	public enum FEATURESETTINGTYPE
	{
		/// <summary>(◎)設定不可（OFFになりえない）</summary>
		None,
		/// <summary>(○)特定オプションがOFF</summary>
		OptionNegation,
		/// <summary>(△)特定オプションが未取得</summary>
		OptionNotExist

	}

	/// <summary>文字列の文字種の範囲指定の方式</summary>
	/// <remarks>文字種の範囲指定をどのように行うかを指定</remarks>
	public enum StringCodeRangeType
	{
		/// <summary>文字種の範囲を指定しない</summary>
		Unlimit,
		/// <summary>ASCII文字のみ許容</summary>
		Ascii,
		/// <summary>SJIS文字列のみ許容</summary>
		Sjis
	}

	/// <summary>文字列の文字のエンコードの方式</summary>
	public enum StringCodeSetType
	{
		/// <summary>UTF8で保存</summary>
		Utf8,
		/// <summary>利用しているロケールで決まるマルチバイトコードで保存</summary>
		/// <remarks>日本語WindowsならばSJIS</remarks>
		Local,
		/// <summary>ASCII範囲の文字列のみロケールで表現し、それ以外はUTF-8で保存、"URL:"で始まる文字列</summary>
		/// <remarks>日本語WindowsならばSJIS</remarks>
		LocalWithUtf8,
	}

	/// <summary>文字数をカウントする際の単位について</summary>
	public enum StringCodeUnitType
	{
		/// <summary>マルチバイトコードの場合、バイト数で制限を行う</summary>
		Byte,
		/// <summary>マルチバイトコードの場合、文字数で制限を行う</summary>
		Character
	}

	/// <summary>
	/// Range errors of the text validators; each value is the number of the IDS_WARNING_ message
	/// that reports it.
	/// </summary>
	public enum EnumStringValidationStatus
	{
		RANGE_STRING = 24,
		RANGE_BILLINGID_STRING = 54,
		RANGE_NUMERIC = 55,
		RANGE_SECURETSIDS = 119
	}
	#endregion
}
