/*
 * Maps the Customers and Orders tables for LINQ to SQL, and opens the data context on the
 * connection that Stubs.SqlServer.Connect builds from the "Northwind" entry in the application
 * config.
 */
using System;
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Mvc2Application.Models
{
    public class NorthwindDataContext : DataContext
    {
        public Table<Customer> Customers;
        public Table<Order> Orders;

        /// <summary>
        /// If the config has no "Northwind" entry, the indexer gives null and reading
        /// ConnectionString throws NullReferenceException.
        /// </summary>
        public NorthwindDataContext()
            : base(Stubs.SqlServer.Connect(ConfigurationManager.ConnectionStrings["Northwind"].ConnectionString))
        {
        }
    }

    [Table(Name = "Customers")]
    public class Customer
    {
        [Column] public string CustomerID { get; set; }
        [Column] public string CompanyName { get; set; }
    }

    [Table(Name = "Orders")]
    public class Order
    {
        [Column] public int OrderID { get; set; }
        /// <summary>
        /// There is no association attribute, so queries must join orders to customers by this key
        /// themselves.
        /// </summary>
        [Column] public string CustomerID { get; set; }
        [Column] public DateTime? OrderDate { get; set; }
        [Column] public string ShipName { get; set; }
        [Column] public string ShipAddress { get; set; }
    }
}
