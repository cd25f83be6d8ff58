/*
 * Lazily builds two ConstInfo lists on first read and reuses them afterward, with the display list
 * depending on the property bag helper.
 */
using System.Collections.Generic;
using System.Dynamic;
using PrinterExtensionLibrary.AdditionalHelper;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    public partial class ConstInfoMgr
    {
        List<ConstInfo> changeConstInfoList;
        public ConstInfoMgr(PropertyBagHelper propHelper)
        {
            PropBagHelper = propHelper;
        }
        public PropertyBagHelper PropBagHelper { get; set; }
        public List<ConstInfo> ChangeConstInfoList
        {
            get
            {
                // Built only on first read; later reads return the same list, so callers' edits
                // persist.
                if (changeConstInfoList == null)
                {
                    // Assigned before addChangeConstInfo runs, so a nested read of this property
                    // sees a non-null list instead of recursing.
                    changeConstInfoList = new List<ConstInfo>();
                    addChangeConstInfo();
                }
                return changeConstInfoList;
            }
        }
        public List<ConstInfo> DspConstInfoList
        {
            get
            {
                if (dspConstInfoList == null)
                {
                    dspConstInfoList = new List<ConstInfo>();
                    addDspConstInfo();
                    //INBOX対応
                    if (Utilities.isInbox(PropBagHelper))
                    {
                        addInboxDspConstInfo();
                    }
                }
                return dspConstInfoList;
            }
        }
    }
}
