/*
 * Unit tests for paging in TimePunchesController.List, each building the controller over mocked
 * time punch and project repositories and checking either the page's model or the PagingInfo
 * stored in ViewData.
 */
using System.Collections.Generic;
using NUnit.Framework;
using IxreLin.Domain.Abstact;
using IxreLin.Domain.Entities;
using IxreLin.WebUI.Controllers;
using IxreLin.WebUI.Models;

namespace IxreLin.UnitTests
{
    [TestFixture]
    public class TimePunchBrowsing
    {
        [Test]
        public void Can_View_A_Single_Page_Of_TimePunches() {
            // ARRANGE
            var tprepository = UnitTestHelpers.MockTimePunchesRepository(
                new TimePunch {TimePunchID = 1},
                new TimePunch {TimePunchID = 2},
                new TimePunch {TimePunchID = 3},
                new TimePunch {TimePunchID = 4},
                new TimePunch {TimePunchID = 5}
                );
            var pRepository = UnitTestHelpers.MockProjectsRepository(new Project {ProjectID = 1});
            // create control
            var controller = new TimePunchesController(tprepository, pRepository);
            // With five punches at three per page, page 1 holds punches 1 to 3, so page 2 should
            // hold only the remaining two, punches 4 and 5.
            controller.PageSize = 3;
            // ACT
            var result =  controller.List(2);
            // ASSERT
            var tps = (IList<TimePunch>) result.ViewData.Model;
            tps.Count.ShouldEqual(2);
            tps[0].TimePunchID.ShouldEqual(4);
            tps[1].TimePunchID.ShouldEqual(5);
        }

        [Test]
        public void List_Counts_The_Pages()
        {
            // The five array entries are left null, and only the paging totals are asserted.
            var controller = new TimePunchesController(UnitTestHelpers.MockTimePunchesRepository(new TimePunch[5]),
                UnitTestHelpers.MockProjectsRepository());
            controller.PageSize = 3;
            var pagingInfo = (PagingInfo) controller.List(2).ViewData["PagingInfo"];
            // Five items at three per page gives two pages (3 + 2), and the requested page 2 is
            // reported back as current.
            pagingInfo.TotalPages.ShouldEqual(2);
            pagingInfo.CurrentPage.ShouldEqual(2);
        }

       

    }
}
