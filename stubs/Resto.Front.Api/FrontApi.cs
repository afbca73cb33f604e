// Stand-in for the host's Resto.Front.Api: the POS front host is not rebuilt. It holds the members
// this plug-in calls and a plain host (OperationService) that a try or a test sets up.
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using Resto.Front.Api.Data.Organization;
using Resto.Front.Api.UI;

namespace Resto.Front.Api
{
    public interface IFrontPlugin : IDisposable
    {
    }

    public static class PluginContext
    {
        public static IOperationService Operations { get; set; }
    }

    public interface IOperationService
    {
        ITerminal GetHostTerminal();

        IRestaurant GetHostRestaurant();

        IDisposable AddButtonToPluginsMenu(string caption, Action<IViewManager> callback);
    }

    public class OperationService : IOperationService
    {
        private readonly ITerminal _terminal;
        private readonly IRestaurant _restaurant;
        private readonly Dictionary<string, Action<IViewManager>> _buttons = new Dictionary<string, Action<IViewManager>>();

        public OperationService(ITerminal terminal, IRestaurant restaurant)
        {
            _terminal = terminal;
            _restaurant = restaurant;
        }

        public ViewManager ViewManager { get; } = new ViewManager();

        public ITerminal GetHostTerminal() => _terminal;

        public IRestaurant GetHostRestaurant() => _restaurant;

        public IDisposable AddButtonToPluginsMenu(string caption, Action<IViewManager> callback)
        {
            _buttons.Add(caption, callback);
            return Disposable.Create(() => _buttons.Remove(caption));
        }

        public void PressButton(string caption) => _buttons[caption](ViewManager);
    }
}

namespace Resto.Front.Api.UI
{
    public interface IViewManager
    {
        void ShowErrorPopup(string message);
    }

    public class ViewManager : IViewManager
    {
        public List<string> ErrorMessages { get; } = new List<string>();

        public void ShowErrorPopup(string message) => ErrorMessages.Add(message);
    }
}

namespace Resto.Front.Api.Data.Organization
{
    public interface ITerminal
    {
        Guid Id { get; }
        string Name { get; }
        string Description { get; }
    }

    public interface IRestaurant
    {
        Guid Id { get; }
        string Name { get; }
        string LegalName { get; }
        string Address { get; }
        string LegalAddress { get; }
        long TaxNumber { get; }
        string Uid { get; }
    }

    public class Terminal : ITerminal
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class Restaurant : IRestaurant
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string LegalName { get; set; }
        public string Address { get; set; }
        public string LegalAddress { get; set; }
        public long TaxNumber { get; set; }
        public string Uid { get; set; }
    }
}

namespace Resto.Front.Api.Data.Orders
{
    public interface IDeliveryOrder
    {
    }

    public enum OrderServiceTypes
    {
        Common,
        DeliveryByCourier,
        DeliveryByClient
    }
}
