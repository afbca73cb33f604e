using Plugin.App.Interfaces;

namespace Plugin.App.Services
{
    /// <inheritdoc />
    public class OrderService : IOrderService
    {
    }
}
