/*
 * Brings the plug-in up inside the host. A WPF application loop is started on its own thread, and
 * ReactiveUI is told which window serves each of the two view models. An Autofac container then
 * wires the file logger, the host's operation service, the JSON configuration store and the
 * services. After that the constructor adds a plug-ins menu button that opens the settings through
 * the view service, and starts the shared widget service. PluginContext.Operations must be set
 * before construction. Dispose undoes these steps in the order button, container, then WPF
 * dispatcher.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using Autofac;
using Plugin.App.Interfaces;
using Plugin.App.Models;
using Plugin.App.Services;
using Plugin.App.Wpf.View;
using Plugin.App.Wpf.View.Widget;
using Plugin.App.Wpf.ViewModel;
using Plugin.App.Wpf.ViewModel.Widget;
using Plugin.Sdk.Services;
using Plugin.Sdk.Wpf;
using Plugin.Sdk.Wpf.Interfaces;
using ReactiveUI;
using Resto.Front.Api;
using Serilog;
using Splat;
using ILogger = Serilog.ILogger;
using TerminalService.Sdk;
using TerminalService.Sdk.Interfaces;

namespace Plugin.App
{
    /// <summary>
    /// Плагин кассы: создаётся кассой при загрузке и освобождается при её закрытии
    /// </summary>
    public class FrontPlugin : IFrontPlugin
    {
        private readonly IContainer _container;
        private readonly IDisposable _menuButton;

        /// <inheritdoc />
        public FrontPlugin()
        {
            // Runs first and blocks until the WPF application has started, so Application.Current
            // already exists for anything resolved or shown in the later steps.
            StartApplication();
            Locator.CurrentMutable.InitializeReactiveUI();
            // Each factory call makes a new window, so every resolution through ReactiveUI's view
            // locator gets a fresh one rather than a closed one.
            Locator.CurrentMutable.Register(() => new WidgetView(), typeof(IViewFor<WidgetViewModel>));
            Locator.CurrentMutable.Register(() => new WidgetSettingsView(), typeof(IViewFor<WidgetSettingsViewModel>));

            var directory = Path.GetDirectoryName(typeof(FrontPlugin).Assembly.Location);
            var builder = new ContainerBuilder();
            // The log file sits next to the plug-in assembly; a registered instance is disposed
            // with the container, so Dispose also closes this logger.
            builder.RegisterInstance(new LoggerConfiguration().WriteTo.File(Path.Combine(directory, "Plugin.App.log")).CreateLogger()).As<ILogger>();
            // ExternallyOwned keeps ownership with the host, so disposing the container leaves the
            // host's operation service alone.
            builder.RegisterInstance(PluginContext.Operations).As<IOperationService>().ExternallyOwned();
            builder.RegisterInstance(new RemoteConfigurationService<PluginConfiguration>(Path.Combine(directory, "Plugin.App.json")));
            builder.RegisterType<TerminalServiceClient>().As<ITerminalService>();
            builder.RegisterType<DialogService>().As<IDialogService>();
            builder.RegisterType<ViewService>().As<IViewService>();
            // A single shared instance, so later resolves get the same widget service that is
            // started below; the other types get a new instance on every resolve.
            builder.RegisterType<WidgetService>().As<IWidgetService>().SingleInstance();
            builder.RegisterType<OrderService>().As<IOrderService>();
            builder.RegisterType<CauseService>().As<ICauseService>();
            builder.RegisterType<NotificationService>().As<INotificationService>();
            builder.RegisterType<WidgetSettingsViewModel>();
            _container = builder.Build();

            _menuButton = PluginContext.Operations.AddButtonToPluginsMenu("Plugin.App: настройки",
                viewManager => _container.Resolve<IViewService>().ShowConfiguration(viewManager));
            _container.Resolve<IWidgetService>().Start();
        }

        private static void StartApplication()
        {
            // WPF needs an STA thread; the thread is a background thread so it cannot keep the
            // process alive, and Wait returns only once Startup fires inside Run.
            var started = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // OnExplicitShutdown keeps the loop running when windows close; only the
                // InvokeShutdown in Dispose ends it, which lets Run return and the thread finish.
                var application = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
                application.Startup += (sender, args) => started.Set();
                application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            started.Wait();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // The button goes first so its callback can no longer reach the container once that is
            // disposed.
            _menuButton.Dispose();
            _container.Dispose();
            Application.Current?.Dispatcher.InvokeShutdown();
        }
    }
}
