using System;

namespace JalleRel.Anavise.Data
{
  /// <summary>
  /// Display range of a channel; MajorTicks and MinorTicks are the tick intervals.
  /// </summary>
  [Serializable]
  public class Scale
  {
    public Scale()
    { }

    public Scale(Double minimum, Double maximum, Double majorTicks, Double minorTicks)
    {
      this.Minimum = minimum;
      this.Maximum = maximum;
      this.MajorTicks = majorTicks;
      this.MinorTicks = minorTicks;
    }

    public Double Minimum { get; set; }
    public Double Maximum { get; set; }
    public Double MajorTicks { get; set; }
    public Double MinorTicks { get; set; }
  }
}
