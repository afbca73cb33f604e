using System;
using System.Reactive.Subjects;
using Plugin.App.Enums;
using Plugin.App.Models;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Helpers
{
    /// <summary>
    /// Rx хелпер плагина
    /// </summary>
    public static class RxPluginEventHelper
    {
        /// <summary>
        /// Событие изменения представления заказа
        /// </summary>
        public static readonly ISubject<EntityPluginViewEvent<IDeliveryOrder>> ChangeOrderView = new Subject<EntityPluginViewEvent<IDeliveryOrder>>();

        /// <summary>
        /// Событие изменения статуса заказа
        /// </summary>
        public static readonly ISubject<EntityOrderListEvent> ChangeOrderStatusEvent = new Subject<EntityOrderListEvent>();

        /// <summary>
        /// Событие открытия виджета
        /// </summary>
        public static readonly ISubject<bool> ViewIsOrderChanged = new BehaviorSubject<bool>(false);
        
        /// <summary>
        /// Событие для открытия кнопки в WidgetView
        /// </summary>
        public static readonly ISubject<DeliveryOrderStatus> StatusToWidgetButton = new Subject<DeliveryOrderStatus>();

        /// <summary>
        /// Событие для открытия кнопки в WidgetView
        /// </summary>
        /// <param name="deliveryOrderStatus"></param>
        public static void StatusButton(DeliveryOrderStatus deliveryOrderStatus) => StatusToWidgetButton.OnNext(deliveryOrderStatus);

        /// <summary>
        /// Изменение статуса заказа
        /// </summary>
        /// <param name="orderId">Id заказа</param>
        /// <param name="eventType">Тип действия</param>
        /// <param name="status">Статус заказа</param>
        public static void ChangeOrderStatus(this Guid orderId, OrderListEventType eventType, DeliveryOrderStatus? status = DeliveryOrderStatus.New)
        {
            // The status defaults to New when the caller omits it; passing null explicitly sends
            // an event with no status.
            ChangeOrderStatusEvent.OnNext(new EntityOrderListEvent
            {
                OrderStatusInfo = new EntityOrderStatus
                {
                    OrderId = orderId,
                    Status = status,
                },
                EventType = eventType
            });
        }
        
        /// <summary>
        /// Событие перехода к представлению заказа
        /// </summary>
        /// <param name="order">Заказ</param>
        /// <param name="state">Страница</param>
        /// <param name="cancelCause">Причина отмены</param>
        /// <param name="height">Высота окна</param>
        /// <param name="comment">Комментарий</param>
        public static void NavigateOrderView(this IDeliveryOrder order, OrderViewState state, DeliveryCancelCauseDto cancelCause = default,
            double height = default, string comment = default)
        {
            // Optional arguments use default values, so a caller that omits them sends a null
            // cancel cause, a height of 0 and a null comment.
            ChangeOrderView.OnNext(new EntityPluginViewEvent<IDeliveryOrder>(order, state, cancelCause, height, comment));
        }
    }
}
