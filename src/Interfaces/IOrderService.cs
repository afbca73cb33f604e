namespace Plugin.App.Interfaces
{
    /// <summary>
    /// Сервис заказов
    /// </summary>
    public interface IOrderService
    {
    }
}
