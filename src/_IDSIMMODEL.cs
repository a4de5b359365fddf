/// <summary>
/// The model's own native object as the host holds it: the host's vtable pointer slot, then at
/// offset 4 the gcroot that Module reads and writes as a 32-bit int.
/// </summary>
public struct _IDSIMMODEL
{
  public int vtable;
  public GcRoot root;
}

/// <summary>
/// The gcroot slot: one 32-bit GCHandle to the managed model.
/// </summary>
public struct GcRoot
{
  public int handle;
}
