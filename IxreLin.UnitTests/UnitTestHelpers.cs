using System;
using System.Linq;
using Moq;
using NUnit.Framework;
using IxreLin.Domain.Abstact;
using IxreLin.Domain.Entities;

namespace IxreLin.UnitTests
{
    public static class UnitTestHelpers
    {
        public static void ShouldEqual<T>(this T actualValue, T expectedValue)
        {
            // NUnit takes the expected value first, so failure messages label both values
            // correctly.
            Assert.AreEqual(expectedValue, actualValue);
        }
        
        /// <summary>
        /// Punches come back in the order passed; no arguments gives an empty query.
        /// </summary>
        public static ITimePunchRepository MockTimePunchesRepository(params TimePunch[] tps)
        {
            // create an implementation of the ITimePunchRepository interface
            var mock = new Mock<ITimePunchRepository>();
            // stub the TimePunches property to return the time punches
            mock.Setup(x => x.TimePunches).Returns(tps.AsQueryable());
            return mock.Object;
        }

        public static IProjectRepository MockProjectsRepository(params Project[] p)
        {
            // create an implementation of the IProjectRepository interface
            var mock = new Mock<IProjectRepository>();
            // stub the projects property to return the projects
            mock.Setup(x => x.Projects).Returns(p.AsQueryable());
            return mock.Object;
        }

    }
}
