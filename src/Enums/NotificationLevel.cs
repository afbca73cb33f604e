namespace Plugin.App.Enums
{
    /// <summary>
    /// Уровень уведомления
    /// </summary>
    public enum NotificationLevel
    {
        /// <summary>
        /// Информация
        /// </summary>
        Info,

        /// <summary>
        /// Предупреждение
        /// </summary>
        Warning,

        /// <summary>
        /// Ошибка
        /// </summary>
        Error
    }
}
