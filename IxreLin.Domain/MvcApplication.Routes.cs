using System.Web.Mvc;
using System.Web.Routing;

namespace IxreLin.Domain
{
    public partial class MvcApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // "/" is the list's first page and "/Page2" its second; other actions take the default route.
            routes.MapRoute(null, "", new { controller = "TimePunches", action = "List", page = 1 });
            routes.MapRoute(null, "Page{page}", new { controller = "TimePunches", action = "List" }, new { page = @"\d+" });
            routes.MapRoute(null, "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
        }
    }
}
