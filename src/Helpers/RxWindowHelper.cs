using System.Reactive.Subjects;
using System.Windows;

namespace Plugin.App.Helpers
{
    /// <summary>
    /// Rx хелпер окон
    /// </summary>
    public static class RxWindowHelper
    {
        /// <summary>
        /// Виджет - открытие / закрытие
        /// </summary>
        public static readonly ISubject<bool> WidgetOpenStatus = new Subject<bool>();
    }
}
