/*
 * A SimpleEntry holding three values tagged [Time] and three tagged [Load]. The constructor
 * forwards the five shared arguments to SimpleEntry and stores the six doubles in readonly fields.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class TimedEntry : SimpleEntry, IMeasured
    {
        [Time]
        public virtual double StartTime => _startTime;
        [Time]
        public virtual double EndTime => _endTime;
        [Time]
        public virtual double Interval => _interval;
        [Load]
        public virtual double MinLoad => _minLoad;
        [Load]
        public virtual double MaxLoad => _maxLoad;
        [Load]
        public virtual double AverageLoad => _averageLoad;
        public TimedEntry(
          IComparable primaryKey,
          IComparable tag,
          int level,
          double weight,
          DescriptorOptions state,
          double startTime,
          double endTime,
          double interval,
          double minLoad,
          double maxLoad,
          double averageLoad)
          : base(primaryKey, tag, level, weight, state)
        {
            // These are independent fields. Interval is not computed from StartTime and EndTime,
            // and nothing checks that MinLoad ≤ AverageLoad ≤ MaxLoad, so those relations hold
            // only if the caller passes consistent values.
            _startTime = startTime;
            _endTime = endTime;
            _interval = interval;
            _minLoad = minLoad;
            _maxLoad = maxLoad;
            _averageLoad = averageLoad;
        }

        private readonly double _startTime;
        private readonly double _endTime;
        private readonly double _interval;
        private readonly double _minLoad;
        private readonly double _maxLoad;
        private readonly double _averageLoad;
    }
}
