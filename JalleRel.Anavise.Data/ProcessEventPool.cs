/*
 * Keeps ProcessEvent items in order and looks up an event's Name by Id, returning null when no Id
 * matches.
 */
using System;

namespace JalleRel.Anavise.Data
{
  [Serializable]
  public class ProcessEventPool : System.Collections.ObjectModel.Collection<ProcessEvent>
  {
    public ProcessEventPool()
      : base()
    {

    }

    public String ProcessEventName(Int32 id)
    {
      foreach (ProcessEvent evt in this)
        if (evt.Id == id)
          return evt.Name;
      return null;
    }

  }
}
