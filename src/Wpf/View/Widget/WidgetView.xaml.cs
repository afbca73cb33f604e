/*
 * Code-behind of the widget window. It reports through RxWindowHelper.WidgetOpenStatus when the
 * window opens (true) and closes (false), and keeps its view model in DataContext.
 */
using System.Windows;
using Plugin.App.Helpers;
using Plugin.App.Wpf.ViewModel.Widget;
using ReactiveUI;

namespace Plugin.App.Wpf.View.Widget
{
    /// <summary>
    /// Окно виджета заказов доставки
    /// </summary>
    public partial class WidgetView : Window, IViewFor<WidgetViewModel>
    {
        /// <inheritdoc />
        public WidgetView()
        {
            InitializeComponent();
            Loaded += (sender, args) => RxWindowHelper.WidgetOpenStatus.OnNext(true);
            Closed += (sender, args) =>
            {
                RxWindowHelper.WidgetOpenStatus.OnNext(false);
                // Disposing the view model ends its event subscriptions; the null check covers a
                // window that never got one.
                ViewModel?.Dispose();
            };
        }

        /// <inheritdoc />
        public WidgetViewModel ViewModel
        {
            get => (WidgetViewModel)DataContext;
            set => DataContext = value;
        }

        /// <inheritdoc />
        object IViewFor.ViewModel
        {
            get => ViewModel;
            // A value of another type throws InvalidCastException; null passes through.
            set => ViewModel = (WidgetViewModel)value;
        }
    }
}
