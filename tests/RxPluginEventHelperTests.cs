/*
 * Subscribes to the static streams of RxPluginEventHelper and checks that each helper sends its
 * arguments in the right fields. Test parallelization is off for the assembly because these
 * streams are shared, so a test running at the same time in another class would push its events
 * into these lists.
 */
using System;
using System.Collections.Generic;
using Plugin.App.Enums;
using Plugin.App.Helpers;
using Plugin.App.Models;
using Resto.Front.Api.Data.Orders;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Plugin.App.Tests
{
    public class RxPluginEventHelperTests
    {
        private class DeliveryOrder : IDeliveryOrder
        {
        }

        [Fact]
        public void ChangeOrderStatusSendsIdTypeAndStatus()
        {
            var events = new List<EntityOrderListEvent>();
            var orderId = Guid.NewGuid();
            // Disposing the subscription at the end of the using block keeps events from other
            // tests out of this list.
            using (RxPluginEventHelper.ChangeOrderStatusEvent.Subscribe(events.Add))
            {
                // With the status left out, the event carries New, as the assert on the first
                // event shows.
                orderId.ChangeOrderStatus(OrderListEventType.Update);
                // An explicit null travels as a null status.
                orderId.ChangeOrderStatus(OrderListEventType.Remove, null);
            }

            Assert.Equal(orderId, events[0].OrderStatusInfo.OrderId);
            Assert.Equal(OrderListEventType.Update, events[0].EventType);
            Assert.Equal(DeliveryOrderStatus.New, events[0].OrderStatusInfo.Status);
            Assert.Equal(OrderListEventType.Remove, events[1].EventType);
            Assert.Null(events[1].OrderStatusInfo.Status);
        }

        [Fact]
        public void NavigateOrderViewSendsEachValueInItsPlace()
        {
            var order = new DeliveryOrder();
            var cause = new DeliveryCancelCauseDto();
            var views = new List<EntityPluginViewEvent<IDeliveryOrder>>();
            using (RxPluginEventHelper.ChangeOrderView.Subscribe(views.Add))
                order.NavigateOrderView(OrderViewState.CancelCause, cause, 250, "comment");

            Assert.Same(order, views[0].Entity);
            Assert.Equal(OrderViewState.CancelCause, views[0].State);
            Assert.Same(cause, views[0].CancelCause);
            Assert.Equal(250, views[0].Height);
            Assert.Equal("comment", views[0].Comment);
        }

        [Fact]
        public void StatusButtonSendsItsStatus()
        {
            var statuses = new List<DeliveryOrderStatus>();
            using (RxPluginEventHelper.StatusToWidgetButton.Subscribe(statuses.Add))
                RxPluginEventHelper.StatusButton(DeliveryOrderStatus.Cancelled);

            // Assert.Single also proves that exactly one value was sent.
            Assert.Equal(DeliveryOrderStatus.Cancelled, Assert.Single(statuses));
        }
    }
}
