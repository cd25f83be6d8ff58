/*
 * Defines the catalogue of settings groups and the two kinds of rows that make up the collapsible
 * list. NameSetList maps each group type to a ListViewSetting that names the row template, the
 * title text and any nested group types. A ListViewElementTitle looks its type up in that
 * catalogue and appends itself to a shared list. It then adds a content row when a template is
 * named, and recursively builds a nested title for each listed child still in the catalogue.
 * Titles show and hide their direct children as they expand and collapse, while content rows
 * collect the features that GetInvalidFeature checks.
 */
using Microsoft.Samples.Printing.PrinterExtension.Properties;
using System;
using System.Collections.Generic;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// A null template name means the group has no content row of its own and only holds nested
    /// groups. A null children list means it has no nested groups.
    /// </summary>
    public class ListViewSetting
    {
        public string TitleName { get; set; }
        public string ChildTemplateName { get; set; }
        public List<LISTVIEWGROUPTYPE> Children { get; set; }

        /// <summary>
        /// The first argument becomes ChildTemplateName and the second TitleName, in that order.
        /// </summary>
        public ListViewSetting(string name, string Title, List<LISTVIEWGROUPTYPE> childrenTypes=null)
        {
            ChildTemplateName = name;
            TitleName = Title;
            Children = childrenTypes;
        }
    }

    public class NameSetList
    {
        /// <summary>
        /// The manager's filtering removes keys from this dictionary to hide groups, and any type
        /// missing here is skipped when titles are built.
        /// </summary>
        public Dictionary<LISTVIEWGROUPTYPE, ListViewSetting> nameSetList;

        public NameSetList()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each group type may be
            // entered only once.
            nameSetList = new Dictionary<LISTVIEWGROUPTYPE, ListViewSetting>();
            // Definition of ListtViewLayout
            // For the element of Tree
            nameSetList.Add(LISTVIEWGROUPTYPE.PAPER, new ListViewSetting(null, Resources.IDS_UILAYOUT_TITLE_PAPERPANEL,
                new List<LISTVIEWGROUPTYPE>(){
                    LISTVIEWGROUPTYPE.AUTOTRAYPAPERSETTING,
                    LISTVIEWGROUPTYPE.BYPASSPAPER,
                    LISTVIEWGROUPTYPE.COVERSSEPARATORS
                }));
            nameSetList.Add(LISTVIEWGROUPTYPE.PAPERINBOX, new ListViewSetting("PaperPanelInboxTemplate", Resources.IDS_UILAYOUT_TITLE_PAPERPANEL));

            nameSetList.Add(LISTVIEWGROUPTYPE.OUTPUT, new ListViewSetting(null, Resources.IDS_UILAYOUT_TITLE_OUTPUTPANEL,
                new List<LISTVIEWGROUPTYPE>() {
                    LISTVIEWGROUPTYPE.FINISHING
                }));
            nameSetList.Add(LISTVIEWGROUPTYPE.OUTPUTINBOX, new ListViewSetting("OutputPanelInboxTemplate", Resources.IDS_UILAYOUT_TITLE_OUTPUTPANEL));

            nameSetList.Add(LISTVIEWGROUPTYPE.GRAPHICS, new ListViewSetting("GraphicsPanelTemplate", Resources.IDS_UILAYOUT_TITLE_GRAPHICSPANEL));
            // Shares both template and title with the full graphics group, so the two render
            // alike.
            nameSetList.Add(LISTVIEWGROUPTYPE.GRAPHICSINBOX, new ListViewSetting("GraphicsPanelTemplate", Resources.IDS_UILAYOUT_TITLE_GRAPHICSPANEL));

            nameSetList.Add(LISTVIEWGROUPTYPE.BOOKLET, new ListViewSetting("BookletPanelTemplate", Resources.IDS_UILAYOUT_TITLE_BOOKLETPANEL));

            nameSetList.Add(LISTVIEWGROUPTYPE.LAYOUT, new ListViewSetting(null, Resources.IDS_UILAYOUT_TITLE_LAYOUTPANEL,
                new List<LISTVIEWGROUPTYPE>() {
                    LISTVIEWGROUPTYPE.POSTERMIX,
                    LISTVIEWGROUPTYPE.MARGINS,
                    LISTVIEWGROUPTYPE.PRINTPOSITION,
                    LISTVIEWGROUPTYPE.NPRINT
                }));
            nameSetList.Add(LISTVIEWGROUPTYPE.LAYOUTINBOX, new ListViewSetting("LayoutPanelTemplate", Resources.IDS_UILAYOUT_TITLE_LAYOUTPANEL));

            nameSetList.Add(LISTVIEWGROUPTYPE.DETAIL, new ListViewSetting("DetailPanelTemplate", Resources.IDS_UILAYOUT_TITLE_DETAILPANEL));

            nameSetList.Add(LISTVIEWGROUPTYPE.WATERMARK, new ListViewSetting("WatermarkPanelTemplate", Resources.IDS_UILAYOUT_TITLE_WATERMARKPANEL, 
                new List<LISTVIEWGROUPTYPE>() {
                    LISTVIEWGROUPTYPE.STAMP1,
                    LISTVIEWGROUPTYPE.STAMP2,
                    LISTVIEWGROUPTYPE.ANNOTATION
                }));

            // Inner
            nameSetList.Add(LISTVIEWGROUPTYPE.POSTERMIX, new ListViewSetting("PosterMixPanelTemplate", Resources.IDS_UILAYOUT_TITLE_POSTERMIXPANEL));
            nameSetList.Add(LISTVIEWGROUPTYPE.BYPASSPAPER, new ListViewSetting("BypassPaperSettingPanelTemplate", Resources.IDS_UILAYOUT_TITLE_BYPASSPAPERSETTINGPANEL));
            nameSetList.Add(LISTVIEWGROUPTYPE.AUTOTRAYPAPERSETTING, new ListViewSetting("AutoTrayPaperSettingPanelTemplate", Resources.IDS_UILAYOUT_TITLE_AUTOTRAYPAPERSETTINGPANEL));
            nameSetList.Add(LISTVIEWGROUPTYPE.COVERSSEPARATORS, new ListViewSetting("CoversSeparatorsPanelTemplate", Resources.IDS_UILAYOUT_TITLE_COVERSSEPARATORSPANEL));
            nameSetList.Add(LISTVIEWGROUPTYPE.MARGINS, new ListViewSetting("MarginsPanelTemplate", Resources.IDS_UILAYOUT_TITLE_MARGINSPANEL));
            nameSetList.Add(LISTVIEWGROUPTYPE.PRINTPOSITION, new ListViewSetting("PrintPositionPanelTemplate", Resources.IDS_UILAYOUT_TITLE_PRINTPOSITIONPANEL));
            nameSetList.Add(LISTVIEWGROUPTYPE.FINISHING, new ListViewSetting("FinishingPanelTemplate", Resources.IDS_UILAYOUT_TITLE_FINISHINGPANEL));
            nameSetList.Add(LISTVIEWGROUPTYPE.ACCOUNTING, new ListViewSetting("AccountingPanelTemplate", Resources.IDS_UILAYOUT_TITLE_ACCOUNTING));
            nameSetList.Add(LISTVIEWGROUPTYPE.ANNOTATION, new ListViewSetting("AnnotationPanelTemplate", Resources.IDS_UILAYOUT_TITLE_ANNOTATION));
            // CommonlyUsed
            nameSetList.Add(LISTVIEWGROUPTYPE.COMMONLYUSED, new ListViewSetting("CommonlyUsedPanelTemplate", Resources.IDS_UILAYOUT_TITLE_COMMONLYUSED));
            nameSetList.Add(LISTVIEWGROUPTYPE.NPRINT, new ListViewSetting("NPrintTemplate", Resources.IDS_NPRINT));
            nameSetList.Add(LISTVIEWGROUPTYPE.STAMP1, new ListViewSetting("Stamp1PanelTemplate", Resources.IDS_UILAYOUT_TITLE_STAMP1));
            nameSetList.Add(LISTVIEWGROUPTYPE.STAMP2, new ListViewSetting("Stamp2PanelTemplate", Resources.IDS_UILAYOUT_TITLE_STAMP2));
        }
    }

    // specific element(feature)
    public class ListViewElementContent : ListViewElement
    {
        /// <summary>
        /// A content row is built with its owning title's type and depth, so the type passed here
        /// selects which features are validated.
        /// </summary>
        public ListViewElementContent(LISTVIEWGROUPTYPE type, string templatename, string titlename, FeatureCollection fc, int depth=0)
            : base(type, templatename, depth)
        {
            TitleName = titlename;
            setToBeValidatedFeatures(fc);
        }

        public List<Feature> ToBeValidatedFeatures { get; set; }

        /// <summary>
        /// Called once from the constructor, so the list is null on entry and each branch creates
        /// it. Types without a branch leave it null, which GetInvalidFeature treats as nothing to
        /// check. Entries are added in the order written, and that is the order in which they are
        /// checked.
        /// </summary>
        private void setToBeValidatedFeatures(FeatureCollection fc)
        {
            if (ListViewType == LISTVIEWGROUPTYPE.DETAIL)
            {
                if (ToBeValidatedFeatures == null)
                {
                    ToBeValidatedFeatures = new List<Feature>();
                }

                ToBeValidatedFeatures.Add(fc["PageNPDLFormFilePath"]);
                ToBeValidatedFeatures.Add(fc["JobEmailAddress"]);
            }
            else if (ListViewType == LISTVIEWGROUPTYPE.PAPER)
            {
                if (ToBeValidatedFeatures == null)
                {
                    ToBeValidatedFeatures = new List<Feature>();
                }
                ToBeValidatedFeatures.Add(fc["JobSeparatorLocations"]);
            }
            else if (ListViewType == LISTVIEWGROUPTYPE.ACCOUNTING)
            {
                if (ToBeValidatedFeatures == null)
                {
                    ToBeValidatedFeatures = new List<Feature>();
                }

                ToBeValidatedFeatures.Add(fc["JobJobOwnerName_Admin"]);
                ToBeValidatedFeatures.Add(fc["JobJobOwnerNamePassword_Admin"]);
                ToBeValidatedFeatures.Add(fc["JobAccountID_Admin"]);
                ToBeValidatedFeatures.Add(fc["JobBillingID_Admin"]);
                ToBeValidatedFeatures.Add(fc["JobBillingIDPassword_Admin"]);

                ToBeValidatedFeatures.Add(fc["JobJobOwnerName_User"]);
                ToBeValidatedFeatures.Add(fc["JobJobOwnerName_LoginName_Admin"]);
                ToBeValidatedFeatures.Add(fc["JobJobOwnerName_LoginName_User"]);
                ToBeValidatedFeatures.Add(fc["JobJobOwnerNamePassword_User"]);
                ToBeValidatedFeatures.Add(fc["JobAccountID_User"]);
                ToBeValidatedFeatures.Add(fc["JobBillingID_User"]);
                ToBeValidatedFeatures.Add(fc["JobBillingIDPassword_User"]);
            }
            else if (ListViewType == LISTVIEWGROUPTYPE.WATERMARK)
            {
                if (ToBeValidatedFeatures == null)
                {
                    ToBeValidatedFeatures = new List<Feature>();
                }
                ToBeValidatedFeatures.Add(fc["JobChooseFilePath"]);
                ToBeValidatedFeatures.Add(fc["JobWatermarkText"]);
                ToBeValidatedFeatures.Add(fc["JobAnnotationWFText"]);
            }
            else if (ListViewType == LISTVIEWGROUPTYPE.OUTPUT)
            {
                if (ToBeValidatedFeatures == null)
                {
                    ToBeValidatedFeatures = new List<Feature>();
                }
                ToBeValidatedFeatures.Add(fc["JobSecurePrintUserID"]);
                ToBeValidatedFeatures.Add(fc["JobSecurePrintPasscode"]);
                ToBeValidatedFeatures.Add(fc["JobRetrieveDocName"]);
            }
            else if (ListViewType == LISTVIEWGROUPTYPE.STAMP1)
            {
                if (ToBeValidatedFeatures == null)
                {
                    ToBeValidatedFeatures = new List<Feature>();
                }
                ToBeValidatedFeatures.Add(fc["JobStampText"]);
            }
            else if (ListViewType == LISTVIEWGROUPTYPE.STAMP2)
            {
                if (ToBeValidatedFeatures == null)
                {
                    ToBeValidatedFeatures = new List<Feature>();
                }
                ToBeValidatedFeatures.Add(fc["JobStamp2Text"]);
            }
        }

        /// <summary>
        /// Returns the first listed feature whose IsValid is false, or null when all pass or there
        /// is nothing to check. For example, for the detail group an invalid PageNPDLFormFilePath
        /// feature is reported ahead of JobEmailAddress, even if both are invalid.
        /// </summary>
        public Feature GetInvalidFeature()
        {
            if (ToBeValidatedFeatures == null || ToBeValidatedFeatures.Count == 0)
            {
                return null;
            }
            foreach (Feature f in ToBeValidatedFeatures)
            {
                if (!f.IsValid())
                {
                    return f;
                }
            }
            return null;
        }
    }

    // collapsible title
    public class ListViewElementTitle : ListViewElement
    {
        /// <summary>
        /// The list shared by every title in the tree. It is assigned only when the type is found
        /// in the catalogue.
        /// </summary>
        readonly System.Collections.IList _collection;
        bool _isExpanded;

        /// <summary>
        /// Holds direct children only: the content row, if any, then the nested titles. Expand,
        /// Collapse and DoExpand walk this list.
        /// </summary>
        public List<ListViewElement> Children { get; set; }

        public ListViewElementTitle(LISTVIEWGROUPTYPE type, System.Collections.IList collection, FeatureCollection fc, NameSetList nameSetList, int depth=0)
            : base(type, "CollapsiblePanelTemplate", depth)
        {
            // A type missing from the catalogue leaves this object out of the list with no
            // children, so the constructed object is simply dropped.
            if (nameSetList.nameSetList.ContainsKey(type))
            {
                TitleName = nameSetList.nameSetList[type].TitleName;
                _collection = collection;
                // Added before makeChildren so that a title precedes its own rows, which gives the
                // list its depth-first order. _collection must be set first because makeChildren
                // appends to it.
                _collection.Add(this);

                makeChildren(fc, nameSetList);

                // Only top-level titles start visible; deeper rows appear when their parent
                // expands.
                if (Depth == 0)
                {
                    IsVisible = true;
                }
            }
        }
        /// <summary>
        /// Opens a collapsed title through ToggleCollapse so that the change is announced, and
        /// returns false when the title was already open.
        /// </summary>
        private Boolean DoExpand()
        {
            if (!IsExpanded)
            {
                ToggleCollapse();
                return true;
            }
            return false;
        }

        /// <summary>
        /// If the target is a direct child, this title is expanded. Otherwise the nested titles are
        /// asked in order, and when one reports that it opened something, this title is opened too,
        /// so the path down to the target becomes visible. Returns true only when a title changed
        /// from collapsed to expanded. A target whose own title is already open gives false and
        /// leaves the ancestors as they are.
        /// </summary>
        public Boolean DoExpand(ListViewElement target)
        {
            Boolean bRes = false;

            int index = Children.IndexOf(target);
            if (index >= 0)
            {
                bRes = DoExpand();
            }
            else
            {
                foreach (ListViewElement element in Children)
                {
                    ListViewElementTitle elementTitle = element as ListViewElementTitle;
                    if (elementTitle != null)
                    {
                        if (true == (bRes = elementTitle.DoExpand(target)))
                        {
                            DoExpand();
                            break;
                        }
                    }
                }
            }

            return bRes;
        }
        
        private void makeChildren(FeatureCollection fc, NameSetList nameSetList)
        {
            Children = new List<ListViewElement>();

            var key = nameSetList.nameSetList[ListViewType].ChildTemplateName;
            if (key != null)
            {
                // The content row takes this title's depth, while nested titles take Depth+1. For
                // example, a depth-0 title's content row is depth 0 and its sub-group titles are
                // depth 1.
                ListViewElement child = new ListViewElementContent(ListViewType, key, TitleName, fc, Depth);
                Children.Add(child);
                _collection.Add(child);
            }

            var list = nameSetList.nameSetList[ListViewType].Children;
            if (list != null)
            {
                foreach (var x in list)
                {
                    // Children removed from the catalogue by filtering are skipped here, so they
                    // get no title.
                    if (nameSetList.nameSetList.ContainsKey(x))
                    {
                        Children.Add(new ListViewElementTitle(x, _collection, fc, nameSetList, Depth+1));
                    }
                }
            }
        }
        
        /// <summary>
        /// The setter changes child visibility but raises no notification itself; ToggleCollapse
        /// adds the IsExpanded change notification.
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                if (_isExpanded)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
        }

        public void ToggleCollapse()
        {
            IsExpanded = !IsExpanded;
            OnPropertyChanged("IsExpanded");
        }

        /// <summary>
        /// Shows direct children only. Nested titles become visible but keep their collapsed state,
        /// so their own rows stay hidden.
        /// </summary>
        private void Expand()
        {
            if (Children != null && Children.Count > 0)
            {
                foreach (var child in Children)
                {
                    child.IsVisible = true;
                }
            }
        }

        /// <summary>
        /// Collapses any open nested title first, so when this title is reopened its sub-groups
        /// come back closed and their rows stay hidden.
        /// </summary>
        private void Collapse()
        {
            if (Children != null && Children.Count > 0)
            {
                foreach (var child in Children)
                {
                    ListViewElementTitle elementTitle = child as ListViewElementTitle;
                    if (elementTitle != null && elementTitle.IsExpanded)
                    {
                        elementTitle.ToggleCollapse();
                    }
                    child.IsVisible = false;
                }
            }
        }
    }
}
