using System;
using Plugin.App.Enums;

namespace Plugin.App.Models
{
    /// <summary>
    /// Класс изменения статуса заказа
    /// </summary>
    public class EntityOrderStatus
    {
        /// <summary>
        /// Id заказа
        /// </summary>
        public Guid OrderId { get; set; }

        /// <summary>
        /// Статус заказа
        /// </summary>
        public DeliveryOrderStatus? Status { get; set; }
    }
}
