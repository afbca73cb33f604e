namespace Plugin.App.Enums
{
    /// <summary>
    /// Тип события списка заказов
    /// </summary>
    public enum OrderListEventType
    {
        /// <summary>
        /// Добавление
        /// </summary>
        Add,

        /// <summary>
        /// Изменение
        /// </summary>
        Update,

        /// <summary>
        /// Удаление
        /// </summary>
        Remove
    }
}
