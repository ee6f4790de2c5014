using System.Windows.Controls;

namespace PatternExpert.Content
{
    /// <summary>
    /// Base of every entry in the side bar tree. A page sets its header and tool tip in its
    /// constructor, Init makes the tree item for it, and Show and Hide put its view in the main
    /// window and take it out again.
    /// </summary>
    public abstract class ContentBase
    {
        protected string _Header;
        protected string _ToolTip;

        /// <summary>
        /// The tree item made by Init. Its Tag points back at this page, so the side bar can find
        /// the page of a selected item.
        /// </summary>
        public ItemsControl _item;

        public void Init()
        {
            TreeViewItem item = new TreeViewItem();
            item.Header = _Header;
            item.ToolTip = _ToolTip;
            item.Tag = this;
            _item = item;
        }

        public abstract void Show();

        public abstract void Hide();
    }
}
