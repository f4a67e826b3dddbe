// Stands in for Itenso.TimePeriod (not served): the interval types CalendarView calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Itenso.TimePeriod
{
    public interface ITimePeriod
    {
        DateTime Start { get; }
        DateTime End { get; }
        bool IntersectsWith(ITimePeriod other);
        bool OverlapsWith(ITimePeriod other);
    }

    public interface ITimePeriodCollection : IList<ITimePeriod>
    {
    }

    public class TimeRange : ITimePeriod
    {
        public TimeRange(DateTime start, DateTime end)
        {
            Start = start <= end ? start : end;
            End = start <= end ? end : start;
        }

        public DateTime Start { get; }
        public DateTime End { get; }

        /// <summary>Shares at least one moment, touching ends included.</summary>
        public bool IntersectsWith(ITimePeriod other) => other.Start <= End && other.End >= Start;

        /// <summary>Shares more than a touching end.</summary>
        public bool OverlapsWith(ITimePeriod other) => other.Start < End && other.End > Start;
    }

    public class TimePeriodCollection : List<ITimePeriod>, ITimePeriodCollection
    {
    }

    public class TimePeriodCombiner<T> where T : ITimePeriod
    {
        /// <summary>Merges intersecting or touching periods into one period each, ordered by start.</summary>
        public ITimePeriodCollection CombinePeriods(IEnumerable<ITimePeriod> periods)
        {
            var combined = new TimePeriodCollection();
            foreach (var p in periods.OrderBy(p => p.Start))
            {
                var last = combined.Count > 0 ? combined[combined.Count - 1] : null;
                if (last != null && p.Start <= last.End)
                    combined[combined.Count - 1] = new TimeRange(last.Start, p.End > last.End ? p.End : last.End);
                else
                    combined.Add(new TimeRange(p.Start, p.End));
            }
            return combined;
        }
    }
}
