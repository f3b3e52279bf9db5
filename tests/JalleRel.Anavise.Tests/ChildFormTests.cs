using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Tools;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace JalleRel.Anavise.Tests
{
  public class ChildFormTests
  {
    static AnalogChannel Power()
    {
      AnalogChannel power = new AnalogChannel("AC Gesamtleistung", "W");
      foreach (var s in new[] { Tuple.Create(10, 10, 1000.0), Tuple.Create(10, 11, 1000.0), Tuple.Create(10, 12, double.NaN), Tuple.Create(12, 12, 500.0), Tuple.Create(12, 13, 500.0) })
        power.Samples.Add(new Sample<double>(new DateTime(2024, 6, s.Item1, s.Item2, 0, 0), s.Item3));
      return power;
    }

    static double[][] Bars(StatisticsGraphForm form)
    {
      WaveformPlot plot = Ui.Get<WaveformGraph>(form, "waveformGraph").Plots[0];
      return new[] { plot.XData, plot.YData };
    }

    [Fact]
    public void StatisticsSumsEachDayAndLeavesEmptyDaysOut()
    {
      StatisticsGraphForm form = new StatisticsGraphForm("Anlage", Power());
      Assert.Equal("Statistik \"Anlage\"", form.Text);
      double[][] bars = Bars(form);
      Assert.Equal(new[] { new DateTime(2024, 6, 10, 12, 0, 0), new DateTime(2024, 6, 12, 12, 0, 0) },
        bars[0].Select(v => DataConverter.Convert<DateTime>(v)));
      // Each sample is held for one hour: 1000 W twice is 2 kWh, 500 W twice 1 kWh; the NaN
      // breaks the chain, so 11.06. gets no bar and 12.06. does not count the gap.
      Assert.Equal(new[] { 2.0, 1.0 }, bars[1]);
      XAxis x = Ui.Get<XAxis>(form, "xAxisTime");
      Assert.Equal(new DateTime(2024, 6, 6), x.Range.MinimumDateTime);
      Assert.Equal(7, x.CustomDivisions.Count);
      form.Dispose();
    }

    [Fact]
    public void StatisticsPerKwpStoresTheInstalledPowerAndRefusesABadEntry()
    {
      AnalogChannel power = Power();
      StatisticsGraphForm form = new StatisticsGraphForm("Anlage", power);
      form.Show();
      TextBox kwp = Ui.Get<TextBox>(form, "textBoxNominalPower");
      bool refused = false;
      Ui.WhenShown("MessageBoxForm", box => { refused = true; box.Close(); });
      kwp.Text = "vier";
      CancelEventArgs validating = new CancelEventArgs();
      Ui.Call(form, "textBoxNominalPower_Validating", kwp, validating);
      Assert.True(refused);
      Assert.True(validating.Cancel);

      kwp.Text = "4";
      Ui.Get<RadioButton>(form, "radioButtonStandardized").Checked = true;
      Ui.Get<DateTimePicker>(form, "dateTimePickerBegin").Value = new DateTime(2024, 6, 10);
      Ui.Click(form, "buttonRefresh_Click");
      Assert.Equal("4.00", power.Properties["installed_power_peak"].Value);
      Assert.Equal(new[] { 0.5, 0.25 }, Bars(form)[1]);
      Assert.Equal(new DateTime(2024, 6, 10), Ui.Get<XAxis>(form, "xAxisTime").Range.MinimumDateTime);
      form.Close();

      StatisticsGraphForm again = new StatisticsGraphForm("Anlage", power);
      Assert.Equal(string.Format("{0:0.00}", 4.0), Ui.Get<TextBox>(again, "textBoxNominalPower").Text);
      again.Dispose();
    }

    [Fact]
    public void EventOverviewCountsCodesAndSurvivesSerialization()
    {
      ProcessEventChannel channel = new ProcessEventChannel("Störungscode");
      channel.EventPool.Add(new ProcessEvent(150, "Störung: Netzspannung"));
      foreach (int[] codes in new[] { new[] { 150 }, new[] { 0 }, new[] { 0x8000 | 150, 650 }, new[] { 150 } })
      {
        ProcessEventCollection collection = new ProcessEventCollection();
        foreach (int code in codes) collection.Add(code);
        channel.Samples.Add(new Sample<ProcessEventCollection>(DateTime.Now, collection));
      }
      ProcessEventTableOverviewForm form = new ProcessEventTableOverviewForm("Anlage", channel);
      Assert.Equal("Übersichtstabelle \"Anlage\" (Störungscode)", form.Text);
      var expected = new[] { "150 Störung: Netzspannung 2", "650  1" };
      Assert.Equal(expected, form.GetEntries().Select(e => e.No + " " + e.Label + " " + e.Count));
      Assert.Equal(2, Ui.Get<DataGridView>(form, "dataGridViewOverview").Rows.Count);

      string path = Path.GetTempFileName();
      Serialization.SaveGraph(form, path);
      ProcessEventTableOverviewForm back = (ProcessEventTableOverviewForm)Serialization.LoadGraph(path);
      File.Delete(path);
      Assert.Equal(form.Text, back.Text);
      Assert.Equal(expected, back.GetEntries().Select(e => e.No + " " + e.Label + " " + e.Count));
      form.Dispose();
      back.Dispose();
    }
  }
}
