/*
 * Converts an analog channel's raw samples into scaled values. GetScaledData fetches the channel's
 * raw array and passes it to the TransformData override of the concrete mode. The concrete modes
 * shown are a pass-through, a gain-and-offset linear map and a piecewise-linear lookup table, and
 * the last two keep NaN samples as NaN. The XmlInclude attributes let XmlSerializer write and read
 * the listed derived types through a property typed as the base class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace JalleRel.Anavise.Data
{
  [Serializable]
  [XmlInclude(typeof(AnalogChannelScaleModeLookupTable))]
  [XmlInclude(typeof(AnalogChannelScaleModeReciprocalLinear))]
  [XmlInclude(typeof(AnalogChannelScaleModeNone))]
  [XmlInclude(typeof(AnalogChannelScaleModeLinear))]
  public abstract class AnalogChannelScaleMode : NationalInstruments.WaveformScaleMode
  {
    #region Definitions
    /// <summary>
    /// Created on the first read of None and reused on every later read.
    /// </summary>
    private static AnalogChannelScaleMode _none;
    #endregion

    #region Properties
    public static AnalogChannelScaleMode None
    {
      get
      {
        if (_none == null)
        {
          _none = new AnalogChannelScaleModeNone();
        }
        return _none;
      }
    }
    #endregion


    public static AnalogChannelScaleMode CreateLinearMode(double gain, double offset)
    {
      return new AnalogChannelScaleModeLinear(gain, offset);
    }

    /// <summary>
    /// A null channel throws NullReferenceException before any transform runs.
    /// </summary>
    public double[] GetScaledData(AnalogChannel channel)
    {
      return this.TransformData(channel.GetRawData());
    }


    protected abstract override double[] TransformData(double[] data);


    /// <summary>
    /// Protected constructor to prevent instance creation.
    /// </summary>
    protected AnalogChannelScaleMode()
    { }
  }

  [Serializable]
  public class AnalogChannelScaleModeNone : AnalogChannelScaleMode
  {
    /// <summary>
    /// Hands back the same array it was given, so a caller that changes the result also changes the
    /// input array.
    /// </summary>
    protected override double[] TransformData(double[] data)
    {
      return data;
    }
  }

  [Serializable]
  public class AnalogChannelScaleModeLinear : AnalogChannelScaleMode
  {
    #region Definitions
    private double _gain;
    private double _offset;
    #endregion

    #region Constructor
    /// <summary>
    /// Gain starts at 1 and offset stays 0, so a default instance maps each value to itself.
    /// </summary>
    public AnalogChannelScaleModeLinear()
    {
      _gain = 1.0;
    }

    public AnalogChannelScaleModeLinear(double gain, double offset)
    {
      _gain = gain;
      _offset = offset;
    }
    #endregion

    #region Properties
    public double Gain
    {
      get { return _gain; }
      set { _gain = value; }
    }

    public double Offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    #endregion

    protected override double[] TransformData(double[] data)
    {
      double[] transformed = new double[data.Length];

      for (int i = 0; i < data.Length; ++i)
      {
        if (double.IsNaN(data[i]))
        {
          transformed[i] = double.NaN;
        }
        else
        {
          // For example, with gain 2, offset 0.5 and a raw value of 3, the result is 6.5.
          transformed[i] = data[i] * this.Gain + this.Offset;
        }
      }

      return transformed;
    }
  }

  [Serializable]
  public class AnalogChannelScaleModeLookupTable : AnalogChannelScaleMode
  {
    #region Nested Types
    [Serializable]
    public struct LookupTableEntry
    {
      public double Source;
      public double Target;

      public LookupTableEntry(double source, double target)
      {
        this.Source = source;
        this.Target = target;
      }

    }
    #endregion

    #region Definitions
    /// <summary>
    /// Entries are read as sorted ascending by Source. An empty table throws
    /// ArgumentOutOfRangeException on _table[0] as soon as a non-NaN sample arrives.
    /// </summary>
    private List<LookupTableEntry> _table;
    #endregion

    #region Constructor
    public AnalogChannelScaleModeLookupTable()
      : this(new List<LookupTableEntry>())
    {
    }

    public AnalogChannelScaleModeLookupTable(List<LookupTableEntry> table)
    {
      _table = table;
    }
    #endregion

    #region Properties
    public List<LookupTableEntry> LookupTable
    {
      get { return _table; }
      set { _table = value; }
    }
    #endregion
    #region Methods

    protected override double[] TransformData(double[] data)
    {
      double[] transformed = new double[data.Length];

      for (Int32 i = 0; i < data.Length; ++i)
      {
        if (double.IsNaN(data[i]))
        {
          transformed[i] = double.NaN;
        }
        else if (data[i] <= this._table[0].Source)
        {
          transformed[i] = this._table[0].Target;
        }
        else if (data[i] >= this._table[this._table.Count - 1].Source)
        {
          transformed[i] = this._table[this._table.Count - 1].Target;
        }
        else
        {
          // Scans for the segment whose Source range holds the value. At j = Count - 1 the first
          // test already fails because the value is below the last Source, and && short-circuits,
          // so _table[j + 1] is never read out of range.
          for (Int32 j = 0; j < this._table.Count; ++j)
          {
            if ((data[i] >= this._table[j].Source) && (data[i] < this._table[j + 1].Source))
            {
              Double x0 = this._table[j].Target;
              Double x1 = this._table[j + 1].Target;
              Double y0 = this._table[j].Source;
              Double y1 = this._table[j + 1].Source;
              Double x = data[i];
              // The names x0 and x1 hold Targets and y0 and y1 hold Sources. With entries (0, 10)
              // and (4, 30) and an input of 1, the result is 10 + 20 * 1 / 4 = 15.
              transformed[i] = x0 + (x1 - x0) * (x - y0) / (y1 - y0);
            }
          }
        }
      }

      return transformed;
    }

    #endregion

  }
}
