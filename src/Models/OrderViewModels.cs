/*
 * Holds the search criteria that HomeController keeps in session, and the flat order rows its
 * queries project into.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Mvc2Application.Models
{
    public class OrderSearchModel
    {
        public string ShipName { get; set; }
        public string CustomerId { get; set; }
        /// <summary>
        /// Only feeds the customer drop-down list and plays no part in filtering.
        /// </summary>
        public IQueryable<SelectListItem> Customers { get; set; }
    }

    public class OrderViewModel
    {
        public int OrderID { get; set; }
        public string ShipAddress { get; set; }
        public DateTime? OrderDate { get; set; }
        /// <summary>
        /// Filled by GetOrders with the days in the months before OrderDate's month.
        /// </summary>
        public int Calculated { get; set; }
        public string ShipName { get; set; }
        public string CustomerId { get; set; }
    }
}
