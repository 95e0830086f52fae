/*
 * Serves a fixed product list that each user session builds once and then reuses, and filters it
 * by vendor. The Products getter looks for the list in session state under the "Products" key.
 * Only when nothing is there does it call GenerateProducts and store the result, so every later
 * read in that session sees the same list object. GetProductsByVendor goes through that getter, so
 * it too needs a live request with session state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace grid_eddit_with_cascading_dd1.Models
{
    public class ProductRepository
    {
 
        /// <summary>
        /// A single shared instance is enough because the class keeps no fields of its own; all
        /// data lives in each session.
        /// </summary>
        public static ProductRepository Repository = new ProductRepository();

        public IEnumerable<Product> Products
        {
            get
            {
                var products = (IEnumerable<Product>)HttpContext.Current.Session["Products"];

                // Null means this session has not read the list yet, or its "Products" entry has
                // been removed, so the list is rebuilt from scratch.
                if (products == null)
                {
                    products = GenerateProducts();

                    HttpContext.Current.Session["Products"] = products;
                }

                return products;
            }
        }

        public IEnumerable<Product> GetProductsByVendor(int vendorId)
        {
            // The filter runs lazily when the result is enumerated. An unknown vendor id such as
            // 99 gives an empty sequence, while 2 gives products 3 and 4.
            return Products.Where(p => p.VendorId == vendorId);
        }

        private IEnumerable<Product> GenerateProducts()
        {
            // Builds 24 products with ids 1 to 24, two for each vendor id from 1 to 12, matching
            // the vendor ids that VendorRepository creates.
            List<Product> products = new List<Product>();

            products.Add(new Product { ProductId = 1, ProductName = "IPhone", VendorId = 1 });
            products.Add(new Product { ProductId = 2, ProductName = "IMac", VendorId = 1 });

            products.Add(new Product { ProductId = 3, ProductName = "3-Series", VendorId = 2 });
            products.Add(new Product { ProductId = 4, ProductName = "X5", VendorId = 2 });

            products.Add(new Product { ProductId = 5, ProductName = "Jabber", VendorId = 3 });
            products.Add(new Product { ProductId = 6, ProductName = "Other Cisco products", VendorId = 3 });

            products.Add(new Product { ProductId = 7, ProductName = "D-Wave P1", VendorId = 4 });
            products.Add(new Product { ProductId = 8, ProductName = "D-Wave P2", VendorId = 4 });


            products.Add(new Product { ProductId = 9, ProductName = "Enron-lies", VendorId = 5 });
            products.Add(new Product { ProductId = 10, ProductName = "Enron-more-lies", VendorId = 5 });

            products.Add(new Product { ProductId = 11, ProductName = "Java", VendorId = 6 });
            products.Add(new Product { ProductId = 12, ProductName = "Eclipse-IDE", VendorId = 6 });

            products.Add(new Product { ProductId = 13, ProductName = "Windows-10", VendorId = 7 });
            products.Add(new Product { ProductId = 14, ProductName = "Xbox", VendorId = 7 });


            products.Add(new Product { ProductId = 15, ProductName = "Google-Pixel", VendorId = 8 });
            products.Add(new Product { ProductId = 16, ProductName = "Android", VendorId = 8 });


            products.Add(new Product { ProductId = 17, ProductName = "S-Class", VendorId = 9 });
            products.Add(new Product { ProductId = 18, ProductName = "C-Class", VendorId = 9 });

            products.Add(new Product { ProductId = 19, ProductName = "A-4", VendorId = 10 });
            products.Add(new Product { ProductId = 20, ProductName = "A-8", VendorId = 10 });

            products.Add(new Product { ProductId = 21, ProductName = "Cadilac", VendorId = 11 });
            products.Add(new Product { ProductId = 22, ProductName = "Chevrolete", VendorId = 11 });

            products.Add(new Product { ProductId = 23, ProductName = "XPS-15", VendorId = 12 });
            products.Add(new Product { ProductId = 24, ProductName = "XPS-13", VendorId = 12 });

            return products;
        }

    }
}
