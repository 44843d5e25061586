/*
 * Defines immutable ranked records that are built once through their constructors and then only
 * read through virtual properties. Two abstract bases carry the sort fields and the ordering:
 * SortableItem orders by primary key, secondary key, rank, score and weight, while KeyedItem
 * orders by the same fields without weight. The concrete classes pass their leading arguments to
 * one of these bases and add their own read-only fields, most of them tagged with attributes.
 * ComplexItem instead passes its sort fields to ScoredEntry.
 */
using System;
using App.Attributes;
using App.Contracts;
using App.Export;
using App.Model;
namespace Ranking.Entries{
  /// <summary>
  /// Base for items that carry a weight and a level on top of the keys, rank and score. Subclasses
  /// inherit its non-virtual CompareTo, so every subclass uses the same five-field ordering.
  /// </summary>
  public abstract class SortableItem:IRanked,IRecordSet,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable,IIdentified,IVersioned,IDocumented {
    private readonly IComparable primaryKey;
    private readonly IComparable secondaryKey;
    private readonly int rank;
    private readonly double score;
    private readonly double weight;
    /// <summary>
    /// Level is stored and exposed but takes no part in CompareTo, so two items that differ only in
    /// level compare as equal.
    /// </summary>
    private readonly int level;
    /// <summary>
    /// CompareTo reads these virtual properties rather than the fields, so a subclass that
    /// overrides one of them also changes how its instances sort.
    /// </summary>
    public virtual IComparable PrimaryKey=>primaryKey;
    public virtual IComparable SecondaryKey=>secondaryKey;
    public virtual int Rank=>rank;
    public virtual double Score=>score;
    public virtual double Weight=>weight;
    public virtual int Level=>level;
    /// <summary>
    /// Values are stored as passed, with no null or range checks, and they cannot change after
    /// construction.
    /// </summary>
    public SortableItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,double weight,int level){this.primaryKey=primaryKey;this.secondaryKey=secondaryKey;this.rank=rank;this.score=score;this.weight=weight;this.level=level;}
    /// <summary>
    /// Compares keys first and moves to the next field only on a tie. For example, with equal keys
    /// and ranks 3 and 5, the result is the sign of 3.CompareTo(5), negative, and score and weight
    /// are never read. The item must be non-null, and this item's keys must be non-null, because
    /// the code calls members on them.
    /// </summary>
    public int CompareTo(IRankedItem item) {
      // Any SortableItem subclass passes this cast, so a RangeItem and a StatisticsItem are
      // ordered by their fields, not by their type.
      SortableItem other=(item as SortableItem);
      if(other==null) {
        // Items from another hierarchy, such as a KeyedItem subclass, are ordered by their runtime
        // class name as a string. For example, "RangeItem" against "CompactItem" gives a positive
        // result, so the RangeItem sorts after.
        return GetType().Name.CompareTo(item.GetType().Name);
      }
      // The non-generic IComparable.CompareTo receives the other key as object, so both items'
      // keys must be of types that can be compared with each other.
      int byPrimaryKey=PrimaryKey.CompareTo(other.PrimaryKey);
      if(byPrimaryKey==0) {
        int bySecondaryKey=SecondaryKey.CompareTo(other.SecondaryKey);
        if(bySecondaryKey==0) {
          int byRank=Rank.CompareTo(other.Rank);
          if(byRank==0) {
            // double.CompareTo treats NaN as equal to NaN and as smaller than every other value,
            // so the ordering stays consistent even when a score is NaN.
            int byScore=Score.CompareTo(other.Score);
            if(byScore!=0) {
              return byScore;
            }
            // Weight is the last tie-breaker, so two items that agree on all five fields return
            // zero even if their subclass fields differ.
            return Weight.CompareTo(other.Weight);
          }
          return byRank;
        }
        return bySecondaryKey;
      }
      return byPrimaryKey;
    }
  }

  /// <summary>
  /// Adds nine descriptive numbers that are stored only; none of them affects ordering, which comes
  /// entirely from SortableItem.
  /// </summary>
  public class RangeItem:SortableItem,IMeasured,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable {
    private readonly double lowerBound;
    private readonly double upperBound;
    private readonly double mean;
    private readonly double deviation;
    private readonly double median;
    private readonly double spread;
    private readonly double minimum;
    private readonly double maximum;
    private readonly double total;
    /// <summary>
    /// All nine properties here carry the Measure attribute.
    /// </summary>
    [Measure]
    public virtual double LowerBound=>lowerBound;
    [Measure]
    public virtual double UpperBound=>upperBound;
    [Measure]
    public virtual double Mean=>mean;
    [Measure]
    public virtual double Deviation=>deviation;
    [Measure]
    public virtual double Median=>median;
    [Measure]
    public virtual double Spread=>spread;
    [Measure]
    public virtual double Minimum=>minimum;
    [Measure]
    public virtual double Maximum=>maximum;
    [Measure]
    public virtual double Total=>total;
    /// <summary>
    /// The first six arguments go to SortableItem and the remaining nine are stored in order. The
    /// bounds are not checked against each other or against the minimum and maximum.
    /// </summary>
    public RangeItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,double weight,int level,double lowerBound,double upperBound,double mean,double deviation,double median,double spread,double minimum,double maximum,double total):base(primaryKey,secondaryKey,rank,score,weight,level) {
      this.lowerBound=lowerBound;
      this.upperBound=upperBound;
      this.mean=mean;
      this.deviation=deviation;
      this.median=median;
      this.spread=spread;
      this.minimum=minimum;
      this.maximum=maximum;
      this.total=total;
    }
  }

  /// <summary>
  /// Same shape as RangeItem, but its nine properties carry the Metric attribute instead of
  /// Measure.
  /// </summary>
  public class StatisticsItem:SortableItem,IMeasured,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable {
    private readonly double skewness;
    private readonly double kurtosis;
    private readonly double variance;
    private readonly double standardDeviation;
    private readonly double firstQuartile;
    private readonly double thirdQuartile;
    private readonly double median;
    private readonly double range;
    private readonly double sum;
    [Metric]
    public virtual double Skewness=>skewness;
    [Metric]
    public virtual double Kurtosis=>kurtosis;
    [Metric]
    public virtual double Variance=>variance;
    [Metric]
    public virtual double StandardDeviation=>standardDeviation;
    [Metric]
    public virtual double FirstQuartile=>firstQuartile;
    [Metric]
    public virtual double ThirdQuartile=>thirdQuartile;
    [Metric]
    public virtual double Median=>median;
    [Metric]
    public virtual double Range=>range;
    [Metric]
    public virtual double Sum=>sum;
    /// <summary>
    /// The statistics are stored as given. Nothing derives one from another, so, for example,
    /// StandardDeviation is not computed from Variance.
    /// </summary>
    public StatisticsItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,double weight,int level,double skewness,double kurtosis,double variance,double standardDeviation,double firstQuartile,double thirdQuartile,double median,double range,double sum):base(primaryKey,secondaryKey,rank,score,weight,level) {
      this.skewness=skewness;
      this.kurtosis=kurtosis;
      this.variance=variance;
      this.standardDeviation=standardDeviation;
      this.firstQuartile=firstQuartile;
      this.thirdQuartile=thirdQuartile;
      this.median=median;
      this.range=range;
      this.sum=sum;
    }
  }

  /// <summary>
  /// Carries a label, a code, a count and thirteen numbered measures. None of these carry an
  /// attribute, and none enter the ordering.
  /// </summary>
  public class LabeledItem:SortableItem,IMeasured,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable {
    private readonly string label;
    private readonly string code;
    private readonly int count;
    private readonly double measure01;
    private readonly double measure02;
    private readonly double measure03;
    private readonly double measure04;
    private readonly double measure05;
    private readonly double measure06;
    private readonly double measure07;
    private readonly double measure08;
    private readonly double measure09;
    private readonly double measure10;
    private readonly double measure11;
    private readonly double measure12;
    private readonly double measure13;
    public virtual string Label=>label;
    public virtual string Code=>code;
    public virtual int Count=>count;
    public virtual double Measure01=>measure01;
    public virtual double Measure02=>measure02;
    public virtual double Measure03=>measure03;
    public virtual double Measure04=>measure04;
    public virtual double Measure05=>measure05;
    public virtual double Measure06=>measure06;
    public virtual double Measure07=>measure07;
    public virtual double Measure08=>measure08;
    public virtual double Measure09=>measure09;
    public virtual double Measure10=>measure10;
    public virtual double Measure11=>measure11;
    public virtual double Measure12=>measure12;
    public virtual double Measure13=>measure13;
    /// <summary>
    /// The six leading arguments go to SortableItem and the rest follow the field order. Swapping
    /// two adjacent double arguments at a call site would still compile and would silently misplace
    /// the values.
    /// </summary>
    public LabeledItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,double weight,int level,string label,string code,int count,double measure01,double measure02,double measure03,double measure04,double measure05,double measure06,double measure07,double measure08,double measure09,double measure10,double measure11,double measure12,double measure13):base(primaryKey,secondaryKey,rank,score,weight,level) {
      this.label=label;
      this.code=code;
      this.count=count;
      this.measure01=measure01;
      this.measure02=measure02;
      this.measure03=measure03;
      this.measure04=measure04;
      this.measure05=measure05;
      this.measure06=measure06;
      this.measure07=measure07;
      this.measure08=measure08;
      this.measure09=measure09;
      this.measure10=measure10;
      this.measure11=measure11;
      this.measure12=measure12;
      this.measure13=measure13;
    }
  }

  /// <summary>
  /// Carries a title, a subtitle, a year and sixteen numbered readings on top of the SortableItem
  /// sort fields. None of the added fields carry an attribute, and none affect ordering.
  /// </summary>
  public class DetailedItem:SortableItem,IMeasured,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable {
    private readonly string title;
    private readonly string subtitle;
    private readonly int year;
    private readonly double reading01;
    private readonly double reading02;
    private readonly double reading03;
    private readonly double reading04;
    private readonly double reading05;
    private readonly double reading06;
    private readonly double reading07;
    private readonly double reading08;
    private readonly double reading09;
    private readonly double reading10;
    private readonly double reading11;
    private readonly double reading12;
    private readonly double reading13;
    private readonly double reading14;
    private readonly double reading15;
    private readonly double reading16;
    public virtual string Title=>title;
    public virtual string Subtitle=>subtitle;
    public virtual int Year=>year;
    public virtual double Reading01=>reading01;
    public virtual double Reading02=>reading02;
    public virtual double Reading03=>reading03;
    public virtual double Reading04=>reading04;
    public virtual double Reading05=>reading05;
    public virtual double Reading06=>reading06;
    public virtual double Reading07=>reading07;
    public virtual double Reading08=>reading08;
    public virtual double Reading09=>reading09;
    public virtual double Reading10=>reading10;
    public virtual double Reading11=>reading11;
    public virtual double Reading12=>reading12;
    public virtual double Reading13=>reading13;
    public virtual double Reading14=>reading14;
    public virtual double Reading15=>reading15;
    public virtual double Reading16=>reading16;
    /// <summary>
    /// Stores every argument unchanged. Year is an int with no range check.
    /// </summary>
    public DetailedItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,double weight,int level,string title,string subtitle,int year,double reading01,double reading02,double reading03,double reading04,double reading05,double reading06,double reading07,double reading08,double reading09,double reading10,double reading11,double reading12,double reading13,double reading14,double reading15,double reading16):base(primaryKey,secondaryKey,rank,score,weight,level) {
      this.title=title;
      this.subtitle=subtitle;
      this.year=year;
      this.reading01=reading01;
      this.reading02=reading02;
      this.reading03=reading03;
      this.reading04=reading04;
      this.reading05=reading05;
      this.reading06=reading06;
      this.reading07=reading07;
      this.reading08=reading08;
      this.reading09=reading09;
      this.reading10=reading10;
      this.reading11=reading11;
      this.reading12=reading12;
      this.reading13=reading13;
      this.reading14=reading14;
      this.reading15=reading15;
      this.reading16=reading16;
    }
  }

  /// <summary>
  /// Builds on KeyedItem, so it has no Weight or Level property from SortableItem. Its
  /// weight-tagged values are not used by CompareTo, which looks only at the keys, rank and score.
  /// </summary>
  public class WeightedItem:KeyedItem,IWeighted,IRanked,IRecordSet,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable,IIdentified,IVersioned,IMeasured {
    private readonly double alpha;
    private readonly double beta;
    private readonly double gamma;
    private readonly double delta;
    private readonly double epsilon;
    private readonly double zeta;
    /// <summary>
    /// Alpha, Beta and Gamma carry the Weight attribute, and Delta, Epsilon and Zeta carry the
    /// Bound attribute.
    /// </summary>
    [Weight]
    public virtual double Alpha=>alpha;
    [Weight]
    public virtual double Beta=>beta;
    [Weight]
    public virtual double Gamma=>gamma;
    [Bound]
    public virtual double Delta=>delta;
    [Bound]
    public virtual double Epsilon=>epsilon;
    [Bound]
    public virtual double Zeta=>zeta;
    /// <summary>
    /// Four arguments go to KeyedItem and the six Greek-letter values are stored in order.
    /// </summary>
    public WeightedItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,double alpha,double beta,double gamma,double delta,double epsilon,double zeta):base(primaryKey,secondaryKey,rank,score) {
      this.alpha=alpha;
      this.beta=beta;
      this.gamma=gamma;
      this.delta=delta;
      this.epsilon=epsilon;
      this.zeta=zeta;
    }
  }

  /// <summary>
  /// Adds ten numeric settings to a KeyedItem. The attribute on each property differs from group to
  /// group, and Floor alone has none.
  /// </summary>
  public class ExtendedItem:KeyedItem,IMeasured,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable {
    private readonly double threshold;
    private readonly double limit;
    private readonly double ceiling;
    private readonly double floor;
    private readonly double offset;
    private readonly double shift;
    private readonly double bias;
    private readonly double scale;
    private readonly double margin;
    private readonly double tolerance;
    [Threshold]
    public virtual double Threshold=>threshold;
    [OffsetAttribute2]
    public virtual double Limit=>limit;
    [Limit]
    public virtual double Ceiling=>ceiling;
    public virtual double Floor=>floor;
    [Primary]
    public virtual double Offset=>offset;
    [Primary]
    public virtual double Shift=>shift;
    [Primary]
    public virtual double Bias=>bias;
    [Primary]
    public virtual double Scale=>scale;
    [Primary]
    public virtual double Margin=>margin;
    [Primary]
    public virtual double Tolerance=>tolerance;
    /// <summary>
    /// Stores the ten values as passed. Nothing enforces an order among Floor, Ceiling, Threshold
    /// and Limit.
    /// </summary>
    public ExtendedItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,double threshold,double limit,double ceiling,double floor,double offset,double shift,double bias,double scale,double margin,double tolerance):base(primaryKey,secondaryKey,rank,score) {
      this.threshold=threshold;
      this.limit=limit;
      this.ceiling=ceiling;
      this.floor=floor;
      this.offset=offset;
      this.shift=shift;
      this.bias=bias;
      this.scale=scale;
      this.margin=margin;
      this.tolerance=tolerance;
    }
  }

  /// <summary>
  /// Adds seven position-like numbers to a KeyedItem. Start carries the Threshold attribute and the
  /// other six carry OffsetAttribute2.
  /// </summary>
  public class CompactItem:KeyedItem,IMeasured,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable {
    private readonly double start;
    private readonly double finish;
    private readonly double begin;
    private readonly double end;
    private readonly double step;
    private readonly double pivot;
    private readonly double anchor;
    [Threshold]
    public virtual double Start=>start;
    [OffsetAttribute2]
    public virtual double Finish=>finish;
    [OffsetAttribute2]
    public virtual double Begin=>begin;
    [OffsetAttribute2]
    public virtual double End=>end;
    [OffsetAttribute2]
    public virtual double Step=>step;
    [OffsetAttribute2]
    public virtual double Pivot=>pivot;
    [OffsetAttribute2]
    public virtual double Anchor=>anchor;
    /// <summary>
    /// Each value is stored unchanged, so Start need not precede Finish, nor Begin precede End.
    /// </summary>
    public CompactItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,double start,double finish,double begin,double end,double step,double pivot,double anchor):base(primaryKey,secondaryKey,rank,score) {
      this.start=start;
      this.finish=finish;
      this.begin=begin;
      this.end=end;
      this.step=step;
      this.pivot=pivot;
      this.anchor=anchor;
    }
  }

  /// <summary>
  /// Attaches a text tag, a Descriptor and a priority to a KeyedItem. Only Priority carries an
  /// attribute.
  /// </summary>
  public class TaggedItem:KeyedItem,IExportable,IDataObject,IMeasured,IRankedItem,IComparable<IRankedItem> {
    private readonly string tag;
    /// <summary>
    /// readonly fixes only the reference. The Descriptor object itself is shared with the caller
    /// that passed it in.
    /// </summary>
    private readonly Descriptor attachment;
    private readonly double priority;
    public virtual string Tag=>tag;
    public virtual Descriptor Attachment=>attachment;
    [Primary]
    public virtual double Priority=>priority;
    public TaggedItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score,string tag,Descriptor attachment,double priority):base(primaryKey,secondaryKey,rank,score) {
      this.tag=tag;
      this.attachment=attachment;
      this.priority=priority;
    }
  }

  /// <summary>
  /// Base for items without weight or level. It is declared after its subclasses, which C# allows.
  /// Its ordering matches SortableItem's, except that it stops at score.
  /// </summary>
  public abstract class KeyedItem:IRanked,IRecordSet,IRankedItem,IDataObject,IComparable<IRankedItem>,IExportable,IIdentified,IVersioned,IMeasured {
    private readonly IComparable primaryKey;
    private readonly IComparable secondaryKey;
    private readonly int rank;
    private readonly double score;
    public virtual IComparable PrimaryKey=>primaryKey;
    public virtual IComparable SecondaryKey=>secondaryKey;
    public virtual int Rank=>rank;
    public virtual double Score=>score;
    /// <summary>
    /// Values are stored as passed, with no checks, and cannot change after construction.
    /// </summary>
    public KeyedItem(IComparable primaryKey,IComparable secondaryKey,int rank,double score){this.primaryKey=primaryKey;this.secondaryKey=secondaryKey;this.rank=rank;this.score=score;}
    /// <summary>
    /// Same key-first chain as in SortableItem. For example, with equal keys and ranks, scores 2.5
    /// and 3.0 give a negative result, so the first item sorts earlier. The item and this item's
    /// keys must be non-null.
    /// </summary>
    public int CompareTo(IRankedItem item) {
      // A SortableItem passed here fails this cast and falls through to the class-name comparison.
      // Two KeyedItem subclasses, by contrast, are ordered by their fields.
      KeyedItem other=(item as KeyedItem);
      if(other==null) {
        return GetType().Name.CompareTo(item.GetType().Name);
      }
      int byPrimaryKey=PrimaryKey.CompareTo(other.PrimaryKey);
      if(byPrimaryKey==0) {
        int bySecondaryKey=SecondaryKey.CompareTo(other.SecondaryKey);
        if(bySecondaryKey==0) {
          int byRank=Rank.CompareTo(other.Rank);
          if(byRank!=0) {
            return byRank;
          }
          // Score is the final field compared, so items that tie on keys, rank and score compare
          // as zero regardless of their added fields.
          return Score.CompareTo(other.Score);
        }
        return bySecondaryKey;
      }
      return byPrimaryKey;
    }
  }

  /// <summary>
  /// Derives from ScoredEntry rather than either base above, so its ordering and its first ten
  /// constructor arguments are handled there.
  /// </summary>
  public class ComplexItem:ScoredEntry,IExportable,IDataObject,IDescribed,IRanked,IRecordSet,IRankedItem,IComparable<IRankedItem>,IIdentified,IVersioned,IMeasured {
    private readonly double left;
    private readonly double right;
    private readonly double top;
    private readonly double bottom;
    private readonly double near;
    private readonly double far;
    /// <summary>
    /// Left, Right and Top carry the Parameter attribute, and Bottom, Near and Far carry the Order
    /// attribute.
    /// </summary>
    [Parameter]
    public virtual double Left=>left;
    [Parameter]
    public virtual double Right=>right;
    [Parameter]
    public virtual double Top=>top;
    [Order]
    public virtual double Bottom=>bottom;
    [Order]
    public virtual double Near=>near;
    [Order]
    public virtual double Far=>far;
    /// <summary>
    /// Forwards the four keys, rank, score, sort mode, value, kind and options to ScoredEntry, then
    /// stores the six extent values in order.
    /// </summary>
    public ComplexItem(IComparable primaryKey,IComparable secondaryKey,IComparable tertiaryKey,IComparable quaternaryKey,int rank,double score,SortMode sortMode,double value,EntryKind kind,DescriptorOptions options,double left,double right,double top,double bottom,double near,double far):base(primaryKey,secondaryKey,tertiaryKey,quaternaryKey,rank,score,sortMode,value,kind,options) {
      this.left=left;
      this.right=right;
      this.top=top;
      this.bottom=bottom;
      this.near=near;
      this.far=far;
    }
  }
}
