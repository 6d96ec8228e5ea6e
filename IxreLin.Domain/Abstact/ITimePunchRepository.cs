/*
 * Defines storage for time punches: querying punches and projects, plus saving and deleting single
 * punches.
 */
using System.Linq;
using IxreLin.Domain.Entities;

namespace IxreLin.Domain.Abstact
{
    public interface ITimePunchRepository
    {
        IQueryable<TimePunch> TimePunches { get; }
        IQueryable<Project>   Projects    { get; }

        void SaveTimePunch(TimePunch timePunch);
        void DeleteTimePunch(TimePunch timePunch);
    }
}
