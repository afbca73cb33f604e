/*
 * Drives the widget's lifetime from the plugin's on/off setting. Start shows the widget, publishes
 * true on the shared ViewIsOrderChanged subject, subscribes to remote configuration updates and
 * marks the terminal as started. Each update becomes an "activePlugin" pair for StatusHandler,
 * which republishes the flag, opens or closes the widget when the flag differs from IsActivated,
 * and writes the pair back into the stored configuration. Dispose, also called from the finalizer,
 * clears the started mark and drops the update subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Windows;
using Plugin.App.Helpers;
using Plugin.App.Interfaces;
using Plugin.App.Models;
using Plugin.App.Wpf.Extension;
using Plugin.App.Wpf.View.Widget;
using Plugin.Sdk.Services;
using ReactiveUI.Fody.Helpers;
using Resto.Front.Api;
using Serilog;
using TerminalService.Sdk.Extensions;

namespace Plugin.App.Services
{
    /// <inheritdoc />
    public class WidgetService : IWidgetService, IDisposable
    {
        private ILogger _logger;
        private IViewService _viewService;
        private readonly CompositeDisposable _disposable;
        private readonly Models.MQModel.Terminal _terminal;
        private RemoteConfigurationService<PluginConfiguration> _configurationService;
        private readonly Random _random;
        /// <summary>
        /// Whether the widget is believed open; StatusHandler compares each incoming flag with it
        /// to decide whether to act.
        /// </summary>
        [Reactive] private bool IsActivated { get; set; }
        private readonly TerminalService.Sdk.Interfaces.ITerminalService _terminalService;

        /// <inheritdoc />
        public WidgetService(ILogger logger,
            IOperationService operationService,
            IViewService viewService,
            TerminalService.Sdk.Interfaces.ITerminalService terminalService,
            RemoteConfigurationService<PluginConfiguration> configurationService)
        {
            _logger = logger;
            _viewService = viewService;
            _configurationService = configurationService;
            _disposable = new CompositeDisposable();
            _terminal = operationService.GetMqTerminal();
            _random = new Random();
            _terminalService = terminalService;
        }

        /// <inheritdoc />
        public void Start()
        {
            _logger?.Information("Starting widget service");
            _viewService.ShowWidget();
            IsActivated = true;
            RxPluginEventHelper.ViewIsOrderChanged.OnNext(IsActivated);
            // The subscription is kept in the composite so that Dispose ends it.
            _disposable.Add(_terminalService.SubscribeUpdateConfiguration<PluginConfiguration>(config => StatusHandler(new KeyValuePair<string, object>("activePlugin", config.IsUsagePlugin))));
            _terminal.IsStarted = true;
        }

        private void StatusHandler(KeyValuePair<string, object> value)
        {
            if (string.Equals(value.Key, "activePlugin", StringComparison.CurrentCultureIgnoreCase)
                && value.Value is bool data)
            {
                _logger?.Information($"[D] Initialize dish list. Count position - {_random.Next(0, data.GetHashCode())}");
                RxPluginEventHelper.ViewIsOrderChanged.OnNext(data);
                // An unchanged flag returns here, so the configuration save at the end of the
                // method is skipped for it.
                if (IsActivated == data)
                    return;

                if (data)
                {
                    _viewService.ShowWidget();
                    IsActivated = data;
                }
                else
                {
                    // Closing runs synchronously on the UI thread and picks the first open
                    // WidgetView. IsActivated changes only inside this callback, so with no
                    // current Application it keeps its old value.
                    Application.Current?.Dispatcher.Invoke(() =>
                    {
                        var window = Application.Current
                            ?.Windows
                            .Cast<Window>()
                            .FirstOrDefault(q => q.GetType() == typeof(WidgetView));
                        window?.Close();
                        IsActivated = data;
                    });
                }
            }
            // Reached for a changed flag and for any pair whose key or value does not match above:
            // the stored configuration is loaded, the pair is applied to it, and it is saved.
            _configurationService.Save(_configurationService.Load().ApplyDiffValue(value));
        }

        /// <inheritdoc />
        public void Stop()
        {
            // Only clears the started mark; the widget and the update subscription stay until
            // Dispose.
            _terminal.IsStarted = false;
        }

        ~WidgetService()
        {
            Dispose();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Stop();
            _disposable?.Dispose();
        }
    }
}
