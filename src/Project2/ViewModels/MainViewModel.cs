/*
 * Acts as the root screen exported to MEF. It creates its RibbonViewModel when constructed, and
 * Button_Click hands off to it to enable every ribbon item.
 */
using Caliburn.Micro;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace RibbonApplication.ViewModels
{
    [Export(typeof(MainViewModel))]
    internal class MainViewModel : Screen, INotifyPropertyChanged
    {
        public RibbonViewModel Ribbon { get; private set; }

        [ImportingConstructor]
        public MainViewModel()
        {
            Ribbon = new RibbonViewModel();
        }

        public void Button_Click()
        {
            Ribbon.EnableButtons();
        }


        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            // Copying the handler to a local means an unsubscribe between the null check and the
            // call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
