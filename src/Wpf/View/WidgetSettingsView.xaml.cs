/*
 * Code-behind of the settings window, which keeps its view model in DataContext and closes itself
 * after a successful save.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using Plugin.App.Wpf.ViewModel;
using ReactiveUI;

namespace Plugin.App.Wpf.View
{
    /// <summary>
    /// Окно настроек плагина
    /// </summary>
    public partial class WidgetSettingsView : Window, IViewFor<WidgetSettingsViewModel>
    {
        /// <inheritdoc />
        public WidgetSettingsView()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        public WidgetSettingsViewModel ViewModel
        {
            get => (WidgetSettingsViewModel)DataContext;
            set
            {
                DataContext = value;
                // Each assignment adds a subscription, and value must not be null. Only a true
                // result, meaning the save succeeded, closes the window. Dispatcher.Invoke runs
                // Close on the window's thread whichever thread the result arrives on.
                value.SaveCommand.Where(saved => saved).Subscribe(_ => Dispatcher.Invoke(Close));
            }
        }

        /// <inheritdoc />
        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (WidgetSettingsViewModel)value;
        }
    }
}
