/*
 * Serves an order search over the Northwind data. Index fills the customer drop-down.
 * SearchResults filters orders by ship-name prefix and customer, and stores the criteria in
 * session under a new GUID. The grid's Select action later reads that GUID back and re-runs the
 * same filters. Both filter paths build on the deferred query from GetOrders.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Mvc2Application.Models;
using Telerik.Web.Mvc;

namespace Mvc2Application.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            OrderSearchModel orderSearchModel = new OrderSearchModel();

            NorthwindDataContext northwind = new NorthwindDataContext();

            var customers = from customer in northwind.Customers
                            select new SelectListItem
                            {
                                Text = customer.CompanyName,
                                Value = customer.CustomerID,
                            };

            // Customer items are sorted by company name for the list, and the query runs only when
            // the view enumerates it.
            orderSearchModel.Customers = customers.Distinct().OrderBy(s => s.Text);

            return View(orderSearchModel);
        }

        [HttpPost]
        public ActionResult SearchResults(OrderSearchModel orderSearchModel)
        {
            // The view gets this key as searchId, so later grid requests can send it back to
            // Select to find these criteria.
            var key = Guid.NewGuid().ToString();
            ViewData["searchId"] = key;

            // The criteria live only in session, so if the session ends or is lost, Select finds
            // nothing and answers 404.
            Session[key] = orderSearchModel;
            var orders = GetOrders();

            // Blank or whitespace-only fields add no filter; each Where only adds to the deferred
            // query.
            if (!String.IsNullOrWhiteSpace(orderSearchModel.ShipName))
                orders = orders.Where(o => o.ShipName.StartsWith(orderSearchModel.ShipName));

            if (!String.IsNullOrWhiteSpace(orderSearchModel.CustomerId))
                orders = orders.Where(o => o.CustomerId == orderSearchModel.CustomerId);

            return View(orders);
        }

        [GridAction]
        public ActionResult Select(string searchId)
        {
            var orderSearchModel = (OrderSearchModel)Session[searchId];
            // An unknown or expired searchId gives null from session, which is reported as a 404
            // rather than an empty grid.
            if (orderSearchModel == null)
                throw new HttpException(404, "Search not found");
            var orders = GetOrders();

            if (!String.IsNullOrWhiteSpace(orderSearchModel.ShipName))
                orders = orders.Where(o => o.ShipName.StartsWith(orderSearchModel.ShipName));

            if (!String.IsNullOrWhiteSpace(orderSearchModel.CustomerId))
                orders = orders.Where(o => o.CustomerId == orderSearchModel.CustomerId);

            // GridModel wraps the filtered query in the shape the GridAction-marked grid binding
            // expects.
            return View(new GridModel(orders));
        }

        private IQueryable<OrderViewModel> GetOrders()
        {
            NorthwindDataContext northwind = new NorthwindDataContext();

            var orders = from order in northwind.Orders
                         select new OrderViewModel
                         {
                             OrderID = order.OrderID,
                             OrderDate = order.OrderDate,
                             Calculated = order.OrderDate.Value.DayOfYear - order.OrderDate.Value.Day,
                             ShipAddress = order.ShipAddress,
                             ShipName = order.ShipName,
                             CustomerId = order.CustomerID,
                         };
            return orders;
        }
    }
}
