// Stand-in for TerminalService.Sdk, which no registry serves. The remote terminal service is a
// server that commands terminals and is not rebuilt: PushConfiguration plays its push of a
// configuration, which every client receives as JSON.
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Newtonsoft.Json;
using TerminalService.Sdk.Interfaces;

namespace TerminalService.Sdk.Interfaces
{
    public interface ITerminalService
    {
        IObservable<string> ConfigurationUpdates { get; }
    }
}

namespace TerminalService.Sdk
{
    public class TerminalServiceClient : ITerminalService
    {
        private static readonly Subject<string> Updates = new Subject<string>();

        public IObservable<string> ConfigurationUpdates => Updates.AsObservable();

        public static void PushConfiguration(object configuration) => Updates.OnNext(JsonConvert.SerializeObject(configuration));
    }
}

namespace TerminalService.Sdk.Extensions
{
    public static class TerminalServiceExtensions
    {
        public static IDisposable SubscribeUpdateConfiguration<T>(this ITerminalService terminalService, Action<T> onUpdate) =>
            terminalService.ConfigurationUpdates.Subscribe(json => onUpdate(JsonConvert.DeserializeObject<T>(json)));
    }
}
