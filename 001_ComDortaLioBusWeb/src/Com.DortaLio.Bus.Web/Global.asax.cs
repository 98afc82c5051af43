/*
 * Registers the web application's routes at startup: attribute routes first, then a conventional
 * controller/action/id pattern that defaults to Home/Index with an optional id.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Com.DortaLio.Bus.Web
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapMvcAttributeRoutes();
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
