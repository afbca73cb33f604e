namespace Plugin.App.Models
{
    /// <summary>
    /// Конфигурация плагина
    /// </summary>
    public class PluginConfiguration
    {
        /// <summary>
        /// Ссылка на Яндекс еда
        /// </summary>
        public string YandexEatSource { get; set; }

        /// <summary>
        /// Ссылка на Клуб доставок
        /// </summary>
        public string DeliveryClubSource { get; set; }

        /// <summary>
        /// Ссылка на СД
        /// </summary>
        public string OwnDeliverySource { get; set; }

        /// <summary>
        /// Ссылка на другой источник доставки
        /// </summary>
        public string OtherSource { get; set; }

        /// <summary>
        /// Перевод в состояние "В обработке" через минуты
        /// </summary>
        public int MinutesToChangeStatus { get; set; } = 10;

        /// <summary>
        /// Шаг варьирования времени передачи
        /// </summary>
        public int StepTimeTransferDelivery { get; set; } = 15;

        /// <summary>
        /// Шаг варьирования времени передачи предзаказа
        /// </summary>
        public int StepTimeTransferPreorder { get; set; } = 15;

        /// <summary>
        /// Включить / Отключить плагин
        /// </summary>
        public bool IsUsagePlugin { get; set; } = true;

        /// <summary>
        /// Включить / Отключить звуковое оповещения при создании любого заказа
        /// </summary>
        public bool IsEnableSoundNotification { get; set; }

        /// <summary>
        /// Is debug system
        /// </summary>
        public bool IsDebug { get; set; }
    }
}
