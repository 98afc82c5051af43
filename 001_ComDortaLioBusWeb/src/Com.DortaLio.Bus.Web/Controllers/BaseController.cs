/*
 * Builds JSON results that MVC will return on GET requests, either as the bare object or wrapped
 * in an ApiResponse envelope that carries the status and error text.
 */
using Com.DortaLio.Bus.Web.Infrastructure;
using System.Net;

namespace Com.DortaLio.Bus.Web.Controllers
{
    public class BaseController : System.Web.Mvc.Controller
    {
        public new System.Web.Mvc.JsonResult Json(object data)
        {
            return base.Json(data, System.Web.Mvc.JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Unlike Json, this wraps the data in an envelope; the status defaults to OK and the error
        /// message to empty.
        /// </summary>
        public System.Web.Mvc.JsonResult CreateResponse(object data, HttpStatusCode statusCode = HttpStatusCode.OK, string errorMessage = "")
        {
            var result = new System.Web.Mvc.JsonResult();
            result.Data = new ApiResponse(statusCode)
            {
                Result = data,
                ErrorMessage = errorMessage,
            };
            result.JsonRequestBehavior = System.Web.Mvc.JsonRequestBehavior.AllowGet;
            return result;
        }
    }
}
