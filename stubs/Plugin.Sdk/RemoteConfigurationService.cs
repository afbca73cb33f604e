// Stand-in for Plugin.Sdk's RemoteConfigurationService, which no registry serves: it keeps a
// configuration in a JSON file.
using System.IO;
using Newtonsoft.Json;

namespace Plugin.Sdk.Services
{
    public class RemoteConfigurationService<T> where T : new()
    {
        private readonly string _path;

        public RemoteConfigurationService(string path)
        {
            _path = path;
        }

        public T Load() => File.Exists(_path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(_path)) : new T();

        public void Save(T configuration) => File.WriteAllText(_path, JsonConvert.SerializeObject(configuration, Formatting.Indented));
    }
}
