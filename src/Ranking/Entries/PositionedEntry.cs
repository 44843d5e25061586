/*
 * A SimpleEntry storing a position and a size along X, Y and Z, with the positions tagged
 * [Parameter] and the sizes tagged [Order]. The constructor forwards primaryKey, tag, level,
 * weight and state to SimpleEntry and keeps the six extra values in readonly fields.
 */
using System;
using App.Model;
using Ranking.Attributes;
using Ranking.Abstractions;
namespace Ranking.Entries {
    public class PositionedEntry : SimpleEntry, ISized, IWeighted, IRanked, IMeasured
    {
        [Parameter]
        public virtual double PosX => _posX;
        [Parameter]
        public virtual double PosY => _posY;
        [Parameter]
        public virtual double PosZ => _posZ;
        [Order]
        public virtual double SizeX => _sizeX;
        [Order]
        public virtual double SizeY => _sizeY;
        [Order]
        public virtual double SizeZ => _sizeZ;
        public PositionedEntry(
          IComparable primaryKey,
          IComparable tag,
          int level,
          double weight,
          DescriptorOptions state,
          double posX,
          double posY,
          double posZ,
          double sizeX,
          double sizeY,
          double sizeZ)
          : base(primaryKey, tag, level, weight, state)
        {
            // No edges are computed here; a value such as PosX + SizeX must be derived by the
            // caller, and negative sizes are kept as passed.
            _posX = posX;
            _posY = posY;
            _posZ = posZ;
            _sizeX = sizeX;
            _sizeY = sizeY;
            _sizeZ = sizeZ;
        }

        private readonly double _posX;
        private readonly double _posY;
        private readonly double _posZ;
        private readonly double _sizeX;
        private readonly double _sizeY;
        private readonly double _sizeZ;
    }
}
