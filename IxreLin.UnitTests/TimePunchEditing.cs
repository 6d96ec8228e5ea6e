/*
 * Tests the time-punch controller's edit and delete actions against mocked repositories from
 * UnitTestHelpers. Each test checks both the result the action returns and the calls the
 * controller makes on the punch repository.
 */
using System.Web.Mvc;
using Moq;
using NUnit.Framework;
using IxreLin.Domain.Entities;
using IxreLin.WebUI.Controllers;

namespace IxreLin.UnitTests
{
    [TestFixture]
    public class TimePunchEditing
    {
        [Test]
        public void Edit_Saves_Only_A_Valid_TimePunch()
        {
            var repository = UnitTestHelpers.MockTimePunchesRepository();
            var controller = new TimePunchesController(repository, UnitTestHelpers.MockProjectsRepository());
            var timePunch = new TimePunch { EmployeeID = 1 };
            ((RedirectToRouteResult) controller.Edit(timePunch)).RouteValues["action"].ShouldEqual("List");
            // Adding a model error makes ModelState invalid, so the second Edit must redisplay the
            // form, and the Once check below proves that only the first, valid call saved.
            controller.ModelState.AddModelError("Hours", "The value 'abc' is not valid for Hours.");
            Assert.IsInstanceOf<ViewResult>(controller.Edit(timePunch));
            Mock.Get(repository).Verify(x => x.SaveTimePunch(timePunch), Times.Once());
        }

        [Test]
        public void Delete_Deletes_The_TimePunch_With_That_ID()
        {
            var second = new TimePunch { TimePunchID = 2 };
            var repository = UnitTestHelpers.MockTimePunchesRepository(new TimePunch { TimePunchID = 1 }, second);
            new TimePunchesController(repository, UnitTestHelpers.MockProjectsRepository()).Delete(2);
            // Verify passes only if the punch whose ID is 2 was the one handed to DeleteTimePunch.
            Mock.Get(repository).Verify(x => x.DeleteTimePunch(second));
        }
    }
}
