/*
 * Defines the channel base types. A non-generic base carries a name, a keyed property collection
 * and abstract timestamp bounds. A generic layer stores the samples and computes those bounds from
 * them. The XmlInclude attributes let XmlSerializer handle members typed as Channel that hold
 * analog or event channels.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JalleRel.Anavise.Data
{
  [Serializable]
  [XmlInclude(typeof(AnalogChannel))]
  [XmlInclude(typeof(ProcessEventChannel))]
  public abstract class Channel
  {
    #region Definitions
    private PropertyCollection _properties = new PropertyCollection();
    #endregion

    public String Name { get; set; }

    public PropertyCollection Properties
    {
      get { return _properties; }
    }

    /// <summary>
    /// DateTime.MaxValue for a channel without samples.
    /// </summary>
    public abstract DateTime MinimumTimestamp { get; }

    /// <summary>
    /// DateTime.MinValue for a channel without samples.
    /// </summary>
    public abstract DateTime MaximumTimestamp { get; }

    /// <summary>
    /// Channels are listed (combo boxes, tree) by their name.
    /// </summary>
    public override String ToString()
    {
      return this.Name;
    }
  }

  /// <summary>
  /// Samples and timestamps shared by both channel kinds.
  /// </summary>
  [Serializable]
  public abstract class Channel<T> : Channel
  {
    #region Definitions
    /// <summary>
    /// Created once and exposed only by reference, so samples are added to this list in place.
    /// </summary>
    private List<Sample<T>> _samples = new List<Sample<T>>();
    #endregion

    public List<Sample<T>> Samples
    {
      get { return _samples; }
    }

    public DateTime[] GetTimestamps()
    {
      // Copies timestamps in sample list order, so index i matches index i of an array built from
      // the same list.
      DateTime[] timestamps = new DateTime[_samples.Count];
      for (Int32 i = 0; i < _samples.Count; ++i)
      {
        timestamps[i] = _samples[i].Timestamp;
      }
      return timestamps;
    }

    public override DateTime MinimumTimestamp
    {
      get
      {
        // Scans every sample rather than taking the first, so the result holds even when samples
        // were added out of time order.
        DateTime minimum = DateTime.MaxValue;
        foreach (Sample<T> sample in _samples)
          if (sample.Timestamp < minimum)
            minimum = sample.Timestamp;
        return minimum;
      }
    }

    public override DateTime MaximumTimestamp
    {
      get
      {
        DateTime maximum = DateTime.MinValue;
        foreach (Sample<T> sample in _samples)
          if (sample.Timestamp > maximum)
            maximum = sample.Timestamp;
        return maximum;
      }
    }
  }
}
