/*
 * Holds a channel of timestamped double samples with its unit, an optional fixed display range and
 * a scale mode. Raw values come straight from the samples. Scaled values come from the scale mode,
 * and so do the Minimum and Maximum computed from them, so changing ScaleMode changes all three.
 */
using System;

namespace JalleRel.Anavise.Data
{
  [Serializable]
  public class AnalogChannel : Channel<Double>
  {
    #region Definitions
    /// <summary>
    /// The field initializer gives every constructor, the parameterless one included, None as the
    /// starting mode.
    /// </summary>
    private AnalogChannelScaleMode _scaleMode = AnalogChannelScaleMode.None;
    #endregion

    #region Constructor
    public AnalogChannel()
    { }

    public AnalogChannel(String name)
      : this(name, null)
    { }

    public AnalogChannel(String name, String unit)
      : this(name, unit, null)
    { }

    public AnalogChannel(String name, String unit, Scale scale)
      : this(name, unit, AnalogChannelScaleMode.None, scale)
    { }

    public AnalogChannel(String name, String unit, AnalogChannelScaleMode scaleMode, Scale scale)
    {
      this.Name = name;
      this.Unit = unit;
      this.ScaleMode = scaleMode;
      this.Scale = scale;
    }
    #endregion

    #region Properties
    public String Unit { get; set; }

    public AnalogChannelScaleMode ScaleMode
    {
      get { return _scaleMode; }
      set { _scaleMode = value; }
    }

    /// <summary>
    /// Fixed display range of the channel; null lets the graph follow the data.
    /// </summary>
    public Scale Scale { get; set; }

    /// <summary>
    /// Smallest scaled value, NaN samples skipped; NaN when there is none.
    /// </summary>
    public Double Minimum
    {
      get
      {
        // Starts at NaN so the first non-NaN value always replaces it; e.g. scaled data [NaN, 3,
        // 1] gives 3, then 1.
        Double minimum = Double.NaN;
        foreach (Double value in this.GetScaledData())
          if (!Double.IsNaN(value) && (Double.IsNaN(minimum) || value < minimum))
            minimum = value;
        return minimum;
      }
    }

    /// <summary>
    /// Largest scaled value, NaN samples skipped; NaN when there is none.
    /// </summary>
    public Double Maximum
    {
      get
      {
        Double maximum = Double.NaN;
        foreach (Double value in this.GetScaledData())
          if (!Double.IsNaN(value) && (Double.IsNaN(maximum) || value > maximum))
            maximum = value;
        return maximum;
      }
    }
    #endregion

    #region Methods
    public Double[] GetRawData()
    {
      Double[] data = new Double[this.Samples.Count];
      for (Int32 i = 0; i < data.Length; ++i)
      {
        data[i] = this.Samples[i].Value;
      }
      return data;
    }

    public Double[] GetScaledData()
    {
      // Scaling is handed to the current mode, which receives the whole channel rather than the
      // raw array.
      return _scaleMode.GetScaledData(this);
    }
    #endregion
  }
}
