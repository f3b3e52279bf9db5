/*
 * Tests the analog graph window end to end. They cover the axis settings derived for each plotted
 * channel, time-axis tick intervals, channel slots filled by selection or drag-and-drop, and the
 * time range shared between windows. They also cover toolbar zoom, pan, undo, cursor and reset,
 * the axis and time-axis dialogs, and image export. Every test builds its forms on the data set
 * that the constructor stores in Global.DataSet, so all tests depend on that static state. Each
 * test disposes or closes its forms at the end so windows do not carry over into later tests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalleRel.Anavise.Data;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace JalleRel.Anavise.Tests
{
  public class GraphFormTests
  {
    /// <summary>
    /// The data set this instance put into Global.DataSet. Tests use its channels 0 to 3. The title
    /// asserts name them Leistung, Temperatur and Flach, and channel 3 is one for which no plot is
    /// created.
    /// </summary>
    readonly DataSet _dataSet;

    /// <summary>
    /// xUnit builds a new instance for every test, so this runs before each one. Clearing
    /// GlobalTimeRange first means a range written by an earlier test, through the dialog or a
    /// zoom, cannot become the starting time axis of new forms.
    /// </summary>
    public GraphFormTests()
    {
      Global.GlobalTimeRange = null;
      _dataSet = Ui.DataSet();
      Global.DataSet = _dataSet;
    }

    /// <summary>
    /// Builds a PlotInfo on new standalone axes, so axis derivation can be tested without creating
    /// a form. The null third argument is passed through as is.
    /// </summary>
    static AnalogGraphForm.PlotInfo PlotInfo(AnalogChannel channel)
    {
      return new AnalogGraphForm.PlotInfo(channel, new WaveformPlot(new XAxis(), new YAxis()), null);
    }

    /// <summary>
    /// The samples span 0 to 350. Once the major interval is no longer automatic, UpdateAxisRange
    /// switches off auto spacing and picks a major interval of 50 and a minor of 5. The range keeps
    /// the full 350 span of the data.
    /// </summary>
    [Fact]
    public void YTicksClimbTheLadderUnlessBothIntervalsAreAutomatic()
    {
      AnalogChannel channel = new AnalogChannel("P", "W");
      channel.Samples.Add(new Sample<double>(DateTime.Now, 0));
      channel.Samples.Add(new Sample<double>(DateTime.Now, 350));
      AnalogGraphForm.PlotInfo info = PlotInfo(channel);
      YAxis axis = info.AxisConfig.YAxis;
      // A fresh PlotInfo starts with both intervals automatic, so the axis still spaces itself.
      Assert.True(axis.AutoSpacing);
      info.AxisConfig.MajorIntervalAuto = false;
      info.UpdateAxisRange();
      Assert.False(axis.AutoSpacing);
      Assert.Equal(50, axis.MajorDivisions.Interval);
      Assert.Equal(5, axis.MinorDivisions.Interval);
      Assert.Equal(350, axis.Range.Interval);
    }

    /// <summary>
    /// Channel 1 has its own scale, which fixes the axis at -40 to 120 with intervals 20 and 5 and
    /// turns MinAuto off. Channel 2 has a single value and is widened to 20 to 21, so the axis
    /// range never has zero width.
    /// </summary>
    [Fact]
    public void AChannelScaleFixesTheAxisAndAFlatChannelIsWidened()
    {
      AnalogGraphForm.PlotInfo scaled = PlotInfo(Ui.Channel(_dataSet, 1));
      Assert.Equal(new[] { -40.0, 120, 20, 5 }, new[] { scaled.AxisConfig.YAxis.Range.Minimum, scaled.AxisConfig.YAxis.Range.Maximum,
        scaled.AxisConfig.YAxis.MajorDivisions.Interval, scaled.AxisConfig.YAxis.MinorDivisions.Interval });
      Assert.False(scaled.AxisConfig.MinAuto);
      AnalogGraphForm.PlotInfo flat = PlotInfo(Ui.Channel(_dataSet, 2));
      Assert.Equal(20, flat.AxisConfig.YAxis.Range.Minimum);
      Assert.Equal(21, flat.AxisConfig.YAxis.Range.Maximum);
    }

    /// <summary>
    /// Over the full data span the time axis uses 43200 major and 14400 minor. Narrowing the range
    /// to a four-hour window switches to 3600 and 900, so the intervals follow the range that is
    /// shown.
    /// </summary>
    [Fact]
    public void XIntervalsFollowTheVisibleSpan()
    {
      AnalogGraphForm form = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 0));
      XAxis x = Ui.Get<XAxis>(form, "xAxisTime");
      Assert.Equal(43200, x.MajorDivisions.Interval);
      Assert.Equal(14400, x.MinorDivisions.Interval);
      x.Range = new Range(new DateTime(2024, 6, 10, 8, 0, 0), new DateTime(2024, 6, 10, 12, 0, 0));
      Assert.Equal(3600, x.MajorDivisions.Interval);
      Assert.Equal(900, x.MinorDivisions.Interval);
      form.Dispose();
    }

    /// <summary>
    /// The window title lists channels in the order they were added, not by slot. After channel 2
    /// replaces channel 0 in slot 1, it is listed after channel 1, which arrived earlier by
    /// drag-and-drop.
    /// </summary>
    [Fact]
    public void SlotsFillReplaceAndClearAndTheTitleListsInsertionOrder()
    {
      AnalogGraphForm form = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 0));
      WaveformGraph graph = Ui.Get<WaveformGraph>(form, "waveformGraph");
      ComboBox slot1 = Ui.Get<ComboBox>(form, "comboBoxChannel1");
      Assert.Equal(4, slot1.Items.Count);
      Assert.Equal("Diagramm \"Anlage\" (Leistung)", form.Text);

      DataObject data = new DataObject(Ui.Channel(_dataSet, 1));
      // DragEnter must offer Link for a channel payload, and DragDrop then puts the channel into
      // the first empty slot, which is slot 2.
      DragEventArgs drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
      Ui.Call(form, "waveformGraph_DragEnter", graph, drag);
      Assert.Equal(DragDropEffects.Link, drag.Effect);
      Ui.Call(form, "waveformGraph_DragDrop", graph, drag);
      Assert.Same(Ui.Channel(_dataSet, 1), Ui.Get<ComboBox>(form, "comboBoxChannel2").SelectedItem);
      Assert.Equal("Diagramm \"Anlage\" (Leistung, Temperatur)", form.Text);

      slot1.SelectedItem = Ui.Channel(_dataSet, 2);
      Assert.Equal("Diagramm \"Anlage\" (Temperatur, Flach)", form.Text);
      // One cursor is kept per plot, so two plots give two cursors.
      Assert.Equal(2, graph.Plots.Count);
      Assert.Equal(2, graph.Cursors.Count);

      // Index 0 clears the slot. This removes its plot and hides the second Y axis that the plot
      // used.
      Ui.Get<ComboBox>(form, "comboBoxChannel2").SelectedIndex = 0;
      Assert.Single(graph.Plots);
      Assert.False(Ui.Get<YAxis>(form, "yAxisSecond").Visible);

      // Channel 3 yields no plot, so AddNewPlot returns null and leaves the graph unchanged. A
      // form opened on that channel alone starts with no plots at all.
      Assert.Null(form.AddNewPlot(Ui.Channel(_dataSet, 3), Color.Red, Ui.Get<YAxis>(form, "yAxisThird")));
      Assert.Single(graph.Plots);
      AnalogGraphForm empty = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 3));
      Assert.Empty(Ui.Get<WaveformGraph>(empty, "waveformGraph").Plots);
      form.Dispose();
      empty.Dispose();
    }

    /// <summary>
    /// The local option chosen in the dialog cuts the third window off from the shared range. A
    /// range set in the first window is written to GlobalTimeRange and reaches the second window.
    /// Assert.Same shows that the third window's axis keeps the very same Range object.
    /// </summary>
    [Fact]
    public void GraphWindowsShareTheGlobalTimeRangeUnlessOneHasItsOwn()
    {
      AnalogGraphForm first = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 0));
      AnalogGraphForm second = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 1));
      AnalogGraphForm own = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 2));
      first.Show(); second.Show(); own.Show();
      Ui.WhenShown("TimeAxisEditForm", dialog => {
        Ui.Get<RadioButton>(dialog, "radioButtonLocal").Checked = true;
        Ui.Get<Button>(dialog, "buttonOk").PerformClick();
      });
      Ui.Click(own, "toolStripMenuItemGraphTimeAxis_Click");
      Range before = Ui.Get<XAxis>(own, "xAxisTime").Range;

      DateTime from = new DateTime(2024, 6, 11), to = new DateTime(2024, 6, 11, 12, 0, 0);
      Ui.Get<XAxis>(first, "xAxisTime").Range = new Range(from, to);
      Assert.Equal(from, Global.GlobalTimeRange.MinimumDateTime);
      Assert.Equal(to, Ui.Get<XAxis>(second, "xAxisTime").Range.MaximumDateTime);
      Assert.Same(before, Ui.Get<XAxis>(own, "xAxisTime").Range);
      first.Close(); second.Close(); own.Close();
    }

    [Fact]
    public void ZoomPanUndoCursorAndResetWorkFromTheToolbar()
    {
      AnalogGraphForm form = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 0));
      form.Show();
      WaveformGraph graph = Ui.Get<WaveformGraph>(form, "waveformGraph");
      XAxis x = Ui.Get<XAxis>(form, "xAxisTime");
      Rectangle area = graph.PlotAreaBounds;
      // Simulates a left-button drag inside the plot area from x=from to x=to. Y moves from 20 to
      // 80 pixels below the top of the area, so the drag also has some height.
      Action<int, int> drag = (from, to) => {
        Ui.Call(graph, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from, area.Top + 20, 0));
        Ui.Call(graph, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to, area.Top + 80, 0));
        Ui.Call(graph, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to, area.Top + 80, 0));
      };
      double full = x.Range.Interval;

      // X zoom is the default mode, so dragging across half the width shrinks the interval to
      // about half. Because area.Width / 2 is integer division, an odd width gives slightly less
      // than half, and the comparison rounds to 0 decimals. The zoomed range is also written to
      // GlobalTimeRange.
      drag(area.Left, area.Left + area.Width / 2);
      Assert.Equal(full * (area.Width / 2) / area.Width, x.Range.Interval, 0);
      Assert.Equal(x.Range.Minimum, Global.GlobalTimeRange.Minimum);

      Ui.Click(form, "toolStripButtonPan_Click");
      double zoomedMin = x.Range.Minimum;
      // In pan mode, dragging leftwards by 100 pixels shifts the range later in time, so its
      // minimum grows. One undo then restores the zoomed minimum.
      drag(area.Left + 100, area.Left);
      Assert.True(x.Range.Minimum > zoomedMin);
      Ui.Click(form, "toolStripButtonZoomUndo_Click");
      Assert.Equal(zoomedMin, x.Range.Minimum);

      Ui.Click(form, "toolStripButtonChannelCursor_Click", Ui.Get<ToolStripButton>(form, "toolStripButtonChannelCursor1"));
      XYCursor cursor = graph.Cursors[0];
      Assert.True(cursor.Visible);
      Ui.Click(form, "toolStripButtonCursor_Click");
      // In cursor mode the dragged cursor snaps to a full hour, and its Y value is the channel
      // value at that time. In the test data that value is hours since 06:00 modulo 24, times 10,
      // plus 100. For example, 12 hours after 06:00 gives 12*10+100 = 220.
      drag(area.Left + area.Width / 2, area.Left + area.Width / 3 + 1);
      DateTime snapped = DataConverter.Convert<DateTime>(cursor.XPosition);
      Assert.Equal(0, snapped.Minute);
      Assert.Equal((snapped - new DateTime(2024, 6, 10, 6, 0, 0)).TotalHours % 24 * 10 + 100, cursor.YPosition);

      // Reset goes back to the data set's full time span and reselects X zoom as the active mode.
      Ui.Click(form, "toolStripButtonZoomReset_Click");
      Assert.Equal(_dataSet.MinimumTimestamp, x.Range.MinimumDateTime);
      Assert.Equal(_dataSet.MaximumTimestamp, x.Range.MaximumDateTime);
      Assert.True(Ui.Get<ToolStripButton>(form, "toolStripButtonZoomX").Checked);
      form.Close();
    }

    [Fact]
    public void TimeAxisDialogOkWritesTheGlobalRange()
    {
      AnalogGraphForm form = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 0));
      form.Show();
      DateTime from = new DateTime(2024, 6, 10, 12, 0, 0);
      // The dialog checks that its available-span label mentions "Zeitraum", then sets only the
      // global minimum and confirms. The new minimum must reach both GlobalTimeRange and this
      // form's time axis.
      Ui.WhenShown("TimeAxisEditForm", dialog => {
        Assert.Contains("Zeitraum", Ui.Get<Label>(dialog, "labelAvailable").Text);
        Ui.Get<DateTimePicker>(dialog, "dateTimePickerGlobalMin").Value = from;
        Ui.Get<Button>(dialog, "buttonOk").PerformClick();
      });
      Ui.Click(form, "toolStripMenuItemGraphTimeAxis_Click");
      Assert.Equal(from, Global.GlobalTimeRange.MinimumDateTime);
      Assert.Equal(from, Ui.Get<XAxis>(form, "xAxisTime").Range.MinimumDateTime);
      form.Close();
    }

    /// <summary>
    /// Confirming the text "abc" as the maximum shows a message box and keeps the dialog open.
    /// afterRefusal records that the text is kept while the config is unchanged (MaxAuto True, Max
    /// NaN). Valid input then sets the maximum to 1000 and the major interval to 250, which gives a
    /// minor interval of 50. The minimum stays at its automatic value of 100.
    /// </summary>
    [Fact]
    public void AxisDialogStaysOpenOnAnEntryThatIsNoNumberAndWritesTheAxisConfigOnOk()
    {
      AnalogGraphForm form = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 0));
      form.Show();
      YAxis y = Ui.Get<YAxis>(form, "yAxisDefault");
      AnalogGraphForm.AxisConfig config = ((AnalogGraphForm.PlotInfo)Ui.Get<ComboBox>(form, "comboBoxChannel1").Tag).AxisConfig;
      bool refused = false;
      string afterRefusal = null;
      Timer stillShown = null;
      Ui.WhenShown("AnalogAxisEditForm", dialog => {
        Ui.Get<CheckBox>(dialog, "checkBoxMaxAuto").Checked = false;
        Ui.Get<TextBox>(dialog, "textBoxMax").Text = "abc";
        Ui.WhenShown("MessageBoxForm", box => { refused = true; box.Close(); });
        Ui.Get<Button>(dialog, "buttonOk").PerformClick();
        stillShown = Ui.WhenShown("AnalogAxisEditForm", shown => {
          afterRefusal = Ui.Get<TextBox>(shown, "textBoxMax").Text + " " + config.MaxAuto + " " + config.Max;
          Ui.Get<TextBox>(shown, "textBoxMax").Text = "1000";
          Ui.Get<CheckBox>(shown, "checkBoxMajorAuto").Checked = false;
          Ui.Get<TextBox>(shown, "textBoxMajor").Text = "250";
          Ui.Get<TextBox>(shown, "textBoxLabel").Text = "P";
          Ui.Get<Button>(shown, "buttonOk").PerformClick();
        });
      });
      Ui.Click(form, "toolStripButtonChannelAxis_Click", Ui.Get<ToolStripButton>(form, "toolStripButtonChannelAxis1"));
      // The Timer returned for the second dialog callback is disposed once the dialog sequence has
      // finished inside the Click call.
      stillShown.Dispose();
      Assert.True(refused);
      Assert.Equal("abc True NaN", afterRefusal);
      Assert.Equal(100, y.Range.Minimum);
      Assert.Equal(1000, y.Range.Maximum);
      Assert.Equal(250, y.MajorDivisions.Interval);
      Assert.Equal(50, y.MinorDivisions.Interval);
      Assert.Equal("P", y.Caption);
      form.Close();
    }

    [Fact]
    public void GraphImagesHaveTheExportSizeAndCopyPutsTheGraphOnTheClipboard()
    {
      AnalogGraphForm form = new AnalogGraphForm("Anlage", Ui.Channel(_dataSet, 0));
      Assert.Equal(new Size(1020, 765), form.GetGraphImage().Size);
      Clipboard.Clear();
      Assert.False(Clipboard.ContainsImage());
      Ui.Click(form, "toolStripMenuItemEditCopy_Click");
      Assert.True(Clipboard.ContainsImage());
      StatisticsGraphForm statistics = new StatisticsGraphForm("Anlage", Ui.Channel(_dataSet, 0));
      Assert.Equal(new Size(1020, 765), statistics.GetGraphImage().Size);
      form.Dispose();
      statistics.Dispose();
    }
  }
}
