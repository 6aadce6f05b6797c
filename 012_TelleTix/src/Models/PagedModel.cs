/*
 * Abstract base for models that page and filter results between From and To. Only Total and
 * ResultFrom are written through the base SetProperty; the rest are plain auto-properties.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TelleTix.Models
{
    public abstract class PagedModel: Model
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public DateTime To { get; set; }
        public DateTime From { get; set; }
        public string FilterValue { get; set; }

        private int total;
        public int Total
        {
            get => total;
            set => SetProperty(ref total, value);
        }
        
        private DateTime resultFrom;
        public DateTime ResultFrom
        {
            get => resultFrom;
            set => SetProperty(ref resultFrom, value);
        }
    }
}
