// Uses the library as a caller would, on shapes and entries it builds itself, and prints what
// comes back.
using System;
using System.Collections.Generic;
using System.Linq;
using App.Geometry;
using App.Model;
using Dataset.Records;
using Ranking.Entries;
using Readings;

Point3 P(double x, double y, double z) => new Point3 { X = x, Y = y, Z = z };
string Show(Point3 p) => $"({p.X}, {p.Y}, {p.Z})";

// A polyline with segment lengths 3 and 1 as a NURBS curve: knots by length.
var polyline = new Polyline { Points = new List<Point3> { P(0, 0, 0), P(3, 0, 0), P(3, 1, 0) } };
var curve = (NurbsCurve)polyline;
Console.WriteLine($"NURBS knots: {string.Join(", ", curve.Knots)}");

// A layer shifted by 10 along x.
var layer = new SceneGroup {
    Children = new List<IEntity> {
        polyline,
        new EditableMesh { Vertices = new List<Point3> { P(1, 1, 1), P(2, 1, 1) } },
        new LineSegment { Start = P(0, 5, 0), End = P(1, 5, 0) }
    }
};
foreach (var child in layer.OffsetLayer(new Descriptor { X = 10 }).Children) {
    var first = child switch {
        Polyline p => p.Points[0],
        EditableMesh m => m.Vertices[0],
        LineSegment s => s.Start,
        _ => null
    };
    Console.WriteLine($"shifted {child.GetType().Name}: first point {Show(first)}");
}

// An assembly of points under a uniform and a non-uniform scale.
Matrix4 Scale(double x, double y, double z) => new Matrix4 {
    Values = new double[,] { { x, 0, 0, 0 }, { 0, y, 0, 0 }, { 0, 0, z, 0 }, { 0, 0, 0, 1 } }
};
var assembly = new Assembly(new SceneItem[] { P(0, 0, 0), P(1, 2, 3) }, 12.5);
Console.WriteLine($"uniform scale: length {assembly.TransformPolyline(Scale(2, 2, 2)).Length}");
Console.WriteLine($"non-uniform scale: length {assembly.TransformPolyline(Scale(2, 2, 3)).Length}");

// Ranked entries sorted by key, then secondary key.
RangeItem Entry(string key, string secondary) => new RangeItem(key, secondary, 1, 0.5, 1.0, 0, 0, 1, 0.5, 0.1, 0.5, 1, 0, 1, 2);
var entries = new List<RangeItem> { Entry("b", "a"), Entry("a", "z"), Entry("a", "b") };
entries.Sort();
Console.WriteLine($"sorted keys: {string.Join(" ", entries.Select(e => $"{e.PrimaryKey}/{e.SecondaryKey}"))}");

// A record and a reading set.
var measurement = new Measurement { Label = "beam", Score = 0.8, Weight = 42, Pivot = 1.5 };
Console.WriteLine($"measurement {measurement.Label}: score {measurement.Score}, weight {measurement.Weight}, pivot {measurement.Pivot}");
var readings = new ReadingSetEight(1.5, 2.5, 3.5, 4.5, 5.5);
Console.WriteLine($"readings: {readings.Value1} {readings.Value2} {readings.Value3} {readings.Value4} {readings.Value5}");
