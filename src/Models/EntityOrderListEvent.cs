using Plugin.App.Enums;

namespace Plugin.App.Models
{
    /// <summary>
    /// Класс события списка заказов
    /// </summary>
    public class EntityOrderListEvent
    {
        /// <summary>
        /// Тип события
        /// </summary>
        public OrderListEventType EventType { get; set; }
        
        /// <summary>
        /// Информация о изменении статуса заказа
        /// </summary>
        public EntityOrderStatus OrderStatusInfo { get; set; }
    }
}
