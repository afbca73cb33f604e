using System;

namespace Plugin.App.Models.MQModel
{
    /// <summary>
    /// MQ-Сообщение об информации плагина о плагине
    /// </summary>
    public class Plugin
    {
        /// <summary>
        /// Id плагина
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Имя плагина
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Версия плагина
        /// </summary>
        public string Version { get; set; }
    }
}
