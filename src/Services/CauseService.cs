using Plugin.App.Interfaces;

namespace Plugin.App.Services
{
    /// <inheritdoc />
    public class CauseService : ICauseService
    {
    }
}
