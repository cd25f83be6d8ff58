using System.Collections.Generic;
using PrinterExtensionLibrary;
using PrinterExtensionLibrary.AdditionalHelper;
namespace PrinterExtensionLibrary.AdditionalHelper
{
	/// <summary>
	/// The on state is a separate property from the selected option, so reading one does not give
	/// the other.
	/// </summary>
	internal interface IFeature_PickOne
	{
		Option_PickOne SelectedOption { get; set; }
		bool SelectedOptionIsOn { get; set; }
		List<Option_PickOne> Options { get; }
	}
	internal interface IFeature_Numeric
	{
		decimal Multiple { get; }
		decimal MaxValue { get; }
		decimal MinValue { get; }
		decimal Value { get; set; }
	}
	internal interface IFeature_String
	{
		string StringValue { get; set; }
		int RangeMax { get; }
		int RangeMin { get; }
	}
}
