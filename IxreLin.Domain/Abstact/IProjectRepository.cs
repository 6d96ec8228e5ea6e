/*
 * Exposes projects as a queryable source for read-only lookups.
 */
using System.Linq;
using IxreLin.Domain.Entities;

namespace IxreLin.Domain.Abstact
{
    public interface IProjectRepository
    {
        IQueryable<Project> Projects { get; }
    }
}
