/*
 * At startup, applies the Web API routes to the global configuration first, then adds the MVC
 * route to the shared route table.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace Services
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
