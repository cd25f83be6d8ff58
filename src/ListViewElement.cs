/*
 * Base of the panel rows: it fixes a row's group, template name and tree depth when it is built,
 * and keeps a settable title and visibility. Only a visibility change raises PropertyChanged, so a
 * bound view can show or hide the row.
 */
using System.ComponentModel;

namespace PrinterExtensionLibrary.AdditionalHelper
{
    /// <summary>
    /// Base of the panel rows: the group a row shows, its template, its depth in the tree and
    /// whether it is visible.
    /// </summary>
    public abstract class ListViewElement : INotifyPropertyChanged
    {
        private bool _isVisible;

        protected ListViewElement(LISTVIEWGROUPTYPE type, string templateName, int depth)
        {
            ListViewType = type;
            TemplateName = templateName;
            Depth = depth;
        }

        public LISTVIEWGROUPTYPE ListViewType { get; private set; }

        public string TemplateName { get; private set; }

        public int Depth { get; private set; }

        public string TitleName { get; set; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                // Raised on every set, even when the value is unchanged.
                OnPropertyChanged("IsVisible");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copied first so that a handler removed after the null check cannot cause a null
            // call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
