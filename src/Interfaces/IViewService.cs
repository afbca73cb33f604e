using Resto.Front.Api.UI;

namespace Plugin.App.Interfaces
{
    /// <summary>
    /// Сервис представления
    /// </summary>
    public interface IViewService
    {
        /// <summary>
        /// Показать окно настроек плагина
        /// </summary>
        /// <param name="viewManager">Менеджер представлений кассы</param>
        void ShowConfiguration(IViewManager viewManager);

        /// <summary>
        /// Показать виджет
        /// </summary>
        void ShowWidget();
    }
}
