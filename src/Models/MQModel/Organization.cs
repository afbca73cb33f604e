using System;

namespace Plugin.App.Models.MQModel
{
    /// <summary>
    /// MQ-Сообщение об информации плагина о организации (ресторане)
    /// </summary>
    public class Organization
    {
        /// <summary>
        /// Id организации
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Наименование организации
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Юридическое имя 
        /// </summary>
        public string LegalName { get; set; }

        /// <summary>
        /// Адрес организации
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Юридический адрес организации
        /// </summary>
        public string LegalAddress { get; set; }

        /// <summary>
        /// Налоговый номер
        /// </summary>
        public long TaxNumber { get; set; }

        /// <summary>
        /// Iiko Uid организации
        /// </summary>
        public string IikoUid { get; set; }
    }
}
