/*
 * An internal record of one status update for an order: update type with text and numeric values,
 * the position, the update time and a session id.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MobileDriver.Models.Order
{
    class OrderStatusData
    {
        public int OrderId { get; set; }

        public string UpdateType { get; set; }

        public string UpdateTextValue { get; set; }

        public double UpdateNumericValue { get; set; }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public DateTime UpdateDateTime { get; set; }

        public string SessionUid { get; set; }
    }
}
