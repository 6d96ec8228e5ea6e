/*
 * Application startup for the test project registers every MVC area, then hands route setup to
 * IxreLin.Domain.MvcApplication.RegisterRoutes so this project uses the domain's routes.
 */
using System.Web.Mvc;
using System.Web.Routing;
using IxreLin.Domain.Abstact;
using IxreLin.Domain.Entities;

namespace IxreLin.UnitTests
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
            IxreLin.Domain.MvcApplication.RegisterRoutes(routes);
        }
    }
}
