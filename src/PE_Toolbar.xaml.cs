using System.Windows.Controls;

namespace PatternExpert
{
    /// <summary>
    /// Interaction logic for PE_Toolbar.xaml
    /// </summary>
    public partial class PE_Toolbar : UserControl
    {
        public PE_Toolbar()
        {
            InitializeComponent();
        }
    }
}
