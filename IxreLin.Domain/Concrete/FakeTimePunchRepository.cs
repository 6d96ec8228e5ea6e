/*
 * Serves fixed in-memory time punches and projects through the time punch repository contract,
 * with no database behind them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxreLin.Domain.Abstact;
using IxreLin.Domain.Entities;

namespace IxreLin.Domain.Concrete
{
    public class FakeTimePunchRepository : ITimePunchRepository
    {
        /// <summary>
        /// Static, so every instance shares the same three punches; PunchDate holds plain text, not
        /// parsed dates.
        /// </summary>
        private static IQueryable<TimePunch> fakeTimePunches = new List<TimePunch>() {
            new TimePunch()  { TimePunchID = 1, EmployeeID = 1, Hours = 1.0M, ProjectID=1, PunchDate = "1/1/11", WorkDescription = "Punch 1" },
            new TimePunch()  { TimePunchID = 2, EmployeeID = 2, Hours = 2.0M, ProjectID=2, PunchDate = "2/2/22", WorkDescription = "Punch 2" },
            new TimePunch()  { TimePunchID = 3, EmployeeID = 3, Hours = 3.0M, ProjectID=3, PunchDate = "3/3/33", WorkDescription = "Punch 3" }
        }.AsQueryable<TimePunch>();

        /// <summary>
        /// Holds one project with ID 1, so only the first punch has a ProjectID with a matching
        /// project here.
        /// </summary>
        private static IQueryable<Project> fakeProjects = new List<Project>() {
            new Project()  { ProjectID = 1, ProjectDescription = "Project 1" }
        }.AsQueryable<Project>();

        /// <summary>
        /// Both properties return the same queryable on each call, and LINQ over it runs in memory.
        /// </summary>
        public IQueryable<TimePunch> TimePunches { get { return fakeTimePunches; } }

        public IQueryable<Project> Projects { get { return fakeProjects; } }

        public void SaveTimePunch(TimePunch timePunch)
        {
            throw new NotImplementedException();
        }

        public void DeleteTimePunch(TimePunch timePunch)
        {
            throw new NotImplementedException();
        }
    }
}
