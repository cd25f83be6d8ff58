using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using Microsoft.Samples.Printing.PrinterExtension.Types;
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

	/// <summary>
	/// Base of every feature: its display name, its constraint state and the change notice that
	/// the dialog binds to.
	/// </summary>
	public abstract class Feature : INotifyPropertyChanged
	{
		/// <summary>
		/// The Print Schema framework namespace of the capabilities document.
		/// </summary>
		protected static XNamespace psf = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";

		private ConstType _constState;

		public string DisplayName { get; set; }

		public ConstType ConstState
		{
			get { return _constState; }
			set
			{
				_constState = value;
				OnPropertyChanged("ConstState");
			}
		}

		public abstract string FeatureName { get; }

		public abstract string ImageResKey { get; }

		public virtual bool IsValid()
		{
			return true;
		}

		/// <summary>
		/// Without dspConstInfo the feature is free again.
		/// </summary>
		public virtual void UpdateConstState(IPrintSchemaCapabilities capabilities, DspConstInfo dspConstInfo)
		{
			this.ConstState = (dspConstInfo == null) ? ConstType.None : dspConstInfo.FeatureConstState;
		}

		/// <summary>
		/// Only a feature with options can choose one; others ignore the call.
		/// </summary>
		public virtual void SetOption(string optionName)
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string name)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
