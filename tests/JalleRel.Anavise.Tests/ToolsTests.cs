/*
 * Tests the helpers in JalleRel.Anavise.Tools: saving and loading object graphs to files,
 * converting images to PNG bytes, the owner-aware message box and the wait-cursor scope.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Import.InverterWeb;
using JalleRel.Anavise.Tools;
using Xunit;

namespace JalleRel.Anavise.Tests
{
  public class ToolsTests
  {
    [Fact]
    public void SerializationRoundTripsAFilledDataSet()
    {
      // After the round trip the data set keeps its name and the scaling of channel 15 (raw 9216
      // gives 80). It can also still resolve event names through the reloaded pool.
      PrepareDataSet prepare = new PrepareDataSet("Anlage");
      prepare.ChannelT.Samples.Add(new Sample<double>(new DateTime(2024, 6, 1, 12, 0, 0), 9216));
      prepare.ChannelErr.Samples.Add(new Sample<ProcessEventCollection>(new DateTime(2024, 6, 1), new ProcessEventCollection { 150 }));
      string path = Path.GetTempFileName();
      Serialization<DataSet>.SaveGraph(prepare.GetDataSet(), path);
      DataSet back = Serialization<DataSet>.LoadGraph(path);
      File.Delete(path);
      AnalogChannel t = (AnalogChannel)back.ChannelGroups["Wechselrichter"].Channels[15];
      Assert.Equal("Anlage", back.Name);
      Assert.Equal(80.0, t.GetScaledData()[0]);
      ProcessEventChannel err = (ProcessEventChannel)back.ChannelGroups[0].Channels[20];
      Assert.Equal("Störung: Netzspannung", err.EventPool.ProcessEventName(err.Samples[0].Value[0]));
    }

    [Fact]
    public void LoadGraphOfAMissingFileThrows()
    {
      // A missing file and a null path fail with the exceptions named here rather than returning
      // null.
      Assert.Throws<FileNotFoundException>(() => Serialization.LoadGraph(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
      Assert.Throws<ArgumentNullException>(() => Serialization.SaveGraph(new object(), null));
    }

    [Fact]
    public void SaveGraphReportsWhatItCannotWriteAndLoadGraphReadsOnlyTheProgramsTypes()
    {
      // SaveGraph passes on the SerializationException for an object that cannot be serialized. A
      // Version can be written, but it is not one of the program's types, so LoadGraph returns
      // null instead of the object.
      string path = Path.GetTempFileName();
      // This test class is not [Serializable].
      Assert.Throws<SerializationException>(() => Serialization.SaveGraph(this, path));
      Serialization.SaveGraph(new Version(1, 2), path);
      Assert.Null(Serialization.LoadGraph(path));
      File.Delete(path);
    }

    [Fact]
    public void ConvertImageToByteArrayGivesPngBytes()
    {
      // The first four bytes are the PNG signature, and decoding them again gives back the 4x3
      // size.
      byte[] bytes = JalleRel.Anavise.Tools.Tools.ConvertImageToByteArray(new Bitmap(4, 3));
      Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, new[] { bytes[0], bytes[1], bytes[2], bytes[3] });
      using (Image image = Image.FromStream(new MemoryStream(bytes)))
        Assert.Equal(new Size(4, 3), image.Size);
    }

    [Fact]
    public void MessageBoxExShowsOverAVisibleOwnerAndReturnsTheAnswer()
    {
      // The owner is shown first so the box opens over a visible window. Clicking Yes must come
      // back as the return value.
      Form owner = new Form();
      owner.Show();
      Ui.WhenShown("MessageBoxForm", box => box.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick());
      Assert.Equal(DialogResult.Yes, MessageBoxEx.Show(owner, "Frage?", "Titel", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
      owner.Close();
    }

    [Fact]
    public void HourGlassSetsAndClearsTheWaitCursor()
    {
      // Inside the using block both flags are set, and disposing the HourGlass clears
      // Application.UseWaitCursor again.
      using (new HourGlass())
      {
        Assert.True(HourGlass.Enabled);
        Assert.True(Application.UseWaitCursor);
      }
      Assert.False(Application.UseWaitCursor);
    }
  }
}
