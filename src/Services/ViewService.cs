/*
 * Opens the plugin's two windows: a settings dialog through the dialog service, and a widget
 * window built from the services resolved once in the constructor. ShowWidget queues its work on
 * the WPF dispatcher, so it returns at once and does nothing when there is no current Application.
 * Any failure while building or showing the widget is logged rather than thrown.
 */
using System;
using System.Windows;
using Autofac;
using Plugin.App.Interfaces;
using Plugin.App.Models;
using Plugin.App.Wpf.View.Widget;
using Plugin.App.Wpf.ViewModel;
using Plugin.App.Wpf.ViewModel.Widget;
using Plugin.Sdk.Services;
using Plugin.Sdk.Wpf.Enums;
using Plugin.Sdk.Wpf.Helpers;
using Plugin.Sdk.Wpf.Interfaces;
using ReactiveUI;
using Resto.Front.Api;
using Resto.Front.Api.UI;
using Serilog;
using Splat;
using ILogger = Serilog.ILogger;

namespace Plugin.App.Services
{
    /// <summary>
    /// Сервис представления
    /// </summary>
    public class ViewService : IViewService
    {
        private readonly IDialogService _dialogService;
        private readonly ILogger _logger;
        private readonly IOperationService _operationService;
        private readonly IOrderService _orderService;
        private readonly ICauseService _causeService;
        private readonly INotificationService _notificationService;

        private readonly RemoteConfigurationService<PluginConfiguration> _configurationService;

        /// <inheritdoc />
        public ViewService(ILifetimeScope scope)
        {
            // Every dependency is resolved from the scope here, so a missing registration fails
            // construction rather than a later call.
            _dialogService = scope.Resolve<IDialogService>();
            _causeService = scope.Resolve<ICauseService>();
            _orderService = scope.Resolve<IOrderService>();
            _notificationService = scope.Resolve<INotificationService>();
            _configurationService = scope.Resolve<RemoteConfigurationService<PluginConfiguration>>();
            _operationService = scope.Resolve<IOperationService>();
            _logger = scope.Resolve<ILogger>();
        }

        /// <inheritdoc />
        public void ShowConfiguration(IViewManager viewManager)
        {
            _dialogService.ShowDialog<WidgetSettingsViewModel>(ProcessAttachingType.None, ScreenHelper.GetPrimaryScreen(), new NamedParameter("viewManager", viewManager));
        }

        /// <inheritdoc />
        public void ShowWidget() =>
            Application.Current?.Dispatcher.InvokeAsync(async () =>
            {
                try
                {
                    // Each call builds a fresh view model from the stored services, so two calls
                    // give two independent widgets.
                    var widgetViewModel = new WidgetViewModel(_logger, _operationService, _orderService, _causeService, _notificationService, _configurationService);
                    var widgetView = Locator.Current.GetService<IViewLocator>().ResolveView(widgetViewModel);
                    
                    // The located view must be a Window to be shown; any other view type reaches
                    // the exception below and is only logged.
                    if (widgetView is Window window)
                    {
                        // Assign View Model to the view
                        widgetView.ViewModel = widgetViewModel;
                        // ShowDialog blocks this dispatcher callback, so the queued dispatcher
                        // operation completes only when the widget closes.
                        window.ShowDialog();
                    }
                    else
                    {
                        throw new Exception("ViewModel does not have associated Window");
                    }
                }
                catch (Exception e)
                {
                    _logger?.Error(e, e.Message);
                }
            });
    }
}
