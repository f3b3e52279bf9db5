using System;

namespace JalleRel.Anavise.Data
{
  /// <summary>
  /// One value of a channel at its point in time.
  /// </summary>
  [Serializable]
  public class Sample<T>
  {
    public Sample()
    { }

    public Sample(DateTime timestamp, T value)
    {
      this.Timestamp = timestamp;
      this.Value = value;
    }

    public DateTime Timestamp { get; set; }
    public T Value { get; set; }
  }
}
