using System;

namespace Plugin.App.Models.MQModel
{
    /// <summary>
    /// MQ-Сообщение об информации плагина о терминале
    /// </summary>
    public class Terminal
    {
        /// <summary>
        /// Id терминала
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Имя терминала
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Описание терминала
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Флаг запуска плагина на терминала
        /// </summary>
        public bool? IsStarted { get; set; }

        /// <summary>
        /// Информация об организации
        /// </summary>
        public Organization Organization { get; set; }

        /// <summary>
        /// Информация о плагине
        /// </summary>
        public Plugin Plugin { get; set; }
    }
}
