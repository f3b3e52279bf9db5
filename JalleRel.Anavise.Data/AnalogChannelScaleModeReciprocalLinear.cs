using System;

namespace JalleRel.Anavise.Data
{
  /// <summary>
  /// The linear mode applied to the reciprocal of each raw sample: Gain / raw + Offset. NaN
  /// samples stay NaN.
  /// </summary>
  [Serializable]
  public class AnalogChannelScaleModeReciprocalLinear : AnalogChannelScaleModeLinear
  {
    #region Constructor
    public AnalogChannelScaleModeReciprocalLinear()
    { }
    #endregion

    protected override double[] TransformData(double[] data)
    {
      double[] reciprocal = new double[data.Length];
      for (int i = 0; i < data.Length; ++i)
      {
        reciprocal[i] = 1.0 / data[i];
      }
      return base.TransformData(reciprocal);
    }
  }
}
