/*
 * Picks the XAML template for drop-down ribbon entries. When the item is a
 * Ribbon.CustomRibbonDropDown, the resource keyed "combo" is looked up from the container element
 * upwards. Any other item, or a null item or container, gets null.
 */
using RibbonApplication.Models;
using RibbonApplication.ViewModels;
using System.Windows;
using System.Windows.Controls;
namespace RibbonApplication.Converters
{
    public class DropDownConverter: DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var frameworkElement = container as FrameworkElement;
            

                if (frameworkElement != null)
                {
                if (item != null)
                {
                    if (item is Ribbon.CustomRibbonDropDown)
                    {
                        // FindResource throws if no resource named "combo" is reachable from this
                        // element.
                        return frameworkElement.FindResource("combo") as DataTemplate;
                    }
                }
            }
            

            return null;
        }
    }
}
