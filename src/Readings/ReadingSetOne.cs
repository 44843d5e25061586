/*
 * Defines four reading-set classes, each holding a fixed number of double values. A caller passes
 * the values by position, and the constructor copies each argument into the matching get-only
 * virtual property marked with the Parameter attribute. After construction the class itself offers
 * no way to change them. The classes differ only in how many values they hold: ReadingSetOne and
 * ReadingSetFour hold seven, ReadingSetSeven six, and ReadingSetNine eight.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace Readings {
    #region ReadingSetOne
    /// <summary>
    /// Holds seven readings. Its only constructor takes parameters, so there is no parameterless
    /// constructor, and every instance must be created with all seven values supplied.
    /// </summary>
    public class ReadingSetOne : INamed, IRecord, IBounded, IDataObject, IExportable {
        /// <summary>
        /// Arguments map strictly by position, so new ReadingSetOne(0.1, 0.2, 0.3, 0.4, 0.5, 0.6,
        /// 0.7) yields Value1 == 0.1 through Value7 == 0.7. No value is checked, so NaN, infinities
        /// and negatives are stored unchanged.
        /// </summary>
        public ReadingSetOne(double value1, double value2, double value3, double value4, double value5, double value6, double value7)
        {
            this.Value1 = value1;
            this.Value2 = value2;
            this.Value3 = value3;
            this.Value4 = value4;
            this.Value5 = value5;
            this.Value6 = value6;
            this.Value7 = value7;
        }

        /// <summary>
        /// A get-only auto-property can be assigned only in the constructor. Because it is virtual,
        /// a subclass may override the getter and report a value other than the one stored here.
        /// </summary>
        [Parameter] public virtual double Value1 { get; }
        [Parameter] public virtual double Value2 { get; }
        [Parameter] public virtual double Value3 { get; }
        [Parameter] public virtual double Value4 { get; }
        [Parameter] public virtual double Value5 { get; }
        [Parameter] public virtual double Value6 { get; }
        [Parameter] public virtual double Value7 { get; }
    }
    #endregion
    #region ReadingSetFour
    /// <summary>
    /// Same shape and arity as ReadingSetOne: seven values, each assigned once in the constructor.
    /// </summary>
    public class ReadingSetFour : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetFour(double value1, double value2, double value3, double value4, double value5, double value6, double value7)
        {
            this.Value1 = value1;
            this.Value2 = value2;
            this.Value3 = value3;
            this.Value4 = value4;
            this.Value5 = value5;
            this.Value6 = value6;
            this.Value7 = value7;
        }

        [Parameter] public virtual double Value1 { get; }
        [Parameter] public virtual double Value2 { get; }
        [Parameter] public virtual double Value3 { get; }
        [Parameter] public virtual double Value4 { get; }
        [Parameter] public virtual double Value5 { get; }
        [Parameter] public virtual double Value6 { get; }
        [Parameter] public virtual double Value7 { get; }
    }
    #endregion
    #region ReadingSetSeven
    /// <summary>
    /// Same shape as ReadingSetOne but with six values, so it has no Value7 and its constructor
    /// takes six arguments.
    /// </summary>
    public class ReadingSetSeven : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetSeven(double value1, double value2, double value3, double value4, double value5, double value6) {
            this.Value1 = value1;
            this.Value2 = value2;
            this.Value3 = value3;
            this.Value4 = value4;
            this.Value5 = value5;
            this.Value6 = value6;
        }

        [Parameter] public virtual double Value1 { get; }
        [Parameter] public virtual double Value2 { get; }
        [Parameter] public virtual double Value3 { get; }
        [Parameter] public virtual double Value4 { get; }
        [Parameter] public virtual double Value5 { get; }
        [Parameter] public virtual double Value6 { get; }
    }
    #endregion
    #region ReadingSetNine
    /// <summary>
    /// Eight values instead of seven. Value8 is the last constructor argument and is stored like
    /// the others.
    /// </summary>
    public class ReadingSetNine : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetNine(double value1, double value2, double value3, double value4, double value5, double value6, double value7, double value8)
        {
            this.Value1 = value1;
            this.Value2 = value2;
            this.Value3 = value3;
            this.Value4 = value4;
            this.Value5 = value5;
            this.Value6 = value6;
            this.Value7 = value7;
            this.Value8 = value8;
        }

        [Parameter] public virtual double Value1 { get; }
        [Parameter] public virtual double Value2 { get; }
        [Parameter] public virtual double Value3 { get; }
        [Parameter] public virtual double Value4 { get; }
        [Parameter] public virtual double Value5 { get; }
        [Parameter] public virtual double Value6 { get; }
        [Parameter] public virtual double Value7 { get; }
        [Parameter] public virtual double Value8 { get; }
    }
    #endregion
}
