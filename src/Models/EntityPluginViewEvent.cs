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

        /// <summary>
        /// Изменение представления плагина
        /// </summary>
        /// <param name="entity">Сущность</param>
        /// <param name="state">Представление</param>
        /// <param name="cancelCause">Причина отмены</param>
        /// <param name="height">Высота представления</param>
        /// <param name="comment">Комментарий</param>
        public EntityPluginViewEvent(T entity, OrderViewState state, DeliveryCancelCauseDto cancelCause, double height, string comment)
        {
            Entity = entity;
            State = state;
            CancelCause = cancelCause;
            Height = height;
            Comment = comment;
        }
    }
}
