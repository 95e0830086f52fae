/*
 * A product row tied to a vendor through VendorId, as sent in cascade JSON.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace grid_eddit_with_cascading_dd1.Models
{
    public class Product
    {
        public int ProductId { get; set; }
        public int VendorId { get; set; }
        public string ProductName { get; set; }
    }
}
