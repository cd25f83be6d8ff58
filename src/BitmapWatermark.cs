/*
 * Keeps the bitmap settings of a print watermark, a file path and a scale, in step with the
 * watermark feature and with an XML string held in the user property bag. All state is static, so
 * every instance shares the features found by the latest constructor call. Leaving the "Bitmap"
 * option snapshots the panel values, and returning restores that snapshot, or the saved bag value
 * if there is none. Chosen file paths are kept as a most-recent-first list of at most ten options.
 */
namespace PrinterExtensionLibrary.AdditionalHelper
{
	#region Using Directives
	using System;
	using System.Xml.Linq;
	using System.Linq;
	using System.Collections.Generic;
	using Microsoft.Samples.Printing.PrinterExtension;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
	#endregion Using Directives

	public class BitmapWatermark
	{
		private static Feature_FilePath BitmapFilePath = null;
		private static Feature_PickOne Watermark
		{
			get;
			set;
		}
        private static Feature_Numeric BitmapScale
        {
            get;
            set;
        }
        private static FeatureCollection FeatureCollection = null;
		private static PropertyBagHelper userPropertyBag = null;
		private const int MAX_OPTION_COUNT = 10;
		/// <summary>
		/// True while the panel shows bitmap values, so a later switch away knows a snapshot is
		/// worth taking.
		/// </summary>
		private static bool IsGetValueFromTemporary = false;
		private static List<BitmapPropertybag> TemporaryBitmapPanelValue = null;

			/// <summary>
		/// check file is exist event handler
		/// </summary>
        public static event ApplyCheckIsFileExistHandler CheckIsFileExist;

		/// <summary>
		/// Replaces the shared static features with those from this collection and listens for
		/// watermark changes; if "Bitmap" is already selected, the panel is filled from the bag at
		/// once.
		/// </summary>
		public BitmapWatermark(FeatureCollection features, PropertyBagHelper PropBagHelper)
		{
			Watermark = features["JobWatermark"] as Feature_PickOne;
			BitmapFilePath = features["JobChooseFilePath"] as Feature_FilePath;
            BitmapScale = features["JobBitmapScale"] as Feature_Numeric;
			FeatureCollection = features;
			userPropertyBag = PropBagHelper;

            if (Watermark != null)
            {
                Watermark.PropertyChanged += new PropertyChangedEventHandler(PageWatermarkChanged);
                if(Watermark.SelectedOption.OptionName == "Bitmap")
                {
                    IsGetValueFromTemporary = true;
                    SetBitmapPanelValueFromBag();
                }
            }
		}

		#region Watermark bitmap event handler
		/// <summary>
		/// Change existing page Watermark value. 
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e">Identifies the changed property.</param>
		private void PageWatermarkChanged(object sender, PropertyChangedEventArgs e)
		{
            // Only a change of the selected option matters; other property changes are ignored.
            if (e.PropertyName != "SelectedOption")
            {
                return;
            }

            if(Watermark.SelectedOption.OptionName == "Bitmap")
            {
				IsGetValueFromTemporary = true;
				if(TemporaryBitmapPanelValue == null)
				{
					SetBitmapPanelValueFromBag();
				}
				else
				{
					SetBitmapPanelValue(TemporaryBitmapPanelValue);
				}
			}
			else
			{
				// Leaving "Bitmap" (or any other switch) goes through the flag check, so a
				// snapshot is taken only once per visit to bitmap mode.
				SaveBitmapPanelValueToTemporary();
			}
		}

		private void SetBitmapPanelValueFromBag()
		{
			if(userPropertyBag == null)
			{
				return;
			}
			string value = userPropertyBag.GetValueByString(PropertyBagHelper.PROPERTYBAGTYPE.USER, "WatermarkBitmap", PropertyBagHelper.DATATYPE.String);
			// Used when nothing is stored or the stored text is not XML: an empty path and a scale
			// of 100.
			List<BitmapPropertybag> defaultlist = new List<BitmapPropertybag>() 
				{
					new BitmapPropertybag(){Name = "JobChooseFilePath",PropertyValue = ""},
					new BitmapPropertybag(){Name = "JobBitmapScale",PropertyValue = "100"}
				};
			if (value == null)
			{
				SetBitmapPanelValue(defaultlist);
				return;
			}
			XElement root = null;
			try
			{
				root = XElement.Parse(value);
			}
			catch
			{
				SetBitmapPanelValue(defaultlist);
				return;
			}
			// Each child element's name becomes a setting name; XElement.Value joins all nested
			// text, so the inner Option element written by SaveUserPropertybag yields its text.
			List<BitmapPropertybag> list = root.Elements()
				.Select(x => new BitmapPropertybag()
				{
					Name = x.Name.ToString(),
					PropertyValue = x.Value
				}).ToList();
			SetBitmapPanelValue(list);
		}

		private void SetBitmapPanelValue(List<BitmapPropertybag> list)
		{
			foreach (BitmapPropertybag node in list)
			{
					// Names other than the two known ones are skipped, and the scale text must
					// parse as an Int32.
					if (node.Name == "JobChooseFilePath")
					{
						BitmapFilePath.StringValue = node.PropertyValue;
						BitmapFilePath.DisplayStringValue = node.PropertyValue;
					}
					else if (node.Name == "JobBitmapScale")
					{
                        BitmapScale.Value = Convert.ToInt32(node.PropertyValue);
					}
			}
		}

		/// <summary>
		/// Process bitmap file path value.
		/// </summary>
		public static string ProcessFilePath(string filePath)
		{
			if (!isWatermarkOptionBitmap())
			{
				return null;
			}
			if (CheckIsFileExist != null)
			{
				CheckIsFileExistEventArgs args = new CheckIsFileExistEventArgs(filePath);
				CheckIsFileExist(null, args);
				if (!args.IsFileExist)
				{
					return Microsoft.Samples.Printing.PrinterExtension.Properties.Resources.IDS_WARNING_201;
				}
				InsertOption(filePath);
			}
			return null;
		}

		private static bool isWatermarkOptionBitmap()
		{
			if (BitmapFilePath == null || Watermark == null || Watermark.SelectedOption.OptionName != "Bitmap")
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Example: with ten options and a new path, the entry at index 9 is removed and the path
		/// goes to index 0; a known path that is not first is moved to index 0.
		/// </summary>
		private static void InsertOption(string filePath)
		{
			if (!BitmapFilePath.Options.Contains(filePath))
			{
				if (BitmapFilePath.Options.Count == MAX_OPTION_COUNT)
				{
					BitmapFilePath.Options.RemoveAt(MAX_OPTION_COUNT - 1);
				}
				BitmapFilePath.Options.Insert(0,filePath);
			}
			else if (BitmapFilePath.Options.IndexOf(filePath) > 0)
			{
				BitmapFilePath.Options.Move(BitmapFilePath.Options.IndexOf(filePath), 0);
			}
		}

		/// <summary>
		/// Writes the current panel values as BitmapPanelValue/&amp;lt;name&amp;gt;/Option XML, but
		/// only while "Bitmap" is selected.
		/// </summary>
		public void SaveUserPropertybag()
		{
			if (Watermark == null)
			{
				return;
			}
			if (Watermark.SelectedOption.OptionName != "Bitmap")
			{
				return;
			}
			List<BitmapPropertybag> list = GetBitmapPanelValue();
			XElement root = new XElement("BitmapPanelValue",
				list.Select(value => new XElement(value.Name, 
					new XElement("Option",value.PropertyValue))));
			string rootstring = root.ToString();
			userPropertyBag.SaveUserPropertyValue("WatermarkBitmap",rootstring);
		}

		private void SaveBitmapPanelValueToTemporary()
		{
			if (IsGetValueFromTemporary)
			{
				TemporaryBitmapPanelValue = GetBitmapPanelValue();
			}
			IsGetValueFromTemporary = false;
		}

		private List<BitmapPropertybag> GetBitmapPanelValue()
		{
			List<BitmapPropertybag> list = new List<BitmapPropertybag>() 
			{
				new BitmapPropertybag(){Name = "JobChooseFilePath",PropertyValue = BitmapFilePath.StringValue},
				new BitmapPropertybag(){Name = "JobBitmapScale",PropertyValue = BitmapScale.Value.ToString()}
			};
			return list;
		}

		/// <summary>
		/// A missing or unparsable stored value disables the bitmap option.
		/// </summary>
		public void SetBitmapOptionState()
		{
			string bitmapValue = userPropertyBag.GetValueByString(PropertyBagHelper.PROPERTYBAGTYPE.USER, "WatermarkBitmap", PropertyBagHelper.DATATYPE.String);
			if (bitmapValue == null)
			{
				SetBitmapOptionToGray();
				return;
			}
			try
			{
				XElement.Parse(bitmapValue);
			}
			catch
			{
				SetBitmapOptionToGray();
			}
		}

		private void SetBitmapOptionToGray()
		{
			if (Watermark == null)
			{
				return;
			}
			if (Watermark.SelectedOption.OptionName == "Bitmap")
			{
				// Falls back to the option whose schema name is "NO" before making "Bitmap"
				// unselectable.
				Watermark.SelectedOption = Watermark.Options.Find(x => x.SchemaOption.Name == "NO");
			}
			Option_PickOne BitmapOption = Watermark.Options.Find(target=>target.SchemaOption.Name == "Bitmap");
			BitmapOption.ConstState = ConstType.NotSelectable;
			// Records on the shared feature collection that the bitmap option is disabled.
			FeatureCollection.IsBitmapOptionGray = true;
		}

		/// <summary>
		/// Drops the snapshot so the next return to "Bitmap" reads from the bag again.
		/// </summary>
		public void SetTemporaryToNull()
		{
			TemporaryBitmapPanelValue = null;
			IsGetValueFromTemporary = false;
		}

		/// <summary>
		/// Resets every shared static field, though not the CheckIsFileExist event.
		/// </summary>
		public void SetBitmapFilePathToNull()
		{
			BitmapFilePath = null;
			Watermark = null;
			BitmapScale = null;
			FeatureCollection = null;
			userPropertyBag = null;
			IsGetValueFromTemporary = false;
			TemporaryBitmapPanelValue = null;
		}

		private class BitmapPropertybag
		{
			public string Name { get; set; }
			public string PropertyValue { get; set; }
		}
		#endregion watermark event handler
	}
}
