/*
 * Serves the time-punch pages: a paged list, an edit form, saving and deleting. Both repositories
 * are either injected or built from the "IxreLin" connection string. The two Edit actions share
 * EditForm, which puts the project list into ViewData before returning the view. A valid save and
 * every delete redirect back to List.
 */
using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using IxreLin.Domain.Abstact;
using IxreLin.Domain.Concrete;
using IxreLin.Domain.Entities;
using IxreLin.WebUI.Models;

namespace IxreLin.WebUI.Controllers
{
    public class TimePunchesController : Controller
    {
        private ITimePunchRepository timePunchesRepository;
        private IProjectRepository projectsRepository;
        public int PageSize = 3;

        // MVC's default controller factory calls this one.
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
            // With PageSize 3, page 2 skips 3 punches and takes the 4th to 6th; a page past the
            // end gives an empty list.
            return View(timePunches.Skip((page - 1) * PageSize).Take(PageSize).ToList());
        }

        // ID 0 opens the form for a new punch.
        public ViewResult Edit(int id)
        {
            return EditForm(timePunchesRepository.TimePunches.FirstOrDefault(x => x.TimePunchID == id) ?? new TimePunch());
        }

        [HttpPost]
        public ActionResult Edit(TimePunch timePunch)
        {
            // When model binding has rejected a field, the posted punch goes back to the form and
            // nothing is saved.
            if (!ModelState.IsValid) return EditForm(timePunch);
            timePunchesRepository.SaveTimePunch(timePunch);
            return RedirectToAction("List");
        }

        [HttpPost]
        public ActionResult Delete(int id)
        {
            // First throws when no punch has that ID, so an unknown ID fails before anything is
            // deleted.
            timePunchesRepository.DeleteTimePunch(timePunchesRepository.TimePunches.First(x => x.TimePunchID == id));
            return RedirectToAction("List");
        }

        private ViewResult EditForm(TimePunch timePunch)
        {
            ViewData["Projects"] = timePunchesRepository.Projects.ToList();
            return View(timePunch);
        }
    }
}
