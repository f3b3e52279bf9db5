/*
 * A name/value string pair and a collection keyed by its Name, so properties can be looked up by
 * name while the collection keeps insertion order.
 */
using System;

namespace JalleRel.Anavise.Data
{
  [Serializable]
  public class Property
  {
    public Property()
    { }

    public Property(String name, String value)
    {
      this.Name = name;
      this.Value = value;
    }

    public String Name { get; set; }
    public String Value { get; set; }
  }

  [Serializable]
  public class PropertyCollection : System.Collections.ObjectModel.KeyedCollection<String, Property>
  {
    /// <summary>
    /// Properties are keyed by Name, as channel groups are.
    /// </summary>
    protected override String GetKeyForItem(Property item)
    {
      return item.Name;
    }
  }
}
