// Does the host's part for a try of the plug-in (Windows only: the windows are WPF). Lines:
// "settings" presses the plug-ins menu button, "off" and "on" push IsUsagePlugin through the
// terminal-service stand-in, an empty line disposes the plug-in and ends.
using System;
using Plugin.App;
using Plugin.App.Models;
using Resto.Front.Api;
using Resto.Front.Api.Data.Organization;
using TerminalService.Sdk;

namespace FrontHost
{
    internal static class Program
    {
        private static void Main()
        {
            var operations = new OperationService(
                new Terminal { Id = Guid.NewGuid(), Name = "Касса 1", Description = "Зал" },
                new Restaurant { Id = Guid.NewGuid(), Name = "Ресторан", LegalName = "ООО Ресторан", Address = "ул. Ленина, 1", LegalAddress = "ул. Мира, 2", TaxNumber = 7701234567, Uid = "demo" });
            PluginContext.Operations = operations;
            using (new FrontPlugin())
            {
                string line;
                while (!string.IsNullOrEmpty(line = Console.ReadLine()))
                {
                    if (line == "settings")
                        operations.PressButton("Plugin.App: настройки");
                    else if (line == "off" || line == "on")
                        TerminalServiceClient.PushConfiguration(new PluginConfiguration { IsUsagePlugin = line == "on" });
                }
            }
        }
    }
}
