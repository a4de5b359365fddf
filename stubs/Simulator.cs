// Stand-in for the host circuit simulator, which can't be had here; it is not the host. It holds
// the host's native objects (_IINSTANCE, _IDSIMCKT, _IDSIMPIN, _ILICENCESERVER, _ACTIVEDATA) with
// only the members the model's wrappers call, a licence server that always refuses, and a small
// kernel that delivers callbacks and pin changes in time order. The native objects live in
// unmanaged memory for the whole run and reach their managed state through a GCHandle.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Proteus.Vsm;

// The native objects' fields are written through raw pointers, which the compiler does not see.
#pragma warning disable 0649

public unsafe class Simulator
{
  public class Pin
  {
    public Simulator Host;
    public string Name;
    public IDSIMMODEL.STATE State;
  }

  /// <summary>Pending events, kept in time order; those at one time in the order scheduled.</summary>
  private readonly List<KeyValuePair<long, Action>> queue = new List<KeyValuePair<long, Action>>();
  private readonly Dictionary<string, IntPtr> pins = new Dictionary<string, IntPtr>();
  private long scheduled;

  public long Time;
  /// <summary>The message the simulation was suspended with; null while it runs.</summary>
  public string Suspension;
  /// <summary>Each pin change a run delivered: its time, pin and state.</summary>
  public readonly List<Tuple<long, string, IDSIMMODEL.STATE>> Trace = new List<Tuple<long, string, IDSIMMODEL.STATE>>();
  public readonly _IINSTANCE* Instance;
  public readonly _IDSIMCKT* Circuit;
  public readonly _ILICENCESERVER* Licence;

  public Simulator(params string[] pinNames)
  {
    Instance = Native<_IINSTANCE>(this);
    Circuit = Native<_IDSIMCKT>(this);
    Licence = (_ILICENCESERVER*) Marshal.AllocHGlobal(sizeof(_ILICENCESERVER));
    foreach (string name in pinNames)
      pins[name] = (IntPtr) Native<_IDSIMPIN>(new Pin { Host = this, Name = name });
  }

  public IDSIMMODEL.STATE State(string pin)
  {
    return ((_IDSIMPIN*) pins[pin])->istate();
  }

  /// <summary>Delivers what is due up to the given time, unless the simulation is suspended.</summary>
  public void Run(long until)
  {
    while (Suspension == null && queue.Count > 0 && queue[0].Key <= until)
    {
      KeyValuePair<long, Action> next = queue[0];
      queue.RemoveAt(0);
      Time = next.Key;
      next.Value();
    }
    if (Suspension == null)
      Time = until;
  }

  internal IntPtr Schedule(long time, Action action)
  {
    queue.Insert(queue.FindLastIndex(e => e.Key <= time) + 1, new KeyValuePair<long, Action>(time, action));
    return new IntPtr(++scheduled);
  }

  internal IntPtr PinNamed(string name)
  {
    IntPtr pin;
    pins.TryGetValue(name, out pin);
    return pin;
  }

  private static T* Native<T>(object state) where T : unmanaged
  {
    T* native = (T*) Marshal.AllocHGlobal(sizeof(T));
    *(IntPtr*) native = GCHandle.ToIntPtr(GCHandle.Alloc(state));
    return native;
  }

  internal static T Of<T>(IntPtr handle)
  {
    return (T) GCHandle.FromIntPtr(handle).Target;
  }
}

public unsafe struct _IINSTANCE
{
  private IntPtr host;

  /// <summary>The stand-in's pin of that name, or null where it has none.</summary>
  public _IDSIMPIN* getdsimpin(string name, int required)
  {
    return (_IDSIMPIN*) Simulator.Of<Simulator>(host).PinNamed(name);
  }
}

public unsafe struct _IDSIMCKT
{
  private IntPtr host;

  /// <summary>Schedules a call of Module.Callback on the model, as the host calls it back.</summary>
  public IntPtr setcallback(long time, _IDSIMMODEL* model, int eventid)
  {
    IntPtr target = (IntPtr) model;
    return Simulator.Of<Simulator>(host).Schedule(time, () => Module.Callback((_IDSIMMODEL*) target, time, eventid));
  }

  public void suspend(_IINSTANCE* instance, string message)
  {
    Simulator.Of<Simulator>(host).Suspension = message;
  }

  /// <summary>For DSIMTIMENOW, writes the current time, a 64-bit integer, as raw bits into the slot.</summary>
  public void sysvar(double* var, IDSIMMODEL.DSIMVARS id)
  {
    if (id == IDSIMMODEL.DSIMVARS.DSIMTIMENOW)
      *(long*) var = Simulator.Of<Simulator>(host).Time;
  }
}

public struct _IDSIMPIN
{
  private IntPtr pin;

  public IDSIMMODEL.STATE istate()
  {
    return Simulator.Of<Simulator.Pin>(pin).State;
  }

  public void setstate(IDSIMMODEL.STATE state)
  {
    Simulator.Of<Simulator.Pin>(pin).State = state;
  }

  /// <summary>Schedules the change to take effect at the given time; flag is not used here.</summary>
  public void setstate(long time, int flag, IDSIMMODEL.STATE state)
  {
    Simulator.Pin target = Simulator.Of<Simulator.Pin>(pin);
    target.Host.Schedule(time, () =>
    {
      target.State = state;
      target.Host.Trace.Add(Tuple.Create(time, target.Name, state));
    });
  }
}

/// <summary>The licence server: it always refuses.</summary>
public struct _ILICENCESERVER
{
  public int authorize(uint code)
  {
    return 0;
  }
}

/// <summary>The host's active data; the model only passes pointers to it.</summary>
public struct _ACTIVEDATA
{
}
