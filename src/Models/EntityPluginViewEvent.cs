using Plugin.App.Enums;

namespace Plugin.App.Models
{
    /// <summary>
    /// Изменение представления плагина
    /// </summary>
    /// <typeparam name="T">Тип сущности заказа</typeparam>
    public struct EntityPluginViewEvent<T> where T : class
    {
        /// <summary>
        /// Сущность
        /// </summary>
        public T Entity { get; }
        /// <summary>
        /// Представление
        /// </summary>
        public OrderViewState State { get; }

        /// <summary>
        /// Причина отмены
        /// </summary>
        public DeliveryCancelCauseDto CancelCause { get; }

        /// <summary>
        /// Высота представления
        /// </summary>
        public double Height { get; }

        /// <summary>
        /// Комментарий
        /// </summary>
        public string Comment { get; }
    }
}
