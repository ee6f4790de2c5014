/*
 * Builds a navigation tree of pattern content when constructed and switches which content is shown
 * as the selection moves. The constructor creates each ContentBase, calls Init, then adds its
 * _item under a parent: Overview and three category roots at the top, with Factory and Singleton
 * holding their own lessons one level deeper. Tree_SelectionChanged reads the ContentBase back
 * from each node's Tag, hides the old one, shows the new one and records it for getCurrentItem.
 */
using System.Windows;
using System.Windows.Controls;
using PatternExpert.Content;
using PatternExpert.Content.Patterns;

namespace PatternExpert.UserControls
{
    /// <summary>
    /// Interaction logic for SideBar.xaml
    /// </summary>
    public partial class SideBar : UserControl
    {
        /// <summary>
        /// Last content shown through a selection; it is null after construction until a node with
        /// a ContentBase tag is selected.
        /// </summary>
        private ContentBase currentItem;

        public SideBar ()
        {
            InitializeComponent();

            // Holds the category whose _item receives the children that follow, which lets content
            // be reused for each new leaf.
            ContentBase tmpRoot;

            ContentBase content = new Overview();
            // Init runs before each _item is read, here and in every block below; top-level items
            // go straight into PatternTree.
            content.Init();
            this.PatternTree.Items.Add(content._item);
            this.currentItem = content;
            content = new Content.Creational();
            content.Init();
            this.PatternTree.Items.Add(content._item);
            tmpRoot = content;

                content = new AbstractFactory();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Builder();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                // Factory gets its own variable because content is reassigned to its children
                // while baseFactory._item must stay their parent.
                var baseFactory = new Factory();
                baseFactory.Init();
                tmpRoot._item.Items.Add(baseFactory._item);

                    content = new FactorySimple();
                    content.Init();
                    baseFactory._item.Items.Add(content._item);

                    content = new FactoryCreators();
                    content.Init();
                    baseFactory._item.Items.Add(content._item);

                content = new PrototypeSimple();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                // Like Factory, kept in its own variable so that the lesson nests under it.
                var baseSingleton = new Singleton();
                baseSingleton.Init();
                tmpRoot._item.Items.Add(baseSingleton._item);

                    content = new SingletonSimple();
                    content.Init();
                    baseSingleton._item.Items.Add(content._item);

                ((TreeViewItem)tmpRoot._item).IsExpanded = true;

            // Structural follows the same steps as Creational, with all seven of its lessons
            // directly under the category.
            content = new Content.Structural();
            content.Init();
            this.PatternTree.Items.Add(content._item);
            tmpRoot = content;

                content = new Adaptor();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Bridge();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Composite();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new DecoratorPat();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Facade();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Flyweight();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Proxy();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                ((TreeViewItem)tmpRoot._item).IsExpanded = true;

            // Behavioral is the last root, and its eleven lessons also sit directly under it.
            content = new Content.Behavioral();
            content.Init();
            this.PatternTree.Items.Add(content._item);
            tmpRoot = content;

                content = new ChainOfRespon();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new CommandUndo();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Interpreter();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new IteratorSimple();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Mediator();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Memento();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new ObserverSimple();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new State();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Strategy();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new TemplateMethod();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                content = new Visitor();
                content.Init();
                tmpRoot._item.Items.Add(content._item);

                ((TreeViewItem)tmpRoot._item).IsExpanded = true;
                // Clears the Overview reference set earlier, so getCurrentItem returns null until
                // Tree_SelectionChanged records a selection.
                currentItem = null;
        }

        /// <summary>
        /// OldValue and NewValue are cast to TreeViewItem, so any other item type in the tree would
        /// throw here; either may be null, as on the first selection.
        /// </summary>
        private void Tree_SelectionChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            ContentBase oldItem = null, newItem;
            var oldNode = (TreeViewItem) e.OldValue;
            var newNode = (TreeViewItem) e.NewValue;

            if (oldNode != null)
            {
                // The Tag carries the ContentBase behind the node, and a null Tag skips Hide.
                oldItem = (ContentBase)oldNode.Tag;
                if (oldItem != null)
                    oldItem.Hide();
            }

            if (newNode != null)
            {
                // currentItem changes only when the new node has content, so selecting a node with
                // a null Tag keeps the previous item recorded even though it was hidden above.
                newItem = (ContentBase)newNode.Tag;
                if (newItem != null)
                {
                    this.currentItem = newItem;
                    newItem.Show();
                }
            }

            return;
        }

        /// <summary>
        /// Returns the last content shown, or null before any selection with content.
        /// </summary>
        public ContentBase getCurrentItem()
        {
            return this.currentItem;
        }
    }
}
