/*
 * Holds ChannelGroup objects keyed by their Name, so each name appears only once and can be looked
 * up directly.
 */
using System;

namespace JalleRel.Anavise.Data
{
  [Serializable]
  public class ChannelGroupCollection : System.Collections.ObjectModel.KeyedCollection<String, ChannelGroup>
  {
    public ChannelGroupCollection()
      : base()
    {
    }

    protected override String GetKeyForItem(ChannelGroup item)
    {
      return item.Name;
    }

  }
}
