using System;
using Plugin.App.Enums;

namespace Plugin.App.Models.Notification
{
    /// <summary>
    /// DTO информации окна уведомлениий
    /// </summary>
    public class NotificationDto
    {
        /// <summary>
        /// Id уведомления
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Время создания
        /// </summary>
        public string Create { get; set; }

        /// <summary>
        /// Заголовок
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Сообщение
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Уровень уведомления
        /// </summary>
        public NotificationLevel? Level { get; set; }
    }
}
