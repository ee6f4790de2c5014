/*
 * Shows a C# and a C++ code string in two text elements, each filled by its own setter.
 */
using PatternExpert.UserControls;
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert.UserControls
{
    /// <summary>
    /// SideCode.xaml 的交互逻辑
    /// </summary>
    public partial class SideCode : UserControl
    {
        public SideCode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ref argument is only read, so the caller's string stays unchanged.
        /// </summary>
        public void SetCsharp(ref string cSharp)
        {
            this.CsharpCode.Text = cSharp;
        }

        public void SetCplusplus(ref string cPlusPlus)
        {
            this.CplusplusCode.Text = cPlusPlus;
        }
    }
}
