using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using IxreLin.Domain.Abstact;
using IxreLin.Domain.Concrete;
using IxreLin.WebUI.Models;

namespace IxreLin.WebUI.Controllers
{
    public class TimePunchesController : Controller
    {
        private ITimePunchRepository timePunchesRepository;
        private IProjectRepository projectsRepository;
        public int PageSize = 3;

        // MVC's default controller factory uses this constructor, with the repositories on the database.
        public TimePunchesController()
            : this(new SqlTimePunchesRepository(ConfigurationManager.ConnectionStrings["IxreLin"].ConnectionString),
                   new SqlProjectsRepository(ConfigurationManager.ConnectionStrings["IxreLin"].ConnectionString))
        {
        }

        public TimePunchesController(ITimePunchRepository timePunchesRepository, IProjectRepository projectsRepository)
        {
            this.timePunchesRepository = timePunchesRepository;
            this.projectsRepository = projectsRepository;
        }

        public ViewResult List(int page)
        {
            var timePunches = timePunchesRepository.TimePunches;
            ViewData["PagingInfo"] = new PagingInfo { TotalItems = timePunches.Count(), ItemsPerPage = PageSize, CurrentPage = page };
            ViewData["Projects"] = projectsRepository.Projects.ToList();
            return View(timePunches.Skip((page - 1) * PageSize).Take(PageSize).ToList());
        }
    }
}
