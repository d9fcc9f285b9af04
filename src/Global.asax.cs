/*
 * Registers all areas and one default route at application start, so a bare URL goes to
 * HomeController.Index with an optional id.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Mvc2Application
{
    public partial class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            RegisterRoutes(RouteTable.Routes);
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
