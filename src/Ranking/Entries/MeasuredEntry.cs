/*
 * A SimpleEntry holding six extra doubles in two attribute groups: width, height and depth under
 * [Parameter], and pressure, temperature and humidity under [Order]. Only five arguments go to the
 * SimpleEntry constructor, so there is no label, priority, mode, scale or kind as in the
 * ScoredEntry types.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class MeasuredEntry : SimpleEntry, ISized, IWeighted, IRanked, IMeasured
    {
        [Parameter]
        public virtual double Width => _width;
        [Parameter]
        public virtual double Height => _height;
        [Parameter]
        public virtual double Depth => _depth;
        [Order]
        public virtual double Pressure => _pressure;
        [Order]
        public virtual double Temperature => _temperature;
        [Order]
        public virtual double Humidity => _humidity;
        public MeasuredEntry(
          IComparable primaryKey,
          IComparable tag,
          int level,
          double weight,
          DescriptorOptions state,
          double width,
          double height,
          double depth,
          double pressure,
          double temperature,
          double humidity)
          : base(primaryKey, tag, level, weight, state)
        {
            // The six values are copied unchanged, with no check on sign or range, and the
            // readonly fields keep them fixed after construction.
            _width = width;
            _height = height;
            _depth = depth;
            _pressure = pressure;
            _temperature = temperature;
            _humidity = humidity;
        }

        private readonly double _width;
        private readonly double _height;
        private readonly double _depth;
        private readonly double _pressure;
        private readonly double _temperature;
        private readonly double _humidity;
    }
}
