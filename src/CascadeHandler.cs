/*
 * Serves JSON lists for cascading dropdowns: a customerId query value returns that customer's
 * vendors, otherwise vendorId returns that vendor's products, both from repository singletons.
 */
using System.Web;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using grid_eddit_with_cascading_dd1.Models;

namespace grid_eddit_with_cascading_dd1
{
    public class CascadeHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var customerId = context.Request.QueryString["customerId"];
            // customerId wins when both are sent; int.Parse throws on a non-numeric value, or when
            // neither parameter is present.
            object rows = customerId != null
                ? (object)VendorRepository.Repository.GetVendorsByCustomer(int.Parse(customerId))
                : ProductRepository.Repository.GetProductsByVendor(int.Parse(context.Request.QueryString["vendorId"]));

            context.Response.ContentType = "application/json";
            context.Response.Write(new JavaScriptSerializer().Serialize(rows));
        }
    }
}
