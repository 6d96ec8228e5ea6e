/*
 * Stores time punches in SQL through LINQ to SQL; punch reads and writes share one DataContext,
 * and projects use a second one.
 */
using System.Linq;
using System.Data.Linq;
using IxreLin.Domain.Abstact;
using IxreLin.Domain.Entities;


namespace IxreLin.Domain.Concrete
{
    public class SqlTimePunchesRepository : ITimePunchRepository
    {     
        private Table<TimePunch> timePunchesTable;
        private Table<Project> projectsTable;
    
        public SqlTimePunchesRepository(string connectionString)
        {
            DataContext context = new DataContext(connectionString);
            this.timePunchesTable = context.GetTable<TimePunch>();
            // This is a separate context, so projects read here are not tracked by the punch
            // context's SubmitChanges.
            this.projectsTable = new DataContext(connectionString).GetTable<Project>();
        }
        public IQueryable<TimePunch> TimePunches { get { return timePunchesTable; } }
        public IQueryable<Project> Projects { get { return projectsTable; } }

        public void SaveTimePunch(TimePunch timePunch)
        {
            // An ID of 0 marks a new punch; the database generates its key and AutoSync copies it
            // back.
            if (timePunch.TimePunchID == 0) timePunchesTable.InsertOnSubmit(timePunch);
            else if (timePunchesTable.GetOriginalEntityState(timePunch) == null)
            {
                // An untracked punch is attached, then refreshed keeping its current values, so
                // the database values become originals and SubmitChanges writes the edits.
                timePunchesTable.Attach(timePunch);
                timePunchesTable.Context.Refresh(RefreshMode.KeepCurrentValues, timePunch);
            }
            timePunchesTable.Context.SubmitChanges();
        }

        public void DeleteTimePunch(TimePunch timePunch)
        {
            // DeleteOnSubmit needs a tracked entity, so an untracked punch is attached first.
            if (timePunchesTable.GetOriginalEntityState(timePunch) == null)
            {
                timePunchesTable.Attach(timePunch);
                timePunchesTable.Context.Refresh(RefreshMode.KeepCurrentValues, timePunch);
            }

            timePunchesTable.DeleteOnSubmit(timePunch);
            timePunchesTable.Context.SubmitChanges();
        }
    }
}
