/*
 * Checks the channel layout that PrepareDataSet builds for each inverter type, the scale maxima it
 * sets, and the names its event pools give to error-code ranges.
 */
using System.Linq;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Import.InverterTools;
using JalleRel.Anavise.Import.InverterWeb;
using Xunit;

namespace JalleRel.Anavise.Tests
{
  public class PrepareDataSetTests
  {
    [Fact]
    public void ThreePhaseTypeBuildsTwentyTwoChannelsInImportOrder()
    {
      // The three-phase type yields 22 channels in the same order that the InverterWeb import
      // fills them. The scales give DC current a maximum of 15 and total AC power a maximum of
      // 10000.
      PrepareDataSet prepare = new PrepareDataSet("d", InverterType.SolarMax600);
      DataSet dataSet = prepare.GetDataSet();
      string[] names = dataSet.ChannelGroups["Wechselrichter"].Channels.Select(c => c.Name).ToArray();
      Assert.Equal(new[] { "Gesamtenergie", "AC Gesamtleistung", "AC Phase L1 Spannung", "AC Phase L1 Leistung",
        "AC Phase L2 Spannung", "AC Phase L2 Leistung", "AC Phase L3 Spannung", "AC Phase L3 Leistung", "AC Frequenz",
        "DC 1 Spannung", "DC 1 Strom", "DC 2 Spannung", "DC 2 Strom", "DC 3 Spannung", "DC 3 Strom", "Max.-Temperatur",
        "Analog-Eingang 1", "Analog-Eingang 2", "Analog-Eingang 3", "Analog-Eingang 4", "Störungscode", "Störungscode ENS" }, names);
      Assert.Equal(15, prepare.ChannelDcI[0].Scale.Maximum);
      Assert.Equal(10000, prepare.ChannelAcPSum.Scale.Maximum);
    }

    [Fact]
    public void SolarStarHasOnePhaseAndEighteenChannels()
    {
      // The single-phase type merges the per-phase channels into one voltage and power pair, which
      // leaves 18 channels. Its AC power scale tops out at 4000.
      PrepareDataSet prepare = new PrepareDataSet("d", InverterType.SolarStar);
      var channels = prepare.GetDataSet().ChannelGroups[0].Channels;
      Assert.Equal(18, channels.Count);
      Assert.Equal("AC Spannung", channels[2].Name);
      Assert.Equal("AC Leistung", channels[3].Name);
      Assert.Equal("AC Frequenz", channels[4].Name);
      Assert.Equal(4000, prepare.ChannelAcP[0].Scale.Maximum);
    }

    [Fact]
    public void EventPoolsRenameTheirRangesInBothChannels()
    {
      // Both error channels resolve codes by range. For example, 150 and 251 both name
      // Netzspannung. Code 550 falls outside every range, so ProcessEventName returns null.
      PrepareDataSet prepare = new PrepareDataSet("d");
      foreach (ProcessEventChannel channel in new[] { prepare.ChannelErr, prepare.ChannelEnsErr })
      {
        Assert.Equal("Störung: Netzstörungen", channel.EventPool.ProcessEventName(149));
        Assert.Equal("Störung: Netzspannung", channel.EventPool.ProcessEventName(150));
        Assert.Equal("Störung: Netzfrequenz", channel.EventPool.ProcessEventName(178));
        Assert.Equal("Störung: Netzspannung", channel.EventPool.ProcessEventName(251));
        Assert.Equal("Störung: Phasenfehler", channel.EventPool.ProcessEventName(292));
        Assert.Equal("Störung: Übertemperatur", channel.EventPool.ProcessEventName(650));
        Assert.Null(channel.EventPool.ProcessEventName(550));
      }
    }
  }
}
