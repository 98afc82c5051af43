/*
 * Serves the front end by returning the static wwwroot index.html file as HTML.
 */
namespace Com.DortaLio.Bus.Web.Controllers
{
    public class HomeController : System.Web.Mvc.Controller
    {
        public System.Web.Mvc.ActionResult Index()
        {
            return File(Server.MapPath("/wwwroot/index.html"), "text/html");
        }
    }
}
