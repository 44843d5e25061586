/*
 * Defines two mutable record types, Profile and Report, each holding a text value plus many double
 * and Descriptor values, every one behind a virtual property over a private backing field. Neither
 * class has logic: getters return the field and setters store the value unchanged, with no range
 * checks, so any reading or checking of these values lies outside the classes and can only key on
 * the marker attributes. Both types share one shape: a text property, two OrderAttribute2 doubles,
 * a Primary double, four Descriptor properties marked Width, Offset, Primary and Range, then runs
 * of Width, Offset and Metric doubles.
 */
using App.Abstractions;
using App.Attributes;
using App.Contracts;
using App.Identity;
using App.Model;

namespace Dataset.Records
{
    /// <summary>
    /// Profile is the short form of this shape: four Width doubles Delta to Eta, four Offset
    /// doubles Theta to Lambda and seven Metric doubles Mu to Sigma; counting Header and Footer,
    /// five properties carry Width and five carry Offset.
    /// </summary>
    public class Profile : INamed, IExtendedRecord, IDescribed, IRecord, IScored, IDataObject, ISized, IBounded, IIdentified, ITagged
    {
        /// <summary>
        /// Backs Caption and stays null until a caller sets it, since no constructor assigns it.
        /// </summary>
        private string _caption;
        private double _alpha;
        private double _beta;
        private double _gamma;
        /// <summary>
        /// The four Descriptor fields start at their type's default value, because nothing assigns
        /// them on construction.
        /// </summary>
        private Descriptor _header;
        private Descriptor _footer;
        private Descriptor _margin;
        private Descriptor _border;
        private double _delta;
        private double _epsilon;
        private double _zeta;
        private double _eta;
        private double _theta;
        private double _iota;
        private double _kappa;
        private double _lambda;
        private double _mu;
        private double _nu;
        private double _xi;
        private double _omicron;
        private double _pi;
        private double _rho;
        private double _sigma;

        /// <summary>
        /// Caption is the one property in Profile with no marker attribute.
        /// </summary>
        public override string Caption { get => _caption; set => _caption = value; }
        /// <summary>
        /// Alpha and Beta are the only properties marked OrderAttribute2; Primary is shared by
        /// Gamma, a double, and Margin, a Descriptor.
        /// </summary>
        [OrderAttribute2]
        public virtual double Alpha { get => _alpha; set => _alpha = value; }
        [OrderAttribute2]
        public virtual double Beta { get => _beta; set => _beta = value; }
        [Primary]
        public virtual double Gamma { get => _gamma; set => _gamma = value; }
        /// <summary>
        /// Each Descriptor property takes a different marker, in the order Width, Offset, Primary,
        /// Range, the same order as Report's Hub, Rail, Sleeve and Shelf, so the two types line up
        /// position by position.
        /// </summary>
        [Width]
        public virtual Descriptor Header { get => _header; set => _header = value; }
        [Offset]
        public virtual Descriptor Footer { get => _footer; set => _footer = value; }
        [Primary]
        public virtual Descriptor Margin { get => _margin; set => _margin = value; }
        [Range]
        public virtual Descriptor Border { get => _border; set => _border = value; }
        /// <summary>
        /// Setters store whatever double they receive, including NaN, infinities and negative
        /// values; nothing here limits the range.
        /// </summary>
        [Width]
        public virtual double Delta { get => _delta; set => _delta = value; }
        [Width]
        public virtual double Epsilon { get => _epsilon; set => _epsilon = value; }
        [Width]
        public virtual double Zeta { get => _zeta; set => _zeta = value; }
        [Width]
        public virtual double Eta { get => _eta; set => _eta = value; }
        [Offset]
        public virtual double Theta { get => _theta; set => _theta = value; }
        [Offset]
        public virtual double Iota { get => _iota; set => _iota = value; }
        [Offset]
        public virtual double Kappa { get => _kappa; set => _kappa = value; }
        [Offset]
        public virtual double Lambda { get => _lambda; set => _lambda = value; }
        /// <summary>
        /// Mu through Sigma form an unbroken run of seven Metric values that closes the class.
        /// </summary>
        [Metric]
        public virtual double Mu { get => _mu; set => _mu = value; }
        [Metric]
        public virtual double Nu { get => _nu; set => _nu = value; }
        [Metric]
        public virtual double Xi { get => _xi; set => _xi = value; }
        [Metric]
        public virtual double Omicron { get => _omicron; set => _omicron = value; }
        [Metric]
        public virtual double Pi { get => _pi; set => _pi = value; }
        [Metric]
        public virtual double Rho { get => _rho; set => _rho = value; }
        [Metric]
        public virtual double Sigma { get => _sigma; set => _sigma = value; }
    }

    /// <summary>
    /// Same layout as Profile at the start, with Summary as its text, followed by longer blocks.
    /// There are eight width values from Omega to Gauge and six offset values from Spread to Tilt.
    /// The metric values run from Bias to Trough; Swing among them has no marker.
    /// </summary>
    public class Report : INamed, IExtendedRecord, IDescribed, IRecord, IScored, IDataObject, ISized, IBounded, IIdentified, ITagged
    {
        /// <summary>
        /// The fields follow Profile's order: text, three leading doubles, four Descriptors, then
        /// the longer Width, Offset and Metric runs.
        /// </summary>
        private string _summary;
        private double _phi;
        private double _chi;
        private double _psi;
        private Descriptor _hub;
        private Descriptor _rail;
        private Descriptor _sleeve;
        private Descriptor _shelf;
        private double _omega;
        private double _tally;
        private double _quota;
        private double _ledger;
        private double _batch;
        private double _cycle;
        private double _stride;
        private double _gauge;
        private double _spread;
        private double _ratio;
        private double _offset;
        private double _shift;
        private double _skew;
        private double _tilt;
        private double _bias;
        private double _drift;
        private double _sway;
        private double _swing;
        private double _lift;
        private double _dip;
        private double _rise;
        private double _fall;
        private double _pitch;
        private double _yaw;
        private double _roll;
        private double _crest;
        private double _trough;

        /// <summary>
        /// Summary fills the place Caption has in Profile and, like it, carries no marker
        /// attribute.
        /// </summary>
        public override string Summary { get => _summary; set => _summary = value; }
        [OrderAttribute2]
        public virtual double Phi { get => _phi; set => _phi = value; }
        [OrderAttribute2]
        public virtual double Chi { get => _chi; set => _chi = value; }
        [Primary]
        public virtual double Psi { get => _psi; set => _psi = value; }
        /// <summary>
        /// Hub adds a ninth Width value and Rail a seventh Offset value to the double runs further
        /// down.
        /// </summary>
        [Width]
        public virtual Descriptor Hub { get => _hub; set => _hub = value; }
        [Offset]
        public virtual Descriptor Rail { get => _rail; set => _rail = value; }
        [Primary]
        public virtual Descriptor Sleeve { get => _sleeve; set => _sleeve = value; }
        [Range]
        public virtual Descriptor Shelf { get => _shelf; set => _shelf = value; }
        [Width]
        public virtual double Omega { get => _omega; set => _omega = value; }
        [Width]
        public virtual double Tally { get => _tally; set => _tally = value; }
        [Width]
        public virtual double Quota { get => _quota; set => _quota = value; }
        [Width]
        public virtual double Ledger { get => _ledger; set => _ledger = value; }
        [Width]
        public virtual double Batch { get => _batch; set => _batch = value; }
        [Width]
        public virtual double Cycle { get => _cycle; set => _cycle = value; }
        [Width]
        public virtual double Stride { get => _stride; set => _stride = value; }
        [Width]
        public virtual double Gauge { get => _gauge; set => _gauge = value; }
        [Offset]
        public virtual double Spread { get => _spread; set => _spread = value; }
        [Offset]
        public virtual double Ratio { get => _ratio; set => _ratio = value; }
        [Offset]
        public virtual double Offset { get => _offset; set => _offset = value; }
        [Offset]
        public virtual double Shift { get => _shift; set => _shift = value; }
        [Offset]
        public virtual double Skew { get => _skew; set => _skew = value; }
        [Offset]
        public virtual double Tilt { get => _tilt; set => _tilt = value; }
        /// <summary>
        /// Counting markers, Report holds twelve Metric values, against seven in Profile.
        /// </summary>
        [Metric]
        public virtual double Bias { get => _bias; set => _bias = value; }
        [Metric]
        public virtual double Drift { get => _drift; set => _drift = value; }
        [Metric]
        public virtual double Sway { get => _sway; set => _sway = value; }
        /// <summary>
        /// The value is still kept in _swing and read and written just like its neighbours'.
        /// </summary>
        public virtual double Swing { get => _swing; set => _swing = value; }
        [Metric]
        public virtual double Lift { get => _lift; set => _lift = value; }
        [Metric]
        public virtual double Dip { get => _dip; set => _dip = value; }
        [Metric]
        public virtual double Rise { get => _rise; set => _rise = value; }
        [Metric]
        public virtual double Fall { get => _fall; set => _fall = value; }
        [Metric]
        public virtual double Pitch { get => _pitch; set => _pitch = value; }
        [Metric]
        public virtual double Yaw { get => _yaw; set => _yaw = value; }
        [Metric]
        public virtual double Roll { get => _roll; set => _roll = value; }
        [Metric]
        public virtual double Crest { get => _crest; set => _crest = value; }
        /// <summary>
        /// Trough closes the class; a new property here would follow the same pattern of private
        /// field, virtual accessors and one marker.
        /// </summary>
        [Metric]
        public virtual double Trough { get => _trough; set => _trough = value; }
    }
}
