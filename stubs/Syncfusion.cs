// Stand-in for Syncfusion's WPF Ribbon (a paid package, not served here): the one control
// that Views/RibbonView.xaml uses, under Syncfusion's XML namespace, as a plain tab control.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Tools.Controls")]

namespace Syncfusion.Windows.Tools.Controls
{
    public class Ribbon : TabControl
    {
    }
}
