namespace Plugin.App.Enums
{
    /// <summary>
    /// Статус заказа доставки
    /// </summary>
    public enum DeliveryOrderStatus
    {
        /// <summary>
        /// Новый
        /// </summary>
        New,

        /// <summary>
        /// В обработке
        /// </summary>
        InProcessing,

        /// <summary>
        /// Отменён
        /// </summary>
        Cancelled
    }
}
