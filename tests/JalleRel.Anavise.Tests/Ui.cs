using System;
using System.Reflection;
using System.Windows.Forms;
using JalleRel.Anavise.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalleRel.Anavise.Tests
{
  /// <summary>
  /// Reaches the forms' designer fields and handlers, and answers dialogs they open.
  /// </summary>
  internal static class Ui
  {
    const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    public static T Get<T>(object o, string field)
    {
      return (T)o.GetType().GetField(field, Flags).GetValue(o);
    }

    public static object Call(object o, string method, params object[] args)
    {
      try { return o.GetType().GetMethod(method, Flags).Invoke(o, args); }
      catch (TargetInvocationException e) { throw e.InnerException; }
    }

    public static void Click(object o, string handler, object sender = null)
    {
      Call(o, handler, sender, EventArgs.Empty);
    }

    /// <summary>
    /// Runs answer on the first visible form of the given type name once it is open (a modal
    /// dialog's own message loop runs the timer). The timer is returned so a test can stop it.
    /// </summary>
    public static Timer WhenShown(string typeName, Action<Form> answer)
    {
      Timer timer = new Timer { Interval = 50 };
      timer.Tick += delegate {
        foreach (Form form in Application.OpenForms)
          if (form.Visible && form.GetType().Name == typeName)
          {
            timer.Stop();
            timer.Dispose();
            answer(form);
            return;
          }
      };
      timer.Start();
      return timer;
    }

    /// <summary>
    /// Group "G" of a data set "Anlage": two days of hourly power, a scaled temperature, a flat
    /// and an empty channel.
    /// </summary>
    public static DataSet DataSet()
    {
      DataSet dataSet = new DataSet("Anlage");
      ChannelGroup group = new ChannelGroup("G");
      dataSet.ChannelGroups.Add(group);
      AnalogChannel power = new AnalogChannel("Leistung", "W");
      AnalogChannel temperature = new AnalogChannel("Temperatur", "°C", new Scale(-40, 120, 20, 5));
      AnalogChannel flat = new AnalogChannel("Flach", "V");
      for (int h = 0; h < 48; h++)
      {
        DateTime t = new DateTime(2024, 6, 10, 6, 0, 0).AddHours(h);
        power.Samples.Add(new Sample<double>(t, h % 24 * 10 + 100));
        temperature.Samples.Add(new Sample<double>(t, 25));
        flat.Samples.Add(new Sample<double>(t, 20));
      }
      group.Channels.Add(power);
      group.Channels.Add(temperature);
      group.Channels.Add(flat);
      group.Channels.Add(new AnalogChannel("Leer", "A"));
      return dataSet;
    }

    public static AnalogChannel Channel(DataSet dataSet, int index)
    {
      return (AnalogChannel)dataSet.ChannelGroups[0].Channels[index];
    }
  }
}
