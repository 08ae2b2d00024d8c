/*
 * Two actions that only render the contact and about views, with no model or data access.
 */
using System.Web;
using System.Web.Mvc;

namespace TermProject2.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult contact()
        {
            return View();
        }

        public ActionResult about()
        {
            return View();
        }
    }
}
