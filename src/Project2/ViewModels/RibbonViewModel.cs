/*
 * Holds the ribbon tabs that Ribbon.ParseXMLRun loads from an XML file. EnableButtons walks the
 * tabs, then their bars, then their items, and sets every item enabled.
 */
using Caliburn.Micro;
using RibbonApplication.Models;
using System.Collections.ObjectModel;

namespace RibbonApplication.ViewModels
{
    class RibbonViewModel : PropertyChangedBase
    {
        public ObservableCollection<Ribbon.CustomRibbonTab> _ribbontabs;

        public ObservableCollection<Ribbon.CustomRibbonTab> CustomRibbonTabs
        {
            get
            {
                return _ribbontabs;
            }
            set
            {
                _ribbontabs = value;
                NotifyOfPropertyChange(() => CustomRibbonTabs);
            }
        }

        public RibbonViewModel()
        {
            // This relative path is resolved against the process's current working directory.
            string fileandFolderNames = @"XMLFiles\ribboncontents.xml";
            // Assigning the field rather than the property raises no change notification, which is
            // harmless here because nothing is bound yet.
            _ribbontabs = Ribbon.ParseXMLRun(fileandFolderNames);
        }

        public void EnableButtons()
        {
            foreach (Ribbon.CustomRibbonTab tab in CustomRibbonTabs)
            {
                foreach (Ribbon.CustomRibbonBar bar in tab.CustomRibbonBars)
                {
                    foreach (Ribbon.CustomRibbonItem item in bar.CustomRibbonItems)
                    {
                        item.IsEnabled = true;
                        // The lambda yields only the member name, so these notifications are
                        // raised by this view model under the names CustomRibbonItems and
                        // CustomRibbonBars, once per item and once per bar.
                        NotifyOfPropertyChange(() => bar.CustomRibbonItems);
                    }
                    NotifyOfPropertyChange(() => tab.CustomRibbonBars);
                }
                NotifyOfPropertyChange(() => CustomRibbonTabs);
            }
        }
    }
}
