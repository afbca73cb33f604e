using System;
using Plugin.App.Enums;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Models
{
    /// <summary>
    /// DTO заказа
    /// </summary>
    public class OrderDto
    {
        /// <summary>
        /// Id заказа
        /// </summary>
        public Guid OrderId { get; set; }

        /// <summary>
        /// Заказ доставки
        /// </summary>
        public IDeliveryOrder Order { get; set; }

        /// <summary>
        /// Представление
        /// </summary>
        public OrderViewState State { get; set; }

        /// <summary>
        /// Модель представления заказа
        /// </summary>
        public object OrderVM { get; set; }
    }
}
