/*
 * Code-behind for the ribbon user control, which only loads its XAML.
 */
using System.Windows.Controls;

namespace RibbonApplication.Views
{
    public partial class RibbonView : UserControl
    {
        public RibbonView()
        {
            InitializeComponent();
        }
    }
}
