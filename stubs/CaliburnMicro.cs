// Stand-in for Caliburn.Micro (not served here): only the members that Project2 calls, with
// the view lookup by name and the two x:Name conventions that its views use.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace Caliburn.Micro
{
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
        }
    }

    /// <summary>
    /// Empty in this stub; Caliburn.Micro's Screen adds activation and DisplayName.
    /// </summary>
    public class Screen : PropertyChangedBase
    {
    }

    public class BootstrapperBase
    {
        protected void Initialize()
        {
            Configure();
            Application.Current.Startup += OnStartup;
            Application.Current.Exit += OnExit;
        }

        protected virtual void Configure()
        {
        }

        protected virtual void OnStartup(object sender, StartupEventArgs e)
        {
        }

        protected virtual void OnExit(object sender, EventArgs e)
        {
        }

        protected virtual object GetInstance(Type service, string key)
        {
            return Activator.CreateInstance(service);
        }

        // The window manager comes from the container, as the root view model does.
        protected void DisplayRootViewFor<TViewModel>()
        {
            ((IWindowManager)GetInstance(typeof(IWindowManager), null)).ShowWindow(GetInstance(typeof(TViewModel), null));
        }
    }

    public interface IWindowManager
    {
        void ShowWindow(object rootModel);
    }

    public class WindowManager : IWindowManager
    {
        public void ShowWindow(object rootModel)
        {
            ((Window)ViewFor(rootModel)).Show();
        }

        // RibbonApplication.ViewModels.XViewModel is shown by RibbonApplication.Views.XView, bound by x:Name:
        // a ContentControl named after a property shows that property's view model, a Button named after a method calls it.
        static FrameworkElement ViewFor(object model)
        {
            Type type = model.GetType();
            var view = (FrameworkElement)Activator.CreateInstance(type.Assembly.GetType(type.FullName.Replace("ViewModel", "View")));
            view.DataContext = model;
            foreach (var property in type.GetProperties())
            {
                if (view.FindName(property.Name) is ContentControl control)
                {
                    control.Content = ViewFor(property.GetValue(model));
                }
            }
            foreach (var method in type.GetMethods())
            {
                if (view.FindName(method.Name) is Button button)
                {
                    // No Can guard is checked here, unlike Caliburn.Micro, which disables the
                    // button while it is false.
                    button.Click += (sender, e) => method.Invoke(model, null);
                }
            }
            return view;
        }
    }
}
