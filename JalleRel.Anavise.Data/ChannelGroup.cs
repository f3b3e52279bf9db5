/*
 * A named, ordered list of channels; the list is created with the group and exposed only by
 * reference, so channels are added to it directly.
 */
using System;
using System.Collections.Generic;

namespace JalleRel.Anavise.Data
{
  [Serializable]
  public class ChannelGroup
  {
    #region Definitions
    private List<Channel> _channels = new List<Channel>();
    #endregion

    public ChannelGroup()
    { }

    public ChannelGroup(String name)
    {
      this.Name = name;
    }

    public String Name { get; set; }

    /// <summary>
    /// In the order the channels were added.
    /// </summary>
    public List<Channel> Channels
    {
      get { return _channels; }
    }
  }
}
