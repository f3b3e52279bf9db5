/*
 * Drives the main window. It covers import through the first import plugin, saving and reopening
 * in each file format, opening child windows from the channel tree with toolbar merging, the
 * unsaved-data prompt on close, and loading of plugins from a plugins folder. Most tests use the
 * sample CSV shipped with the program. State in Global, such as DataSet and CurrentFileSaved, is
 * shared between tests, so tests set CurrentFileSaved to true before closing, which avoids the
 * save prompt.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalleRel.Anavise.Data;
using Microsoft.CSharp;
using Xunit;

namespace JalleRel.Anavise.Tests
{
  public class MainFormTests
  {
    /// <summary>
    /// Walks five directories up from the test assembly into the program project's samples folder,
    /// so it depends on the build output layout.
    /// </summary>
    static readonly string Sample = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MainFormTests).Assembly.Location),
      "..", "..", "..", "..", "..", "JalleRel.Anavise", "samples", "Beispielanlage.csv"));

    /// <summary>
    /// A GUID directory lets the file keep an exact name, which the window title and the extension
    /// checks rely on.
    /// </summary>
    static string TempFile(string name)
    {
      string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      Directory.CreateDirectory(dir);
      return Path.Combine(dir, name);
    }

    /// <summary>
    /// Save stays disabled until data exists. A good import marks the data as unsaved and builds
    /// the tree as data set, then group, then 22 channels. A file whose line has a single field
    /// fails with a message, returns false and leaves Global.DataSet as the same object.
    /// </summary>
    [Fact]
    public void ImportThroughTheFilterListSetsTheDataSetAndTheTreeAndABadFileKeepsIt()
    {
      MainForm form = new MainForm();
      ToolStripMenuItem save = Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemSave");
      Assert.False(save.Enabled);
      Assert.True(form.ImportFile(Global.DataImportPlugins[0], Sample));
      Assert.True(save.Enabled);
      Assert.Equal("Beispielanlage", Global.DataSet.Name);
      Assert.False(Global.CurrentFileSaved);
      TreeView tree = Ui.Get<TreeView>(form, "treeViewChannels");
      Assert.Equal("Beispielanlage", tree.Nodes[0].Text);
      Assert.Equal(22, tree.Nodes[0].Nodes[0].Nodes.Count);
      Assert.Equal(72, ((AnalogChannel)tree.Nodes[0].Nodes[0].Nodes[1].Tag).Samples.Count);

      DataSet before = Global.DataSet;
      bool told = false;
      Ui.WhenShown("MessageBoxForm", box => { told = true; box.Close(); });
      Assert.False(form.ImportFile(Global.DataImportPlugins[0], ImportTests.WriteFile("kaputt.csv", "SolarMax", "10.06.2024 00:00:00;1")));
      Assert.True(told);
      Assert.Same(before, Global.DataSet);
      form.Dispose();
    }

    /// <summary>
    /// The file extension is the enum name, and after saving the window title shows that file name.
    /// Clearing Global.DataSet before OpenFile ensures that the checks below see only what was
    /// loaded from disk: the NaN gaps, scaling gains, event names and the last timestamp.
    /// </summary>
    [Theory]
    [InlineData((int)Global.FileType.XmlGzip)]
    [InlineData((int)Global.FileType.Xml)]
    [InlineData((int)Global.FileType.Binary)]
    public void SaveAndOpenRoundTripEachFormat(int type)
    {
      Global.FileType fileType = (Global.FileType)type;
      MainForm form = new MainForm();
      form.ImportFile(Global.DataImportPlugins[0], Sample);
      string path = TempFile("anlage." + fileType);
      Assert.True(form.SaveFile(path, fileType));
      Assert.True(Global.CurrentFileSaved);
      Assert.Equal("JalleRel Anavise - anlage." + fileType, form.Text);

      Global.DataSet = null;
      Assert.True(form.OpenFile(path, fileType));
      Assert.Equal(fileType, Global.CurrentFileType);
      var channels = Global.DataSet.ChannelGroups["Wechselrichter"].Channels;
      AnalogChannel power = (AnalogChannel)channels[1];
      Assert.Equal(72, power.Samples.Count);
      Assert.True(double.IsNaN(power.GetRawData()[40]));
      Assert.Equal(20.0, ((AnalogChannel)channels[15]).GetScaledData()[0]);
      Assert.Equal(0.001, ((AnalogChannelScaleModeLinear)((AnalogChannel)channels[10]).ScaleMode).Gain);
      ProcessEventChannel err = (ProcessEventChannel)channels[20];
      Assert.Equal("Störung: Netzfrequenz", err.EventPool.ProcessEventName(err.Samples[2].Value[0]));
      Assert.Equal(new DateTime(2024, 6, 12, 23, 0, 0), Global.DataSet.MaximumTimestamp);
      Assert.Equal(22, Ui.Get<TreeView>(form, "treeViewChannels").Nodes[0].Nodes[0].Nodes.Count);
      form.Dispose();
    }

    /// <summary>
    /// A graph window merges its toolbar items, such as "Zeitachse verschieben", into
    /// toolStripMain. Activating the event table afterwards leaves the main strip empty.
    /// </summary>
    [Fact]
    public void ChildWindowsOpenFromTheTreeAndMergeTheirStrips()
    {
      MainForm form = new MainForm();
      form.ImportFile(Global.DataImportPlugins[0], Sample);
      form.Show();
      ToolStrip main = Ui.Get<ToolStrip>(form, "toolStripMain");
      Form graph = form.OpenChild(Global.DataSet.ChannelGroups[0].Channels[1], false);
      Assert.Equal("Diagramm \"Beispielanlage\" (AC Gesamtleistung)", graph.Text);
      Assert.Contains(main.Items.Cast<ToolStripItem>(), i => i.Text == "Zeitachse verschieben");
      Form table = form.OpenChild(Global.DataSet.ChannelGroups[0].Channels[20], false);
      Assert.IsType<ProcessEventTableOverviewForm>(table);
      Assert.Empty(main.Items);
      // A right click on a node selects it before the context menu opens, whatever was selected.
      TreeView tree = Ui.Get<TreeView>(form, "treeViewChannels");
      tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[20];
      TreeNode energy = tree.Nodes[0].Nodes[0].Nodes[0];
      // The node under the mouse is channel 0, while channel 20 is selected. The statistics item
      // must be enabled for the node that was clicked.
      Ui.Call(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, energy.Bounds.X + 2, energy.Bounds.Y + 2, 0));
      Ui.Call(Ui.Get<ContextMenuStrip>(form, "contextMenuStripChannel"), "OnOpening", new System.ComponentModel.CancelEventArgs());
      ToolStripMenuItem statistics = Ui.Get<ToolStripMenuItem>(form, "toolStripMenuItemOpenStatistics");
      Assert.True(statistics.Enabled);
      statistics.PerformClick();
      Assert.Equal("Statistik \"Beispielanlage\"", form.ActiveMdiChild.Text);
      // Graph, table and statistics windows make three MDI children.
      Assert.Equal(3, form.MdiChildren.Length);
      Global.CurrentFileSaved = true;
      form.Close();
    }

    /// <summary>
    /// Cancel on the save question aborts the close, so the window stays visible. Once the data
    /// counts as saved, Close goes through without asking and disposes the form.
    /// </summary>
    [Fact]
    public void ClosingWithUnsavedDataAsksAndCancelKeepsTheWindow()
    {
      MainForm form = new MainForm();
      form.ImportFile(Global.DataImportPlugins[0], Sample);
      form.Show();
      string question = null;
      Ui.WhenShown("MessageBoxForm", box => {
        question = Ui.Get<string>(box, "msgbox_text");
        box.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
      });
      form.Close();
      Assert.Equal("Die Daten wurden nicht gespeichert.\nSollen sie jetzt gespeichert werden?", question);
      Assert.True(form.Visible);
      Global.CurrentFileSaved = true;
      form.Close();
      Assert.True(form.IsDisposed);
    }

    /// <summary>
    /// Source of a minimal import filter that reads one number per line, one minute apart. It also
    /// declares an abstract subclass, an interface derived from IPlugin and a subclass whose only
    /// constructor takes an argument. The probe expects only two plugins, so none of these extra
    /// types may be offered as a plugin.
    /// </summary>
    const string PluginSource = @"
using System;
using System.IO;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Import;
using JalleRel.Anavise.Plugin;

public class ImportFilterValues : IDataImportFilter
{
    public string Name { get { return ""Werteliste""; } }
    public string Author { get { return ""Beispiel""; } }
    public Version Version { get { return new Version(1, 0); } }
    public string Description { get { return ""Eine Zahl je Zeile, eine Minute Abstand""; } }
    public IPluginHost PluginHost { get; set; }
    public string FileFilter { get { return ""Text (*.txt)|*.txt""; } }

    public DataSet Import(string fileName)
    {
        DataSet dataSet = new DataSet(Path.GetFileNameWithoutExtension(fileName));
        ChannelGroup group = new ChannelGroup(""Import"");
        AnalogChannel channel = new AnalogChannel(""Werte"", """");
        DateTime t = DateTime.Today;
        foreach (string line in File.ReadAllLines(fileName))
            channel.Samples.Add(new Sample<double>(t = t.AddMinutes(1), double.Parse(line)));
        group.Channels.Add(channel);
        dataSet.ChannelGroups.Add(group);
        return dataSet;
    }
}

public abstract class AbstractValuesFilter : ImportFilterValues { }
public interface IFurtherPlugin : IPlugin { }
public class ValuesFilterWithArgument : ImportFilterValues { public ValuesFilterWithArgument(int argument) { } }";

    /// <summary>
    /// Probe program: it loads the copied executable and creates MainForm through its non-public
    /// constructor. It prints the texts of the import submenu items, then each plugin's name and
    /// whether its PluginHost is that form.
    /// </summary>
    const string ProbeSource = @"
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using JalleRel.Anavise.Plugin;

static class Probe
{
    static void Main()
    {
        Assembly program = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + ""JalleRel.Anavise.exe"");
        Form form = (Form)Activator.CreateInstance(program.GetType(""JalleRel.Anavise.MainForm""), true);
        ToolStripMenuItem import = (ToolStripMenuItem)form.GetType().GetField(""toolStripMenuItemImport"", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        foreach (ToolStripItem item in import.DropDownItems)
            Console.WriteLine(item.Text);
        foreach (IPlugin plugin in (IList)program.GetType(""JalleRel.Anavise.Global"").GetProperty(""DataImportPlugins"").GetValue(null, null))
            Console.WriteLine(plugin.Name + "" host "" + (plugin.PluginHost == form));
    }
}";

    /// <summary>
    /// References are resolved inside the target directory, and the output is an executable when
    /// its name ends in ".exe". Only errors fail the test, and their text appears in the assertion
    /// message.
    /// </summary>
    static void Compile(string source, string output, string dir, params string[] references)
    {
      CompilerParameters parameters = new CompilerParameters(references.Select(r => Path.Combine(dir, r)).ToArray(), output);
      parameters.GenerateExecutable = output.EndsWith(".exe");
      parameters.ReferencedAssemblies.Add("System.dll");
      parameters.ReferencedAssemblies.Add("System.Windows.Forms.dll");
      CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
      Assert.Empty(results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
    }

    /// <summary>
    /// The test host is not the program, so LoadPlugins (which looks beside the entry assembly)
    /// runs in a probe process placed beside a copy of the program.
    /// </summary>
    [Fact]
    public void APluginInThePluginsFolderIsLoadedAndOfferedForImport()
    {
      // TempFile is used only to obtain a new, empty directory.
      string dir = Path.GetDirectoryName(TempFile("x"));
      string bin = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
      // Every file from the program's output directory is copied here, so the probe runs beside a
      // full copy of the program and its dependencies.
      foreach (string file in Directory.GetFiles(bin))
        File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
      Directory.CreateDirectory(Path.Combine(dir, "plugins"));
      Compile(PluginSource, Path.Combine(dir, "plugins", "ImportFilterValues.dll"), dir,
        "JalleRel.Anavise.Data.dll", "JalleRel.Anavise.Plugin.dll", "NationalInstruments.dll");
      Compile(ProbeSource, Path.Combine(dir, "Probe.exe"), dir, "JalleRel.Anavise.Plugin.dll");

      // Runs under Mono. MONO_IOMAP=all lets Mono resolve Windows-style path casing and
      // separators.
      ProcessStartInfo start = new ProcessStartInfo("mono", "Probe.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
      start.EnvironmentVariables["MONO_IOMAP"] = "all";
      using (Process probe = Process.Start(start))
      {
        string output = probe.StandardOutput.ReadToEnd();
        probe.WaitForExit();
        // The built-in filter is listed before the plugin, and menu texts carry a trailing
        // ellipsis. Both plugins must have the form set as their host.
        Assert.Equal(new[] { "InverterWeb…", "Werteliste…", "InverterWeb host True", "Werteliste host True" },
          output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
      }
    }
  }
}
