using System;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace Plugin.App.Models
{
    /// <summary>
    /// DTO блюда заказа.
    /// </summary>
    public class OrderDishDto : ReactiveObject
    {
        /// <summary>
        /// Сквозной идентификатор позиции (степень вложенности не важна).
        /// </summary>
        [Reactive]
        public Guid PositionId { get; set; }

        /// <summary>
        /// Идентификатор продукта.
        /// </summary>
        [Reactive]
        public Guid ProductId { get; set; }

        /// <summary>
        /// Блюдо - флажок для отбора
        /// </summary>
        [Reactive]
        public bool IsCheckedDish { get; set; }

        /// <summary>
        /// Блюдо - название
        /// </summary>
        [Reactive]
        public string NameDish { get; set; }

        /// <summary>
        /// Блюдо - модификации
        /// </summary>
        [Reactive]
        public string Modifications { get; set; }

        /// <summary>
        /// Блюдо - Количество
        /// </summary>
        [Reactive]
        public decimal Count { get; set; }

        /// <summary>
        /// Блюдо - за что измеряется (единица измерения)
        /// </summary>
        [Reactive]
        public string MeasuringUnitName { get; set; }

        /// <summary>
        /// Блюдо - Цена
        /// </summary>
        [Reactive]
        public decimal Price { get; set; }

        /// <summary>
        /// Блюдо - общая цена(с учетом количества)
        /// </summary>
        [Reactive]
        public decimal ResultSum { get; set; }
    }
}
