using System;
using System.Runtime.InteropServices;
using Proteus.Vsm;
using Xunit;

public unsafe class ModelTests
{
  /// <summary>
  /// createdsimmodel's steps after the licence check, which the stand-in's server always refuses.
  /// </summary>
  private static _IDSIMMODEL* Behind(IDSIMMODEL managed)
  {
    _IDSIMMODEL* model = (_IDSIMMODEL*) Module.@new((uint) sizeof(_IDSIMMODEL));
    Module.GcRootConstruct(&model->root);
    Module.SetRef(model, managed);
    return model;
  }

  private static sbyte* Text(string text)
  {
    return (sbyte*) Marshal.StringToHGlobalAnsi(text);
  }

  [Fact]
  public void LicenceServerRefusesTheModel()
  {
    Simulator host = new Simulator("Pin1");
    Assert.True(Module.createdsimmodel(Text("CLOCK"), host.Licence) == null);
  }

  [Fact]
  public void UnloadReleasesTheHandle()
  {
    _IDSIMMODEL* model = Behind(new IDSIMMODEL());
    // Flag 0 leaves bit 0 clear, so the memory stays and needs its own delete afterwards.
    Module.DeletingDestructor(model, 0);
    // Without flag bit 0 the memory stays, so the zeroed slot can still be read.
    Assert.Equal(0, model->root.handle);
    Module.delete(model);
    // Checks that a null model is accepted without throwing.
    Module.deletedsimmodel(null);
  }

  [Fact]
  public void ClockTogglesPin1()
  {
    Simulator host = new Simulator("Pin1");
    _IDSIMMODEL* model = Behind(new IDSIMMODEL());
    Assert.Equal(1, Module.IsDigital(model, Text("Pin1")));
    Module.Setup(model, host.Instance, host.Circuit);
    Assert.Equal(IDSIMMODEL.STATE.WHI, host.State("Pin1"));
    // Only event 37 is the clock's.
    Module.Callback(model, 5, 36);
    host.Run(999999999);
    Assert.Empty(host.Trace);
    // Toggles fall every 10000000 from 1000000001, so four fit at or below 1030000005; the next,
    // 1040000001, stays queued.
    host.Run(1030000005);
    Assert.Equal(new[]
    {
      Tuple.Create(1000000001L, "Pin1", IDSIMMODEL.STATE.WLO),
      Tuple.Create(1010000001L, "Pin1", IDSIMMODEL.STATE.WHI),
      Tuple.Create(1020000001L, "Pin1", IDSIMMODEL.STATE.WLO),
      Tuple.Create(1030000001L, "Pin1", IDSIMMODEL.STATE.WHI),
    }, host.Trace);
    Module.deletedsimmodel(model);
  }

  [Fact]
  public void MissingPin1SuspendsTheSimulation()
  {
    Simulator host = new Simulator("Pin2");
    _IDSIMMODEL* model = Behind(new IDSIMMODEL());
    Module.Setup(model, host.Instance, host.Circuit);
    Assert.StartsWith("Object reference not set to an instance of an object", host.Suspension);
    // Run delivers nothing while Suspension is set and then leaves Time alone, so it stays 0.
    host.Run(2000000000);
    Assert.Empty(host.Trace);
    Assert.Equal(0, host.Time);
    Module.deletedsimmodel(model);
  }

  [Fact]
  public void CircuitReportsTheSimulationTime()
  {
    Simulator host = new Simulator("Pin1");
    IDSIMMODEL managed = new IDSIMMODEL();
    _IDSIMMODEL* model = Behind(managed);
    Module.Setup(model, host.Instance, host.Circuit);
    long now;
    // With no suspension, Run leaves Time at its limit, so systime sees exactly 1005000000.
    host.Run(1005000000);
    managed.dsimckt.systime(&now);
    Assert.Equal(1005000000, now);
    host.Run(1015000000);
    managed.dsimckt.systime(&now);
    Assert.Equal(1015000000, now);
    Module.deletedsimmodel(model);
  }
}
