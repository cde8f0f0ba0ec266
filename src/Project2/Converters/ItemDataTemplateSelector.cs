/*
 * Chooses a template for each ribbon item from its ItemType string. The template is looked up as a
 * resource from the container element, and anything unmatched falls back to "Ribbonbutton".
 */
using RibbonApplication.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace RibbonApplication.Converters
{
    public class ItemDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            var frameworkElement = container as FrameworkElement;
            if ((frameworkElement != null) && (item != null))
            {
                // Equals here is an ordinal, case-sensitive comparison, so "Splitbutton" matches
                // but "splitbutton" falls through to the Ribbonbutton template.
                if (item is Ribbon.CustomRibbonItem && (item as Ribbon.CustomRibbonItem).ItemType.Equals("Splitbutton"))
                {
                    return frameworkElement.FindResource("Splitbutton") as DataTemplate;
                }

                if (item is Ribbon.CustomRibbonItem && (item as Ribbon.CustomRibbonItem).ItemType.Equals("separator"))
                {
                    return frameworkElement.FindResource("Separator") as DataTemplate;
                }

                if (item is Ribbon.CustomRibbonItem && (item as Ribbon.CustomRibbonItem).ItemType.Equals("Checkbox"))
                {
                    return frameworkElement.FindResource("Checkbox") as DataTemplate;
                }

                // Any item that matched none of the checks gets this template, including objects
                // that are not CustomRibbonItem.
                return frameworkElement.FindResource("Ribbonbutton") as DataTemplate;
            }
            return null;
        }
    }
}
