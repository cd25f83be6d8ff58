/*
 * Declares handler signatures: one takes a feature-to-string map, and two follow the
 * sender-and-event-arguments pattern.
 */
using System;

namespace PrinterExtensionLibrary.AdditionalHelper
{
	public delegate void ApplyFeatureGroupConstHandler(System.Collections.Generic.Dictionary<Feature, string> FeatureGroup);
	public delegate void ApplyGetFormInfoHandler(Object sender, GetFormInfoEventArgs e);
	public delegate void ApplyGetPaperCompatibleHandler(Object sender, GetPaperCompatibleEventArgs e);
}
