/*
 * Loads the configuration once when built, and offers SaveCommand. The command writes that same
 * object back and yields true. On any exception it shows the message through the host's view
 * manager and yields false.
 */
using System;
using System.Reactive;
using Plugin.App.Models;
using Plugin.Sdk.Services;
using ReactiveUI;
using Resto.Front.Api.UI;

namespace Plugin.App.Wpf.ViewModel
{
    /// <summary>
    /// Модель представления настроек плагина
    /// </summary>
    public class WidgetSettingsViewModel : ReactiveObject
    {
        /// <summary>
        /// Конфигурация плагина
        /// </summary>
        public PluginConfiguration Configuration { get; }

        /// <summary>
        /// Сохранение конфигурации: true, если она сохранена
        /// </summary>
        public ReactiveCommand<Unit, bool> SaveCommand { get; }

        /// <inheritdoc />
        public WidgetSettingsViewModel(IViewManager viewManager, RemoteConfigurationService<PluginConfiguration> configurationService)
        {
            // Edits made through this property are exactly what the save writes, since no copy is
            // taken.
            Configuration = configurationService.Load();
            SaveCommand = ReactiveCommand.Create(() =>
            {
                // The catch turns every failure into a false result, so the command itself does
                // not fault and the window stays open for another try.
                try
                {
                    configurationService.Save(Configuration);
                    return true;
                }
                catch (Exception e)
                {
                    viewManager.ShowErrorPopup(e.Message);
                    return false;
                }
            });
        }
    }
}
