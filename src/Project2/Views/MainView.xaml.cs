/*
 * Code-behind for the main window, which only loads its XAML content.
 */
using System.Windows;

    namespace RibbonApplication.Views
    {
        public partial class MainView : Window
        {
            public MainView()
            {
                InitializeComponent();
            }
        }
    }
