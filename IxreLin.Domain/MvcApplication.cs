/*
 * Starts the MVC application by registering areas, then routes.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using IxreLin.Domain.Entities;

namespace IxreLin.Domain
{
    public partial class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            // Area routes go in first, so they match before the general routes.
            AreaRegistration.RegisterAllAreas();
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
