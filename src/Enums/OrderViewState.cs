namespace Plugin.App.Enums
{
    /// <summary>
    /// Представление заказа
    /// </summary>
    public enum OrderViewState
    {
        /// <summary>
        /// Заказ
        /// </summary>
        Order,

        /// <summary>
        /// Причина отмены
        /// </summary>
        CancelCause,

        /// <summary>
        /// Комментарий
        /// </summary>
        Comment
    }
}
