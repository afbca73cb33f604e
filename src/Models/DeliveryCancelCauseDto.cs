using System;
using Plugin.App.Enums;

namespace Plugin.App.Models
{
    /// <summary>
    /// DTO причин отмены доставки
    /// </summary>
    public class DeliveryCancelCauseDto
    {
        /// <summary>
        /// Id причины 
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// имя причины
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Признак видимости причины отмены
        /// </summary>
        public bool IsVisible { get; set; }

        /// <summary>
        /// Признак виртуальной причины отмены
        /// </summary>
        public bool IsVirtual { get; set; }

        /// <summary>
        /// Перейти к
        /// </summary>
        public OrderViewState NavigateTo { get; set; }
    }
}
