// Stand-in for Plugin.Sdk.Wpf, which no registry serves: a dialog service that resolves a view
// model, finds its view through ReactiveUI and shows it modally in the middle of a screen.
using System.Windows;
using Autofac;
using Autofac.Core;
using Plugin.Sdk.Wpf.Enums;
using Plugin.Sdk.Wpf.Interfaces;
using ReactiveUI;

namespace Plugin.Sdk.Wpf.Enums
{
    public enum ProcessAttachingType
    {
        None
    }
}

namespace Plugin.Sdk.Wpf.Helpers
{
    public static class ScreenHelper
    {
        public static Rect GetPrimaryScreen() => SystemParameters.WorkArea;
    }
}

namespace Plugin.Sdk.Wpf.Interfaces
{
    public interface IDialogService
    {
        void ShowDialog<TViewModel>(ProcessAttachingType attachingType, Rect screen, params Parameter[] parameters) where TViewModel : class;
    }
}

namespace Plugin.Sdk.Wpf
{
    public class DialogService : IDialogService
    {
        private readonly ILifetimeScope _scope;

        public DialogService(ILifetimeScope scope)
        {
            _scope = scope;
        }

        public void ShowDialog<TViewModel>(ProcessAttachingType attachingType, Rect screen, params Parameter[] parameters) where TViewModel : class =>
            Application.Current.Dispatcher.Invoke(() =>
            {
                var viewModel = _scope.Resolve<TViewModel>(parameters);
                var view = ViewLocator.Current.ResolveView(viewModel);
                view.ViewModel = viewModel;
                var window = (Window)view;
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.Loaded += (sender, args) =>
                {
                    window.Left = screen.Left + (screen.Width - window.ActualWidth) / 2;
                    window.Top = screen.Top + (screen.Height - window.ActualHeight) / 2;
                };
                window.ShowDialog();
            });
    }
}
