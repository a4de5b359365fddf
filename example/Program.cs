using System;
using System.Runtime.InteropServices;

/// <summary>
/// Does the host's part and no more: loads the CLOCK model on a circuit with a pin "Pin1", runs
/// it and prints Pin1's changes.
/// </summary>
internal static unsafe class Program
{
  private static int Main()
  {
    Simulator host = new Simulator("Pin1");
    _IDSIMMODEL* model = Module.createdsimmodel((sbyte*) Marshal.StringToHGlobalAnsi("CLOCK"), host.Licence);
    if (model == null)
    {
      Console.WriteLine("The licence server refused the model for CLOCK.");
      return 1;
    }
    Module.Setup(model, host.Instance, host.Circuit);
    host.Run(1050000000);
    if (host.Suspension != null)
      Console.WriteLine("Suspended: " + host.Suspension);
    foreach (Tuple<long, string, Proteus.Vsm.IDSIMMODEL.STATE> change in host.Trace)
      Console.WriteLine(change.Item1 + " " + change.Item2 + " " + change.Item3);
    Module.deletedsimmodel(model);
    return 0;
  }
}
