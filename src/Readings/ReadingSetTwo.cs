/*
 * Defines ten more reading-set classes built on one pattern: a constructor takes a fixed number of
 * double arguments and copies each one, by position, into a get-only virtual property marked with
 * the Parameter attribute. Nothing is computed or validated along the way, so each object holds
 * exactly what the caller passed, and the class offers no way to change it later. The classes vary
 * only in arity: ReadingSetEight holds five values, ReadingSetSix six, ReadingSetThree, Two, Five,
 * Twelve and Thirteen seven, and ReadingSetTen, Eleven and Fourteen eight. All ten declare the
 * same five interfaces.
 */
using System.Runtime.CompilerServices;

namespace Readings
{
    #region ReadingSetThree
    /// <summary>
    /// Seven-value set. Because the only constructor takes parameters, there is no default
    /// constructor, and all seven values must be supplied at creation.
    /// </summary>
    public class ReadingSetThree : INamed, IRecord, IBounded, IDataObject, IExportable {
        /// <summary>
        /// Copies arguments in order, so (10, 20, 30, 40, 50, 60, 70) gives Value1 == 10 and Value7
        /// == 70. Swapping two arguments at a call site silently swaps the properties, since every
        /// parameter has the type double and the compiler cannot catch the mix-up.
        /// </summary>
        public ReadingSetThree(double value1, double value2, double value3, double value4, double value5, double value6, double value7)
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
        /// A get-only auto-property can be set only in the constructor, though as a virtual member
        /// a subclass may override its getter.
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
    #region ReadingSetTwo
    /// <summary>
    /// Identical in shape to ReadingSetThree: seven values, each assigned once in the constructor
    /// and read back unchanged.
    /// </summary>
    public class ReadingSetTwo : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetTwo(double value1, double value2, double value3, double value4, double value5, double value6, double value7)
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
    #region ReadingSetSix
    /// <summary>
    /// Holds six values, one fewer than the seven-value sets, so it exposes no Value7 property and
    /// its constructor rejects a seventh argument at compile time.
    /// </summary>
    public class ReadingSetSix : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetSix(double value1, double value2, double value3, double value4, double value5, double value6)
        {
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
    #region ReadingSetFive
    /// <summary>
    /// Another seven-value set following the same positional copy from constructor arguments to
    /// properties.
    /// </summary>
    public class ReadingSetFive : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetFive(double value1, double value2, double value3, double value4, double value5, double value6, double value7)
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
        /// Each of these seven properties returns the value passed at the same position in the
        /// constructor; for example, Value4 returns the fourth argument.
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
    #region ReadingSetEight
    /// <summary>
    /// Smallest set in this group, with five values, so Value1 to Value5 are its whole state. For
    /// example, new ReadingSetEight(1, 2, 3, 4, 5) sets Value5 == 5, and a sixth argument does not
    /// compile.
    /// </summary>
    public class ReadingSetEight : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetEight(double value1, double value2, double value3, double value4, double value5) {
            this.Value1 = value1;
            this.Value2 = value2;
            this.Value3 = value3;
            this.Value4 = value4;
            this.Value5 = value5;
        }

        [Parameter] public virtual double Value1 { get; }
        [Parameter] public virtual double Value2 { get; }
        [Parameter] public virtual double Value3 { get; }
        [Parameter] public virtual double Value4 { get; }
        [Parameter] public virtual double Value5 { get; }
    }
    #endregion
    #region ReadingSetTen
    public class ReadingSetTen : INamed, IRecord, IBounded, IDataObject, IExportable {
        /// <summary>
        /// Eight arguments are stored as Value1 through Value8. Passing double.NaN for any of them
        /// stores NaN, since nothing compares or rejects values; doubles are value types, so no
        /// argument can be null.
        /// </summary>
        public ReadingSetTen(double value1, double value2, double value3, double value4, double value5, double value6, double value7, double value8) {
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
    #region ReadingSetTwelve
    /// <summary>
    /// Seven-value set with the same layout and behaviour as ReadingSetThree and ReadingSetTwo.
    /// </summary>
    public class ReadingSetTwelve : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetTwelve(double value1, double value2, double value3, double value4, double value5, double value6, double value7)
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
    #region ReadingSetEleven
    public class ReadingSetEleven : INamed, IRecord, IBounded, IDataObject, IExportable {
        /// <summary>
        /// Same eight-value layout as ReadingSetTen. The arguments are copied in declaration order,
        /// with value8 ending up in Value8.
        /// </summary>
        public ReadingSetEleven(double value1, double value2, double value3, double value4, double value5, double value6, double value7, double value8)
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
    #region ReadingSetThirteen
    /// <summary>
    /// Seven-value set; once the constructor has run, the class offers no way to change its values.
    /// </summary>
    public class ReadingSetThirteen : INamed, IRecord, IBounded, IDataObject, IExportable {
        public ReadingSetThirteen(double value1, double value2, double value3, double value4, double value5, double value6, double value7)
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
    #region ReadingSetFourteen
    public class ReadingSetFourteen : INamed, IRecord, IBounded, IDataObject, IExportable {
        /// <summary>
        /// Last eight-value set. Like the others, it keeps no state beyond the eight properties its
        /// constructor fills, so two instances built from the same arguments expose the same
        /// values.
        /// </summary>
        public ReadingSetFourteen(double value1, double value2, double value3, double value4, double value5, double value6, double value7, double value8)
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
