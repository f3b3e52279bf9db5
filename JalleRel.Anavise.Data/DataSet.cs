/*
 * Top-level container: a named collection of channel groups whose timestamp bounds are folded over
 * every channel of every group. Because empty channels report MaxValue or MinValue, they drop out
 * of the comparison without special cases.
 */
using System;

namespace JalleRel.Anavise.Data
{
  [Serializable]
  public class DataSet
  {
    #region Definitions
    private ChannelGroupCollection _channelGroups = new ChannelGroupCollection();
    #endregion

    public DataSet()
    { }

    public DataSet(String name)
    {
      this.Name = name;
    }

    public String Name { get; set; }

    public ChannelGroupCollection ChannelGroups
    {
      get { return _channelGroups; }
    }

    /// <summary>
    /// Earliest timestamp of all channels; DateTime.MaxValue when there are no samples.
    /// </summary>
    public DateTime MinimumTimestamp
    {
      get
      {
        DateTime minimum = DateTime.MaxValue;
        foreach (ChannelGroup group in _channelGroups)
          foreach (Channel channel in group.Channels)
          {
            // Each channel computes its own minimum by scanning its samples, so this property
            // makes one pass over all samples of the set.
            DateTime timestamp = channel.MinimumTimestamp;
            if (timestamp < minimum)
              minimum = timestamp;
          }
        return minimum;
      }
    }

    /// <summary>
    /// Latest timestamp of all channels; DateTime.MinValue when there are no samples.
    /// </summary>
    public DateTime MaximumTimestamp
    {
      get
      {
        DateTime maximum = DateTime.MinValue;
        foreach (ChannelGroup group in _channelGroups)
          foreach (Channel channel in group.Channels)
          {
            DateTime timestamp = channel.MaximumTimestamp;
            if (timestamp > maximum)
              maximum = timestamp;
          }
        return maximum;
      }
    }
  }
}
