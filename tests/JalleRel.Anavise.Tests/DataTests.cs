using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using JalleRel.Anavise.Data;
using Xunit;

namespace JalleRel.Anavise.Tests
{
  public class DataTests
  {
    internal static AnalogChannel Channel(AnalogChannelScaleMode mode, params double[] raw)
    {
      AnalogChannel channel = new AnalogChannel("A", "V", mode, null);
      for (int i = 0; i < raw.Length; i++)
        channel.Samples.Add(new Sample<double>(new DateTime(2024, 6, 1).AddHours(i), raw[i]));
      return channel;
    }

    [Fact]
    public void LinearModeScalesAndKeepsNaN()
    {
      AnalogChannel channel = Channel(AnalogChannelScaleMode.CreateLinearMode(2, 1), 3, double.NaN);
      Assert.Equal(new[] { 7.0, double.NaN }, channel.GetScaledData());
      Assert.Equal(7.0, channel.Minimum);
      Assert.Equal(7.0, channel.Maximum);
    }

    [Fact]
    public void NoneModePassesRawData()
    {
      AnalogChannel channel = new AnalogChannel("A");
      channel.Samples.Add(new Sample<double>(DateTime.Now, 5));
      Assert.Equal(new[] { 5.0 }, channel.GetScaledData());
    }

    [Fact]
    public void LookupTableClampsAtBothEndsAndInterpolates()
    {
      var table = new List<AnalogChannelScaleModeLookupTable.LookupTableEntry> {
        new AnalogChannelScaleModeLookupTable.LookupTableEntry(0, 10),
        new AnalogChannelScaleModeLookupTable.LookupTableEntry(10, 30),
        new AnalogChannelScaleModeLookupTable.LookupTableEntry(20, 0) };
      AnalogChannel channel = Channel(new AnalogChannelScaleModeLookupTable(table), -5, 5, 15, 25);
      Assert.Equal(new[] { 10.0, 20.0, 15.0, 0.0 }, channel.GetScaledData());
    }

    [Fact]
    public void ReciprocalLinearDividesGainByRawValue()
    {
      AnalogChannel channel = Channel(new AnalogChannelScaleModeReciprocalLinear { Gain = 10, Offset = 1 }, 2, double.NaN);
      Assert.Equal(new[] { 6.0, double.NaN }, channel.GetScaledData());
    }

    public class Owner
    {
      public SignalEncoding Encoding;
      public string After;
    }

    [Fact]
    public void SignalEncodingRoundTripsThroughXmlInsideAnOwner()
    {
      Owner owner = new Owner { Encoding = SignalEncoding.OnOff, After = "x" };
      owner.Encoding[7] = "fault";
      XmlSerializer serializer = new XmlSerializer(typeof(Owner));
      StringWriter writer = new StringWriter();
      serializer.Serialize(writer, owner);
      Owner back = (Owner)serializer.Deserialize(new StringReader(writer.ToString()));
      Assert.Equal(new ulong[] { 0, 1, 7 }, back.Encoding.Keys);
      Assert.Equal("fault", back.Encoding[7]);
      Assert.Equal("x", back.After);
      writer = new StringWriter();
      serializer.Serialize(writer, new Owner { Encoding = new SignalEncoding(), After = "y" });
      back = (Owner)serializer.Deserialize(new StringReader(writer.ToString()));
      Assert.Equal(0, back.Encoding.Count);
      Assert.Equal("y", back.After);
      Assert.NotSame(SignalEncoding.YesNo, SignalEncoding.YesNo);
      Assert.Throws<ArgumentException>(() => owner.Encoding.Add(0, "again"));
    }

    [Fact]
    public void ProcessEventPoolNamesACodeOrReturnsNull()
    {
      ProcessEventPool pool = new ProcessEventPool { new ProcessEvent(1, "eins"), new ProcessEvent(2, "zwei") };
      Assert.Equal("zwei", pool.ProcessEventName(2));
      Assert.Null(pool.ProcessEventName(3));
    }

    [Fact]
    public void ChannelGroupsAreKeyedByName()
    {
      DataSet dataSet = new DataSet("d");
      dataSet.ChannelGroups.Add(new ChannelGroup("G"));
      Assert.Equal("G", dataSet.ChannelGroups["G"].Name);
      Assert.Throws<ArgumentException>(() => dataSet.ChannelGroups.Add(new ChannelGroup("G")));
    }

    [Fact]
    public void DataSetTimestampsSpanAllChannelsAndAreOpenWhenEmpty()
    {
      DataSet dataSet = new DataSet("d");
      ChannelGroup group = new ChannelGroup("G");
      dataSet.ChannelGroups.Add(group);
      Assert.Equal(DateTime.MaxValue, dataSet.MinimumTimestamp);
      Assert.Equal(DateTime.MinValue, dataSet.MaximumTimestamp);
      group.Channels.Add(Channel(AnalogChannelScaleMode.None, 1, 2, 3));
      ProcessEventChannel events = new ProcessEventChannel("E");
      events.Samples.Add(new Sample<ProcessEventCollection>(new DateTime(2024, 5, 31), new ProcessEventCollection { 1 }));
      group.Channels.Add(events);
      Assert.Equal(new DateTime(2024, 5, 31), dataSet.MinimumTimestamp);
      Assert.Equal(new DateTime(2024, 6, 1, 2, 0, 0), dataSet.MaximumTimestamp);
    }
  }
}
