/*
 * Maps unsigned integer codes to text labels, kept sorted by code, and writes them as XML Item
 * elements with Value and Label attributes. Each read of a static factory property builds a fresh
 * 0/1 encoding, so changing one result leaves the others untouched. The forwarding members go
 * straight to the inner SortedDictionary: Add throws on a duplicate code, while the indexer setter
 * overwrites. ReadXml adds the Items it finds to any entries already present.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace JalleRel.Anavise.Data
{
  [Serializable]
  public sealed class SignalEncoding : IXmlSerializable
  {
    #region Definitions
    private SortedDictionary<UInt64, String> _encodings;
    #endregion

    #region Constructor
    public SignalEncoding()
    {
      this._encodings = new SortedDictionary<UInt64, String>();
    }
    #endregion

    #region Factory
    public static SignalEncoding TrueFalse
    {
      get
      {
        var encoding = new SignalEncoding();
        encoding.Add(0, "false");
        encoding.Add(1, "true");
        return encoding;
      }
    }

    public static SignalEncoding OnOff
    {
      get
      {
        var encoding = new SignalEncoding();
        encoding.Add(0, "off");
        encoding.Add(1, "on");
        return encoding;
      }
    }

    public static SignalEncoding YesNo
    {
      get
      {
        var encoding = new SignalEncoding();
        encoding.Add(0, "no");
        encoding.Add(1, "yes");
        return encoding;
      }
    }
    #endregion

    #region Member forwarding

    public void Add(UInt64 key, String value)
    {
      this._encodings.Add(key, value);
    }

    public Boolean ContainsKey(UInt64 key)
    {
      return this._encodings.ContainsKey(key);
    }

    public ICollection<UInt64> Keys
    {
      get { return this._encodings.Keys; }
    }

    public Boolean Remove(UInt64 key)
    {
      return this._encodings.Remove(key);
    }

    public Boolean TryGetValue(UInt64 key, out String value)
    {
      return this._encodings.TryGetValue(key, out value);
    }

    public ICollection<String> Values
    {
      get { return this._encodings.Values; }
    }

    public String this[UInt64 key]
    {
      get
      {
        return this._encodings[key];
      }
      set
      {
        this._encodings[key] = value;
      }
    }

    public void Clear()
    {
      this._encodings.Clear();
    }

    public Int32 Count
    {
      get { return this._encodings.Count; }
    }

    public IEnumerator<KeyValuePair<UInt64, String>> GetEnumerator()
    {
      return this._encodings.GetEnumerator();
    }
    #endregion

    #region IXmlSerializable Members

    /// <summary>
    /// Returning null matches what IXmlSerializable expects when no schema is supplied.
    /// </summary>
    System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema()
    {
      return null;
    }

    void IXmlSerializable.ReadXml(XmlReader reader)
    {
      // An empty wrapper element holds no Item and has no end tag: stepping past it is all.
      if (reader.IsEmptyElement)
      {
        reader.Read();
        return;
      }
      // Moves from the wrapper's start tag to its first child, which the loop expects to be an
      // Item element.
      reader.Read();
      while (reader.NodeType == XmlNodeType.Element && reader.Name.Equals("Item"))
      {
        // A missing or non-numeric Value attribute makes XmlConvert throw.
        var key = XmlConvert.ToUInt64(reader.GetAttribute("Value"));
        var label = reader.GetAttribute("Label");
        // A code repeated in the input throws ArgumentException here.
        this._encodings.Add(key, label);
        reader.Read();
      }
      // Consumes the wrapper's end tag, so the reader is left just past this element for whatever
      // reads next.
      reader.ReadEndElement();
    }

    void IXmlSerializable.WriteXml(XmlWriter writer)
    {
      // SortedDictionary yields keys in ascending order, so Items are written sorted by code.
      foreach (var key in this._encodings.Keys)
      {
        var label = this._encodings[key];
        writer.WriteStartElement("Item");
        writer.WriteAttributeString("Value", XmlConvert.ToString(key));
        writer.WriteAttributeString("Label", label);
        writer.WriteEndElement();
      }
    }
    #endregion

  }
}
