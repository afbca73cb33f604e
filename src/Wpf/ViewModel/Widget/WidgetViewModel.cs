/*
 * Keeps the widget's order list and the status of the last pressed status button in step with two
 * static event streams of RxPluginEventHelper. Both subscriptions sit in one CompositeDisposable,
 * so Dispose stops all further updates. Only the logger is used among the constructor's
 * dependencies, and it may be null.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using Plugin.App.Enums;
using Plugin.App.Helpers;
using Plugin.App.Interfaces;
using Plugin.App.Models;
using Plugin.Sdk.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Resto.Front.Api;
using Serilog;

namespace Plugin.App.Wpf.ViewModel.Widget
{
    /// <summary>
    /// Модель представления виджета заказов доставки
    /// </summary>
    public class WidgetViewModel : ReactiveObject, IDisposable
    {
        private readonly ILogger _logger;
        private readonly CompositeDisposable _disposable = new CompositeDisposable();

        /// <summary>
        /// Заказы
        /// </summary>
        public ObservableCollection<OrderModel> Orders { get; } = new ObservableCollection<OrderModel>();

        /// <summary>
        /// Статус, кнопку которого открывает виджет
        /// </summary>
        [Reactive]
        public DeliveryOrderStatus? OpenStatus { get; set; }

        /// <inheritdoc />
        public WidgetViewModel(ILogger logger,
            IOperationService operationService,
            IOrderService orderService,
            ICauseService causeService,
            INotificationService notificationService,
            RemoteConfigurationService<PluginConfiguration> configurationService)
        {
            _logger = logger;
            _disposable.Add(RxPluginEventHelper.ChangeOrderStatusEvent.Subscribe(OrderStatusHandler));
            _disposable.Add(RxPluginEventHelper.StatusToWidgetButton.Subscribe(status => OpenStatus = status));
        }

        /// <summary>
        /// Uses the id to find the order. Remove drops it, and for an unknown id
        /// Orders.Remove(null) changes nothing. Add or Update creates the entry only when the id is
        /// absent, so each id appears at most once through this handler. A null status keeps the
        /// earlier one. For example, Add A, Update B InProcessing, Update A Cancelled, Update A
        /// null, Remove B leaves only A, with status Cancelled.
        /// </summary>
        private void OrderStatusHandler(EntityOrderListEvent orderEvent)
        {
            var info = orderEvent.OrderStatusInfo;
            _logger?.Information($"Order {info.OrderId}: {orderEvent.EventType}, status {info.Status}");
            var order = Orders.FirstOrDefault(q => q.OrderId == info.OrderId);
            if (orderEvent.EventType == OrderListEventType.Remove)
            {
                Orders.Remove(order);
                return;
            }

            if (order == null)
            {
                order = new OrderModel { OrderId = info.OrderId };
                Orders.Add(order);
            }

            if (info.Status.HasValue)
                order.Status = info.Status.Value;
        }

        /// <inheritdoc />
        public void Dispose()
        {
            _disposable.Dispose();
        }
    }
}
