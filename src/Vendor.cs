/*
 * Holds one vendor; CustomerId groups vendors by customer, and products point back to it through
 * VendorId.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace grid_eddit_with_cascading_dd1.Models
{
    public class Vendor
    {
        public int VendorId { get; set; }
        public int CustomerId { get; set; }
        public string VendorName { get; set; }
    }
}
