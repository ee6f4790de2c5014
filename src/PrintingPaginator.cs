using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace PatternExpert
{
    /// <summary>
    /// Wraps a document's paginator so that its pages are laid out on a page of the given size,
    /// with the given margin on each side.
    /// </summary>
    public class PrintingPaginator : DocumentPaginator
    {
        private DocumentPaginator _paginator;
        private Size _pageSize;
        private Size _margin;

        public PrintingPaginator(DocumentPaginator paginator, Size pageSize, Size margin)
        {
            _paginator = paginator;
            _margin = margin;
            PageSize = pageSize;
        }

        /// <summary>
        /// The inner page moved in by the margin, on a page of the full size.
        /// </summary>
        public override DocumentPage GetPage(int pageNumber)
        {
            DocumentPage page = _paginator.GetPage(pageNumber);

            ContainerVisual moved = new ContainerVisual();
            moved.Children.Add(page.Visual);
            moved.Transform = new TranslateTransform(_margin.Width, _margin.Height);

            return new DocumentPage(moved, _pageSize, new Rect(_pageSize),
                                    new Rect(new Point(_margin.Width, _margin.Height), _paginator.PageSize));
        }

        public override bool IsPageCountValid
        {
            get { return _paginator.IsPageCountValid; }
        }

        public override int PageCount
        {
            get { return _paginator.PageCount; }
        }

        /// <summary>
        /// The full page; the inner paginator lays out the page less the margins.
        /// </summary>
        public override Size PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;
                _paginator.PageSize = new Size(value.Width - 2 * _margin.Width, value.Height - 2 * _margin.Height);
            }
        }

        public override IDocumentPaginatorSource Source
        {
            get { return _paginator.Source; }
        }
    }
}
