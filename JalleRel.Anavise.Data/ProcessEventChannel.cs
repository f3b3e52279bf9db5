using System;

namespace JalleRel.Anavise.Data
{
  /// <summary>
  /// A channel of event codes; its pool names the codes.
  /// </summary>
  [Serializable]
  public class ProcessEventChannel : Channel<ProcessEventCollection>
  {
    #region Definitions
    private ProcessEventPool _eventPool = new ProcessEventPool();
    #endregion

    public ProcessEventChannel()
    { }

    public ProcessEventChannel(String name)
    {
      this.Name = name;
    }

    public ProcessEventPool EventPool
    {
      get { return _eventPool; }
    }
  }

  [Serializable]
  public class ProcessEvent
  {
    public ProcessEvent()
    { }

    public ProcessEvent(Int32 id, String name)
    {
      this.Id = id;
      this.Name = name;
    }

    public Int32 Id { get; set; }
    public String Name { get; set; }
  }

  /// <summary>
  /// The event codes of one sample.
  /// </summary>
  [Serializable]
  public class ProcessEventCollection : System.Collections.ObjectModel.Collection<Int32>
  {
  }
}
