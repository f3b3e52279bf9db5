/*
 * Tests the InverterWeb import filter on CSV files written into new temporary directories. A good
 * three-phase file fills the channels in group order. Malformed lines raise InvalidDataException
 * with a message that begins with the number of the offending line. WriteFile and Line are
 * internal so that MainFormTests can reuse them.
 */
using System;
using System.IO;
using System.Linq;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Import.InverterWeb;
using Xunit;

namespace JalleRel.Anavise.Tests
{
  public class ImportTests
  {
    /// <summary>
    /// Each call gets its own GUID-named directory, so callers can pick any file name. The name
    /// matters because the import takes the data set name from it.
    /// </summary>
    internal static string WriteFile(string name, params string[] lines)
    {
      string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      Directory.CreateDirectory(dir);
      string path = Path.Combine(dir, name);
      File.WriteAllLines(path, lines);
      return path;
    }

    /// <summary>
    /// Produces "timestamp;f(0);…;f(count-1)". For example, count 2 with i =&gt; "1" gives
    /// "ts;1;1".
    /// </summary>
    internal static string Line(string timestamp, int count, Func<int, string> field)
    {
      return timestamp + ";" + string.Join(";", Enumerable.Range(0, count).Select(field));
    }

    /// <summary>
    /// The first line names the inverter type, and field i goes to channel i. An empty analog field
    /// becomes NaN. An empty error-code field adds no event, so channels 20 and 21 each get one
    /// sample, from different lines. Raw 9216 and 2500 appear as 80 and 2.5 after scaling.
    /// </summary>
    [Fact]
    public void ThreePhaseFileFillsTheChannelsInGroupOrder()
    {
      string path = WriteFile("Dach.csv", "SolarMax",
        Line("10.06.2024 12:00:00", 22, i => i == 15 ? "9216" : i == 10 ? "2500" : i == 20 ? "150" : i == 21 ? "" : (i + 1).ToString()),
        Line("10.06.2024 13:00:00", 22, i => i == 1 ? "" : i == 20 ? "" : i == 21 ? "3" : "1.5"));
      DataSet dataSet = new ImportFilterInverterWeb().Import(path);
      var channels = dataSet.ChannelGroups["Wechselrichter"].Channels;
      Assert.Equal("Dach", dataSet.Name);
      AnalogChannel power = (AnalogChannel)channels[1];
      Assert.Equal("AC Gesamtleistung", power.Name);
      Assert.Equal(2.0, power.GetRawData()[0]);
      Assert.True(double.IsNaN(power.GetRawData()[1]));
      Assert.Equal(new DateTime(2024, 6, 10, 13, 0, 0), power.Samples[1].Timestamp);
      Assert.Equal(80.0, ((AnalogChannel)channels[15]).GetScaledData()[0]);
      Assert.Equal(2.5, ((AnalogChannel)channels[10]).GetScaledData()[0], 9);
      ProcessEventChannel err = (ProcessEventChannel)channels[20];
      Assert.Single(err.Samples);
      Assert.Equal(150, err.Samples[0].Value.Single());
      Assert.Single(((ProcessEventChannel)channels[21]).Samples);
    }

    [Theory]
    [InlineData("SolarMax", "10.06.2024 12:00:00", 21, "Zeile 3")]
    [InlineData("SolarMax", "2024-06-10 12:00", 22, "Zeile 3")]
    [InlineData("SolarMax", "10.06.2024 12:00:00;x", 21, "Zeile 3")]
    [InlineData("Unbekannt", "10.06.2024 12:00:00", 22, "Zeile 1")]
    public void ABadLineFailsWithItsLineNumber(string type, string timestamp, int count, string expected)
    {
      string path = WriteFile("Fehler.csv", type, Line("10.06.2024 11:00:00", 22, i => "1"), Line(timestamp, count, i => "1"));
      InvalidDataException e = Assert.Throws<InvalidDataException>(() => new ImportFilterInverterWeb().Import(path));
      Assert.StartsWith(expected, e.Message);
    }
  }
}
