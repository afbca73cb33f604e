/*
 * Tests the widget view model against the static order and status-button events, and the settings
 * save path against a real file on disk.
 */
using System;
using System.IO;
using System.Reactive.Linq;
using Autofac;
using Plugin.App.Enums;
using Plugin.App.Helpers;
using Plugin.App.Models;
using Plugin.App.Wpf.ViewModel;
using Plugin.App.Wpf.ViewModel.Widget;
using Plugin.Sdk.Services;
using Resto.Front.Api.UI;
using Xunit;

namespace Plugin.App.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public void WidgetKeepsOrdersAndOpenStatusFromEventsUntilDisposed()
        {
            var first = Guid.NewGuid();
            var second = Guid.NewGuid();
            // All dependencies may be null here, because the constructor only stores the logger
            // and subscribes, and the handler checks the logger for null.
            var widget = new WidgetViewModel(null, null, null, null, null, null);

            // Add A with the default New status, Update B InProcessing, Update A Cancelled, Update
            // A null (status kept), Remove B: one order should remain, A, with status Cancelled.
            first.ChangeOrderStatus(OrderListEventType.Add);
            second.ChangeOrderStatus(OrderListEventType.Update, DeliveryOrderStatus.InProcessing);
            first.ChangeOrderStatus(OrderListEventType.Update, DeliveryOrderStatus.Cancelled);
            first.ChangeOrderStatus(OrderListEventType.Update, null);
            second.ChangeOrderStatus(OrderListEventType.Remove);
            RxPluginEventHelper.StatusButton(DeliveryOrderStatus.InProcessing);

            var order = Assert.Single(widget.Orders);
            Assert.Equal(first, order.OrderId);
            Assert.Equal(DeliveryOrderStatus.Cancelled, order.Status);
            Assert.Equal(DeliveryOrderStatus.InProcessing, widget.OpenStatus);

            // After Dispose, neither a remove nor a status-button event changes the state any
            // more.
            widget.Dispose();
            first.ChangeOrderStatus(OrderListEventType.Remove);
            RxPluginEventHelper.StatusButton(DeliveryOrderStatus.New);
            Assert.Single(widget.Orders);
            Assert.Equal(DeliveryOrderStatus.InProcessing, widget.OpenStatus);
        }

        [Fact]
        public void SettingsSaveWritesTheConfigurationOrShowsTheError()
        {
            // A unique temporary file, so runs cannot clash.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            var saved = Settings(path, new ViewManager());
            saved.Configuration.OtherSource = "https://example.org";
            saved.Configuration.MinutesToChangeStatus = 5;

            // Execute().Wait() yields the command's bool result, true on a successful save.
            Assert.True(saved.SaveCommand.Execute().Wait());
            // A fresh store reads the file back, proving the values were really written.
            var loaded = new RemoteConfigurationService<PluginConfiguration>(path).Load();
            Assert.Equal("https://example.org", loaded.OtherSource);
            Assert.Equal(5, loaded.MinutesToChangeStatus);

            var viewManager = new ViewManager();
            // The file sits in a directory that does not exist, so the write throws. The command
            // catches it, returns false, records one error message and creates no file.
            var missingPath = Path.Combine(path + ".missing", "settings.json");
            Assert.False(Settings(missingPath, viewManager).SaveCommand.Execute().Wait());
            Assert.Single(viewManager.ErrorMessages);
            Assert.False(File.Exists(missingPath));
            File.Delete(path);
        }

        /// <summary>
        /// Builds a small container for one view model. IViewManager is not registered, so it is
        /// passed as a NamedParameter that must match the constructor's parameter name. The
        /// returned view model stays usable after the container is disposed, as the test's later
        /// calls show.
        /// </summary>
        private static WidgetSettingsViewModel Settings(string path, IViewManager viewManager)
        {
            var builder = new ContainerBuilder();
            builder.RegisterInstance(new RemoteConfigurationService<PluginConfiguration>(path));
            builder.RegisterType<WidgetSettingsViewModel>();
            using (var container = builder.Build())
                return container.Resolve<WidgetSettingsViewModel>(new NamedParameter("viewManager", viewManager));
        }
    }
}
