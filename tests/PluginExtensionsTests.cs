/*
 * Checks the two plug-in extensions: setting-diff application on a fresh configuration, and the
 * message model built from a stub host.
 */
using System;
using System.Collections.Generic;
using Plugin.App.Models;
using Plugin.App.Wpf.Extension;
using Resto.Front.Api;
using Resto.Front.Api.Data.Organization;
using Xunit;

namespace Plugin.App.Tests
{
    public class PluginExtensionsTests
    {
        [Fact]
        public void ApplyDiffValueSetsOnlyActivePlugin()
        {
            var configuration = new PluginConfiguration();

            // The upper-case key still matches. Assert.Same proves the call returns the very
            // instance it changed.
            Assert.Same(configuration, configuration.ApplyDiffValue(new KeyValuePair<string, object>("ACTIVEPLUGIN", false)));
            Assert.False(configuration.IsUsagePlugin);
            // A different key is ignored even when its value is a bool, so neither IsDebug nor
            // IsUsagePlugin changes.
            configuration.ApplyDiffValue(new KeyValuePair<string, object>("isDebug", true));
            Assert.False(configuration.IsDebug);
            Assert.False(configuration.IsUsagePlugin);
        }

        [Fact]
        public void GetMqTerminalTakesTerminalRestaurantAndPlugin()
        {
            var terminal = new Terminal { Id = Guid.NewGuid(), Name = "Касса 1", Description = "Зал" };
            var restaurant = new Restaurant
            {
                Id = Guid.NewGuid(), Name = "Ресторан", LegalName = "ООО Ресторан", Address = "ул. Ленина, 1",
                LegalAddress = "ул. Мира, 2", TaxNumber = 7701234567, Uid = "uid-1"
            };

            // The stub OperationService hands back exactly the terminal and restaurant given here.
            var mqTerminal = new OperationService(terminal, restaurant).GetMqTerminal();

            Assert.Equal(terminal.Id, mqTerminal.Id);
            Assert.Equal("Касса 1", mqTerminal.Name);
            Assert.Equal("Зал", mqTerminal.Description);
            // GetMqTerminal never sets IsStarted, so it keeps its default of null.
            Assert.Null(mqTerminal.IsStarted);
            var organization = mqTerminal.Organization;
            Assert.Equal(restaurant.Id, organization.Id);
            Assert.Equal("Ресторан", organization.Name);
            Assert.Equal("ООО Ресторан", organization.LegalName);
            Assert.Equal("ул. Ленина, 1", organization.Address);
            Assert.Equal("ул. Мира, 2", organization.LegalAddress);
            Assert.Equal(7701234567, organization.TaxNumber);
            Assert.Equal("uid-1", organization.IikoUid);
            // These three values come from the Plugin.App assembly's GuidAttribute, name and
            // version, so changing any of those breaks these asserts.
            Assert.Equal(Guid.Parse("e97b888e-8ff4-40ac-862b-f164ee96fbcd"), mqTerminal.Plugin.Id);
            Assert.Equal("Plugin.App", mqTerminal.Plugin.Name);
            Assert.Equal("1.0.0.0", mqTerminal.Plugin.Version);
        }
    }
}
