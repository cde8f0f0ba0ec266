using Caliburn.Micro;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;

namespace RibbonApplication.Models
{
    class Ribbon
    {
        public class CustomRibbonTab
        {
            public CustomRibbonTab()
            {
                CustomRibbonBars = new ObservableCollection<CustomRibbonBar>();
            }
            public string TabHeader { get; set; }
            public ObservableCollection<CustomRibbonBar> CustomRibbonBars { get; set; }
        }

        public class CustomRibbonBar
        {

            public CustomRibbonBar()
            {
                CustomRibbonItems = new ObservableCollection<CustomRibbonItem>();
            }
            public string BarHeader { get; set; }
            public ObservableCollection<CustomRibbonItem> CustomRibbonItems { get; set; }

        }

        /// <summary>
        /// Only IsEnabled raises change notifications. The other properties are read once when
        /// bound.
        /// </summary>
        public class CustomRibbonItem : PropertyChangedBase
        {
            public CustomRibbonItem()
            {
                // An item built with this constructor keeps IsEnabled false, because the backing
                // field is never set here.
                ItemType = "";
                IsBoolean = true;
                ToolTip = "";
                CustomRibbonDropDowns = new ObservableCollection<CustomRibbonDropDown>();
            }
            public string ItemHeader { get; set; }
            public string Image { get; set; }
            public bool IsBoolean { get; set; }
            public bool IsLarge { get; set; }
            public string ItemType { get; set; }
            public ObservableCollection<CustomRibbonDropDown> CustomRibbonDropDowns { get; set; }
            public string ToolTip { get; set; }
            bool _isenabled;
            public bool IsEnabled
            {
                get
                {
                    return _isenabled;
                }
                set
                {
                    _isenabled = value;
                    NotifyOfPropertyChange(() => IsEnabled);
                }
            }
        }

        public class CustomRibbonDropDown
        {
            public CustomRibbonDropDown()
            {

            }
            public string DropDownHeader { get; set; }
        }

        /// <summary>
        /// Builds the tab &gt; bar &gt; item &gt; dropdown tree from the XML file. Every tab, bar,
        /// item and dropdown node must have a "name" attribute, otherwise .Value throws
        /// NullReferenceException.
        /// </summary>
        public static ObservableCollection<CustomRibbonTab> ParseXMLRun(string ribbon_file_path)
        {

            XmlDocument xmldoc = new XmlDocument();
            // A null resolver stops external DTDs and entities from being fetched.
            xmldoc.XmlResolver = null;

            string currdir = System.Environment.CurrentDirectory;
            // The path is resolved two levels above the working directory. For example,
            // C:\app\bin\Debug plus XMLFiles\ribboncontents.xml gives
            // C:\app\XMLFiles\ribboncontents.xml.
            xmldoc.Load(Path.GetFullPath(Path.Combine(currdir, @"..\..\" + ribbon_file_path)));

            // "//tab" matches tab elements at any depth. Bars and items are taken as the direct
            // ChildNodes, so comments or text among them also count.
            XmlNodeList tabNodes = xmldoc.SelectNodes("//tab");

            ObservableCollection<CustomRibbonTab> newTabs = new ObservableCollection<CustomRibbonTab>();
            for (int i = 0; i < tabNodes.Count; i++)
            {
                string tabheader = tabNodes.Item(i).Attributes["name"].Value;
                XmlNodeList barNodes = tabNodes.Item(i).ChildNodes;
                ObservableCollection<CustomRibbonBar> customRibbonBars = new ObservableCollection<CustomRibbonBar>();

                for (int j = 0; j < barNodes.Count; j++)
                {
                    string barHeader = barNodes.Item(j).Attributes["name"].Value;
                    XmlNodeList itemNodes = barNodes.Item(j).ChildNodes;
                    ObservableCollection<CustomRibbonItem> customRibbonItems = new ObservableCollection<CustomRibbonItem>();

                    for (int k = 0; k < itemNodes.Count; k++)
                    {
                        string itemHeader = itemNodes.Item(k).Attributes["name"].Value;
                        // An item with no child nodes takes the constructor defaults: empty type,
                        // empty tooltip, not large, and disabled.
                        if (itemNodes.Item(k).HasChildNodes)
                        {
                            XmlNodeList propertyNodes = itemNodes.Item(k).ChildNodes;
                            bool islarge = false;
                            string image = "";
                            string itemtype = "";
                            string tooltip = "";
                            bool isenabled = true;
                            ObservableCollection<CustomRibbonDropDown> customRibbonDropdowns = new ObservableCollection<CustomRibbonDropDown>();

                            // Properties are read by position, not by name: 0 size, 1 image, 2
                            // type, 3 tooltip, 4 enabled. Fewer than five children, or a missing
                            // attribute, throws.
                            string islargeString = propertyNodes.Item(0).Attributes["bool"].Value;
                            // Only the exact string "true" makes the item large. Any other value
                            // leaves it small.
                            if(islargeString.Equals("true"))
                            {
                                islarge = true;
                            }
                            image = propertyNodes.Item(1).Attributes["location"].Value;
                            itemtype = propertyNodes.Item(2).Attributes["type"].Value;
                            tooltip = propertyNodes.Item(3).Attributes["content"].Value;
                            string isenabledString = propertyNodes.Item(4).Attributes["enabled"].Value;

                            // Enabled is the default. Only the exact string "false" disables the
                            // item.
                            if (isenabledString.Equals("false"))
                            {
                                isenabled = false;
                            }

                            // Dropdown entries are nested inside the type node (position 2), not
                            // directly under the item.
                            if (propertyNodes.Item(2).HasChildNodes)
                            {
                                XmlNodeList dropdownNodes = propertyNodes.Item(2).ChildNodes;
                                for (int l = 0; l < dropdownNodes.Count; l++)
                                {
                                    string dropdownheader = dropdownNodes.Item(l).Attributes["name"].Value;
                                    CustomRibbonDropDown customRibbonDropdown = new CustomRibbonDropDown() { DropDownHeader = dropdownheader };
                                    customRibbonDropdowns.Add(customRibbonDropdown);
                                }
                            }
                            CustomRibbonItem customRibbonItem = new CustomRibbonItem()
                            {
                                ItemHeader = itemHeader,
                                IsLarge = islarge,
                                Image = image,
                                ItemType = itemtype,
                                CustomRibbonDropDowns = customRibbonDropdowns,
                                ToolTip = tooltip,
                                IsEnabled = isenabled
                            };
                            customRibbonItems.Add(customRibbonItem);
                        }
                        else
                        {
                            CustomRibbonItem customRibbonItem = new CustomRibbonItem() { ItemHeader = itemHeader };
                            customRibbonItems.Add(customRibbonItem);
                        }
                    }


                    CustomRibbonBar customRibbonBar = new CustomRibbonBar()
                    {
                        BarHeader = barHeader,
                        CustomRibbonItems = customRibbonItems
                    };
                    customRibbonBars.Add(customRibbonBar);
                }

                CustomRibbonTab customRibbonTab = new CustomRibbonTab()
                {
                    TabHeader = tabheader,
                    CustomRibbonBars = customRibbonBars
                };
                newTabs.Add(customRibbonTab);



            }

            return newTabs;
        }

    }
}
