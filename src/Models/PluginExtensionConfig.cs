namespace Plugin.App.Models
{
    /// <summary>
    /// Конфигурация для доступа к расширенному функционалу внешнего плагина
    /// </summary>
    public class PluginExtensionConfig
    {
        /// <summary>
        /// Ссылка на Iiko web server
        /// </summary>
        public string IikoWebServer { get; set; }
    }
}
