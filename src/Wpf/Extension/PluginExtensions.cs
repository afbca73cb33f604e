/*
 * Turns the host's terminal and restaurant data into the plug-in's message model, and applies a
 * single changed setting to the plug-in configuration.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Plugin.App.Models;
using Plugin.App.Models.MQModel;
using Resto.Front.Api;

namespace Plugin.App.Wpf.Extension
{
    /// <summary>
    /// Расширения плагина
    /// </summary>
    public static class PluginExtensions
    {
        /// <summary>
        /// Информация о терминале, организации и плагине для MQ-сообщения
        /// </summary>
        /// <param name="operationService">Сервис операций кассы</param>
        public static Terminal GetMqTerminal(this IOperationService operationService)
        {
            // Reads both objects from the host on each call, so the result reflects the host's
            // current values.
            var terminal = operationService.GetHostTerminal();
            var restaurant = operationService.GetHostRestaurant();
            // The plug-in part comes from this assembly. The id is the assembly's GuidAttribute,
            // which must be present and hold a valid Guid or the parse throws. The name is the
            // assembly name, and the version is the assembly version in four parts, such as
            // 1.0.0.0.
            var assembly = typeof(PluginExtensions).Assembly;
            var assemblyName = assembly.GetName();
            return new Terminal
            {
                Id = terminal.Id,
                Name = terminal.Name,
                Description = terminal.Description,
                Organization = new Organization
                {
                    Id = restaurant.Id,
                    Name = restaurant.Name,
                    LegalName = restaurant.LegalName,
                    Address = restaurant.Address,
                    LegalAddress = restaurant.LegalAddress,
                    TaxNumber = restaurant.TaxNumber,
                    IikoUid = restaurant.Uid
                },
                Plugin = new Models.MQModel.Plugin
                {
                    Id = Guid.Parse(assembly.GetCustomAttribute<GuidAttribute>().Value),
                    Name = assemblyName.Name,
                    Version = assemblyName.Version.ToString()
                }
            };
        }

        /// <summary>
        /// Применение изменённого значения к конфигурации
        /// </summary>
        /// <param name="configuration">Конфигурация плагина</param>
        /// <param name="value">Имя и значение настройки</param>
        public static PluginConfiguration ApplyDiffValue(this PluginConfiguration configuration, KeyValuePair<string, object> value)
        {
            // The key matches whatever its case, so "ACTIVEPLUGIN" works. The value must be a
            // boxed bool; a string "true" or a 1 leaves the configuration unchanged, and so does
            // any other key.
            if (string.Equals(value.Key, "activePlugin", StringComparison.OrdinalIgnoreCase) && value.Value is bool isUsagePlugin)
                configuration.IsUsagePlugin = isUsagePlugin;
            // Returns the same instance it changed, so calls can be chained.
            return configuration;
        }
    }
}
