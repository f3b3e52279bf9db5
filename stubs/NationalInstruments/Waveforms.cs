// Stand-in for the graph control library's waveform types (namespace NationalInstruments):
// written from the program's calls, not the library. Only the members the program uses.
using System;

namespace NationalInstruments
{
  /// <summary>
  /// Base of a waveform's scaling: turns raw samples into scaled ones.
  /// </summary>
  [Serializable]
  public abstract class WaveformScaleMode
  {
    protected internal abstract double[] TransformData(double[] data);
  }

  /// <summary>
  /// Sample times of a waveform, one per sample.
  /// </summary>
  public class WaveformTiming
  {
    private DateTime[] _timestamps;

    public static WaveformTiming CreateWithIrregularInterval(DateTime[] timestamps)
    {
      WaveformTiming timing = new WaveformTiming();
      timing._timestamps = timestamps;
      return timing;
    }

    internal DateTime[] Timestamps
    {
      get { return _timestamps; }
    }
  }

  public class AnalogWaveform<T>
  {
    private T[] _samples;

    public static AnalogWaveform<T> FromArray1D(T[] samples)
    {
      AnalogWaveform<T> waveform = new AnalogWaveform<T>();
      waveform._samples = samples;
      return waveform;
    }

    internal T[] Samples
    {
      get { return _samples; }
    }

    public string ChannelName { get; set; }
    public string UnitDescription { get; set; }
    public WaveformScaleMode ScaleMode { get; set; }
    public WaveformTiming Timing { get; set; }
  }

  /// <summary>
  /// The one conversion between DateTime and axis values: seconds since 01.01.0001.
  /// </summary>
  public static class DataConverter
  {
    public static T Convert<T>(object value)
    {
      if (value is DateTime)
      {
        return (T)System.Convert.ChangeType(((DateTime)value).Ticks / (double)TimeSpan.TicksPerSecond, typeof(T));
      }
      return (T)(object)new DateTime((long)Math.Round(System.Convert.ToDouble(value) * TimeSpan.TicksPerSecond));
    }
  }
}
