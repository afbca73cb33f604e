using System;
using System.Collections.ObjectModel;
using Plugin.App.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Data.Organization;

namespace Plugin.App.Models
{
    /// <inheritdoc />
    public class OrderModel : ReactiveObject
    {
        /// <summary>
        /// Статус заказа
        /// </summary>
        [Reactive]
        public DeliveryOrderStatus Status { get; set; }

        /// <summary>
        /// Сумма заказа
        /// </summary>
        [Reactive]
        public decimal OrderSum { get; set; }

        /// <summary>
        /// Онлайн оплата
        /// </summary>
        [Reactive]
        public bool IsPaymentOrder { get; set; }

        /// <summary>
        /// Тип заказа
        /// </summary>
        [Reactive]
        public OrderServiceTypes DeliveryType { get; set; }

        /// <summary>
        /// Источник доставки
        /// </summary>
        [Reactive]
        public Uri DeliverySource { get; set; }

        /// <summary>
        /// Собственная служба доставки
        /// </summary>
        [Reactive]
        public bool IsOwnDelivery { get; set; }

        /// <summary>
        /// Время создания заказа
        /// </summary>
        [Reactive]
        public DateTime CreateTimeOrder { get; set; }
        
        /// <summary>
        /// Зона доставки
        /// </summary>
        [Reactive]
        public string DeliveryZone { get; set; }
        
        /// <summary>
        /// Комментарий
        /// </summary>
        [Reactive]
        public string Comment { get; set; }

        /// <summary>
        /// Номер заказа
        /// </summary>
        [Reactive]
        public int OrderNumber { get; set; }

        /// <summary>
        /// Длительность
        /// </summary>
        [Reactive]
        public TimeSpan Duration { get; set; }

        /// <summary>
        /// Смещение времени передачи
        /// </summary>
        [Reactive]
        public int StepTimeTransfer { get; set; }

        /// <summary>
        /// Id заказа
        /// </summary>
        [Reactive]
        public Guid OrderId { get; set; }

        /// <summary>
        /// Коллекция блюд
        /// </summary>
        [Reactive]
        public ObservableCollection<OrderDishDto> DishList { get; set; }

        /// <summary>
        /// Время передачи
        /// </summary>
        [Reactive]
        public TimeSpan TimeTransfer { get; set; }

        /// <summary>
        /// Ожидаемое время доставки
        /// </summary>
        [Reactive]
        public DateTime ExpectedDeliverTime { get; set; }

        /// <inheritdoc />
        public OrderModel()
        {
            // The dish list starts empty rather than null, so bindings and additions work before
            // any dishes are loaded.
            DishList = new ObservableCollection<OrderDishDto>();
        }
    }
}
