/*
 * Renders the index page with an empty TransactionViewModel, and returns the Load_Step partial
 * view with the raw type string as its model.
 */
using Microsoft.AspNetCore.Mvc;
using TelerikAspNetCoreApp394.Models;

namespace TelerikAspNetCoreApp394.Controllers
{
    public class HomeController : Controller
    {
        public IActionResult Index()
        {
            return View(new TransactionViewModel());
        }

        public IActionResult Load_Step(string type)
        {
            return PartialView(nameof(Load_Step), type);
        }
    }
}
