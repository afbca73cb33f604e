namespace Plugin.App.Interfaces
{
    /// <summary>
    /// Сервис виджета
    /// </summary>
    public interface IWidgetService
    {
        /// <summary>
        /// Запуск виджета
        /// </summary>
        void Start();

        /// <summary>
        /// Остановка виджета
        /// </summary>
        void Stop();
    }
}
