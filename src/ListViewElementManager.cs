/*
 * Builds the flat, observable row list behind a collapsible settings tree. The constructor stores
 * the helper manager and its driver flag. setListViewElementList then takes a fresh NameSetList
 * catalogue and lets filtratePanel delete the group types that the driver's PDL, platform, colour
 * flag, queue options or UI mode rule out. It then constructs the top-level ListViewElementTitle
 * objects in display order. Each title appends itself and then its descendants to the shared
 * collection, so the list ends up in depth-first order. Expand later asks the titles in that list,
 * front to back, to open whichever branch holds a given element.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public class ListViewElementManager
    {
        /// <summary>
        /// Stays null until setListViewElementList builds it, and stays null when there is no
        /// helper manager or no property bag helper.
        /// </summary>
        ObservableCollection<ListViewElement> listViewElementList;

        public ListViewElementManager(PrintHelperManager HelperMgr)
        {
            // Both values must be set before setListViewElementList runs, because filtratePanel
            // reads bIsLTCDriver and, for the accounting rule, printHelperManager.
            printHelperManager = HelperMgr;
            bIsLTCDriver = printHelperManager != null && printHelperManager.bIsLTCdriver;

            if (printHelperManager != null)
            {
                // This call is reached only with a non-null manager, which is what lets
                // filtratePanel dereference printHelperManager without a check.
                setListViewElementList(printHelperManager.PropBagHelper, printHelperManager.FeatureCollection);
            }
        }

        public ObservableCollection<ListViewElement> ListViewElementList
        {
            get
            {
                return listViewElementList;
            }
        }

        /// <summary>
        /// Scans every title in the list, nested ones included, and stops at the first whose
        /// DoExpand reports that it opened something for the target. A null target, or a list with
        /// no title that reports success, leaves everything as it was.
        /// </summary>
        public void Expand(ListViewElement targetElement)
        {
            if (targetElement == null)
            {
                return;
            }

            for (int i = 0; i < ListViewElementList.Count; i++)
            {
                if (ListViewElementList[i] is ListViewElementTitle)
                {
                    ListViewElementTitle title = ListViewElementList[i] as ListViewElementTitle;
                    if (true == title.DoExpand(targetElement))
                    {
                        return;
                    }
                }
            }
        }

        public void ExpandFirstTitle()
        {
            // Row 0 is taken to be a title; setListViewElementList adds a title before any content
            // row, because titles add themselves before their children.
            ListViewElementTitle title = (ListViewElementTitle)ListViewElementList[0];
            // Setting IsExpanded directly shows the children but, unlike ToggleCollapse, raises no
            // IsExpanded change notification.
            title.IsExpanded = true;
        }

        /// <summary>
        /// Builds the list only once: a later call, or a null property bag helper, leaves it
        /// untouched. The filtered catalogue decides which of the requested groups actually appear,
        /// because a title whose type was removed adds nothing to the list.
        /// </summary>
        private void setListViewElementList(PropertyBagHelper propBagHelper, FeatureCollection fc)
        {
            if ( this.listViewElementList == null &&
                 propBagHelper != null )
            {
                NameSetList nameSetList = new NameSetList();

                filtratePanel(nameSetList, propBagHelper);

                listViewElementList = new ObservableCollection<ListViewElement>();
                // A driver with neither the driver flag nor a VP_PDL value gets the inbox layout
                // below. The other path gets the full nine-group layout.
                string pdlname = propBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.DRIVER, "VP_PDL");
                if (bIsLTCDriver || pdlname != null)
                {
                    // Each constructor adds itself to listViewElementList, so the order of these
                    // statements is the order of the groups on screen, and the returned objects
                    // need not be kept.
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.COMMONLYUSED, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.PAPER, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.OUTPUT, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.GRAPHICS, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.BOOKLET, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.LAYOUT, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.DETAIL, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.ACCOUNTING, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.WATERMARK, listViewElementList, fc, nameSetList);
                }
                else
                {
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.PAPERINBOX, listViewElementList, fc, nameSetList);
                    new ListViewElementTitle(LISTVIEWGROUPTYPE.OUTPUTINBOX, listViewElementList, fc, nameSetList);

                    // The graphics group is added only when the quality feature has a display name
                    // or the colour feature offers more than one option. For example, a colour
                    // feature with a single option and a quality feature with no display name
                    // leaves it out.
                    Feature_PickOne FeatureOutputColor = fc["PageOutputColor"] as Feature_PickOne;
                    if (fc["PageOutputQuality"].DisplayName != null || FeatureOutputColor.Options.Count > 1)
                    {
                        new ListViewElementTitle(LISTVIEWGROUPTYPE.GRAPHICSINBOX, listViewElementList, fc, nameSetList);
                    }

                    new ListViewElementTitle(LISTVIEWGROUPTYPE.LAYOUTINBOX, listViewElementList, fc, nameSetList);
                }
            }
        }

        /// <summary>
        /// Removes group types from the catalogue according to driver and queue properties. String
        /// tests use C# value equality, so a missing property (null) never equals a literal and
        /// always satisfies a != test.
        /// </summary>
        private void filtratePanel(NameSetList nameSetList, PropertyBagHelper propBagHelper)
        {
            if (nameSetList == null ||
                propBagHelper == null)
            {
                return;
            }

            string pdlname = propBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.DRIVER, "VP_PDL");
            string platformName = propBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.DRIVER, "VP_Platform");
            // GetBool yields "true", "false" or null, so a missing or unreadable VP_ColorDevice
            // counts as not colour.
            bool isColorDevice = "true" == propBagHelper.GetBool(PropertyBagHelper.PROPERTYBAGTYPE.DRIVER, "VP_ColorDevice");

            // The inbox layout path builds groups that none of these rules touch, so nothing is
            // filtered for it.
            if (!bIsLTCDriver && pdlname == null)
            {
                return;
            }

            // Iterates a copy of the keys, because removing from a Dictionary while enumerating
            // its own Keys would throw.
            foreach (var x in nameSetList.nameSetList.Keys.ToList())
            {
                Boolean remove = false;
                if (x == LISTVIEWGROUPTYPE.NPRINT)
                {
                    remove = ("SwanB" != platformName) || bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.AUTOTRAYPAPERSETTING)
                {
                    remove = ("HB" == pdlname && "Hakugin" == platformName)
                        || ("LTC" == platformName || "SwanB" == platformName || "FineA" == platformName || "FineB" == platformName)
                        || ("Simple" == platformName);
                }
                else if (x == LISTVIEWGROUPTYPE.GRAPHICS)
                {
                    remove = ("TIFF6" == pdlname || "SwanA" == platformName || "SwanB" == platformName || "FineA" == platformName || "FineB" == platformName)
                        || ("LTC" == platformName && !isColorDevice)
                        || bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.COVERSSEPARATORS)
                {
                    // Example: pdlname PCL on platform DMP with the driver flag off gives false ||
                    // false || false, so covers and separators stay.
                    remove = ("PCL" != pdlname && "DMP" != platformName)
                        || ("LTC" == platformName || "Simple" == platformName)
                        || bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.BYPASSPAPER)
                {
                    remove = ("TIFF6" == pdlname || "ZX" == pdlname  || "SwanB" == platformName || "Simple" == platformName)
                        || bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.MARGINS)
                {
                    remove = ("TIFF6" == pdlname || "SwanB" == platformName)
                        || bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.FINISHING)
                {
                    var PunchOption = propBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.QUEUE, "Config:PunchUnit");
                    var StapleOption = propBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.QUEUE, "Config:StapleUnit");
                    var Trifoldoption = propBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.QUEUE, "Config:TriFoldOutputTray");
                    var Booklettray = propBagHelper.GetString(PropertyBagHelper.PROPERTYBAGTYPE.QUEUE, "Config:BookletTray");
                    Func<string, bool> isOff = (string value) => {
                        return value == null || value == "OFF"; 
                    };
                    // Kept only on the DMP or SwanA platforms, and only when at least one of the
                    // four queue options holds something other than null or OFF. For example, all
                    // four null removes the group.
                    remove = ("DMP" != platformName && "SwanA" != platformName) 
                        || (isOff(PunchOption) && isOff(StapleOption) && isOff(Trifoldoption) && isOff(Booklettray));
                }
                else if (x == LISTVIEWGROUPTYPE.ANNOTATION)
                {
                    remove = bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.PRINTPOSITION)
                {
                    remove = bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.STAMP1 || x == LISTVIEWGROUPTYPE.STAMP2)
                {
                    remove = ("TIFF6" != pdlname) || bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.BOOKLET)
                {
                    remove = ("TIFF6" == pdlname || "ZX" == pdlname || "SwanA" == platformName || "SwanB" == platformName)
                        || bIsLTCDriver;
                }
                else if (x == LISTVIEWGROUPTYPE.POSTERMIX)
                {
                    remove = platformName == "SwanB";
                }
                else if (x == LISTVIEWGROUPTYPE.ACCOUNTING)
                {
                    bool bNotAppOpen = false;
                    // The && keeps PrinterExtensionEventArgs from being read unless the UI mode is
                    // PRINTEREXTENSION.
                    if (printHelperManager.UIMode == PrintHelperManager.UIMODE.PRINTEREXTENSION
                        && !Utilities.IsAppOpen(printHelperManager.PrinterExtensionEventArgs.SourceApplication))
                    {
                        bNotAppOpen = true;
                    }

                    // Accounting survives only when the PDL or platform matches one of the four
                    // names and, in printer extension mode, Utilities.IsAppOpen returns false for
                    // the source application. In any other UI mode bNotAppOpen stays false and the
                    // group is removed.
                    remove = ("TIFF6" != pdlname && "DMP" != platformName && "Hakugin" != platformName && "LTC" != platformName)
                        || (!bNotAppOpen);
                }

                if (remove)
                {
                    nameSetList.nameSetList.Remove(x);
                }
            }
        }

        private PrintHelperManager printHelperManager {get; set;}

        /// <summary>
        /// Copied from the manager once in the constructor, so later changes to the manager's flag
        /// are not seen here.
        /// </summary>
        private bool bIsLTCDriver { get; set; }
    }
}
