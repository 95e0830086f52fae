/*
 * Serves a fixed vendor list for each user session and filters it by customer, the step before
 * products are filtered by vendor. The Vendors getter reads the "Vendors" session key. Only when
 * that key is empty does it build the list with GenerateVendors and store it, so later reads in
 * the session reuse that list. It needs HttpContext.Current with session state, as during a
 * request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace grid_eddit_with_cascading_dd1.Models
{
    public class VendorRepository
    {
        public static VendorRepository Repository = new VendorRepository();

        public IEnumerable<Vendor> Vendors
        {
            get
            {
                var vendors = (IEnumerable<Vendor>)HttpContext.Current.Session["Vendors"];

                if (vendors == null)
                {
                    vendors = GenerateVendors();

                    HttpContext.Current.Session["Vendors"] = vendors;
                }

                return vendors;
            }
        }

        public IEnumerable<Vendor> GetVendorsByCustomer(int customerId)
        {
            // Deferred filter: customerId 3 gives vendors 5 and 6, whose products in
            // ProductRepository are ids 9 to 12, and an unknown id gives an empty sequence.
            return Vendors.Where(v => v.CustomerId == customerId);
        }

        private IEnumerable<Vendor> GenerateVendors()
        {
            // Twelve vendors, two for each customer id from 1 to 6.
            List<Vendor> vendors = new List<Vendor>();

            vendors.Add(new Vendor { VendorId = 1, VendorName = "Apple", CustomerId = 1 });
            vendors.Add(new Vendor { VendorId = 2, VendorName = "Bmw", CustomerId = 1 });
            vendors.Add(new Vendor { VendorId = 3, VendorName = "Cisco", CustomerId = 2 });
            vendors.Add(new Vendor { VendorId = 4, VendorName = "D-Wave", CustomerId = 2 });
            vendors.Add(new Vendor { VendorId = 5, VendorName = "Enron", CustomerId = 3 });
            vendors.Add(new Vendor { VendorId = 6, VendorName = "Sun-Micro-Systems", CustomerId = 3 });
            vendors.Add(new Vendor { VendorId = 7, VendorName = "Microsoft", CustomerId = 4 });
            vendors.Add(new Vendor { VendorId = 8, VendorName = "Google", CustomerId = 4 });

            vendors.Add(new Vendor { VendorId = 9, VendorName = "Mercedes", CustomerId = 5 });
            vendors.Add(new Vendor { VendorId = 10, VendorName = "Audi", CustomerId = 5 });
            vendors.Add(new Vendor { VendorId = 11, VendorName = "GM", CustomerId = 6 });
            vendors.Add(new Vendor { VendorId = 12, VendorName = "Dell", CustomerId = 6 });

            return vendors;
        }
    }
}
