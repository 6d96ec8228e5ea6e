/*
 * Reads projects from a SQL database through LINQ to SQL.
 */
using System.Linq;
using System.Data.Linq;
using IxreLin.Domain.Abstact;
using IxreLin.Domain.Entities;

namespace IxreLin.Domain.Concrete
{
    public class SqlProjectsRepository : IProjectRepository
    {     
        /// <summary>
        /// Queries built on this table run as SQL against the connection string's database only
        /// when enumerated.
        /// </summary>
        private Table<Project> projectsTable;
        public SqlProjectsRepository(string connectionString)
        {
            DataContext context = new DataContext(connectionString);
            this.projectsTable = context.GetTable<Project>();
        }
        public IQueryable<Project> Projects { get { return projectsTable; } }
    }
}
