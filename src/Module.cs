/*
 * Bridges the native simulator host and the managed IDSIMMODEL. createdsimmodel allocates the
 * native model with malloc and stores, at byte offset 4, a 32-bit GCHandle value whose target is
 * the managed model. Each dispatch entry point reads that slot, recovers the model and forwards
 * the call. Destructor releases the handle and zeroes the slot, and deletedsimmodel, or
 * DeletingDestructor with the low bit set, also frees the memory.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Resources;
using System.Runtime;
using System.Runtime.InteropServices;

internal class Module
{
  /// <summary>
  /// Frees the block only when the low bit of flags is set, as in 1 or 3; with flags 0 the handle
  /// is released but the block stays allocated.
  /// </summary>
  public unsafe static void* DeletingDestructor(_IDSIMMODEL* model, [MarshalAs(UnmanagedType.U4)] uint flags)
  {
    Destructor(model);
    if ((flags & 1) != 0)
    {
      delete(model);
    }
    return model;
  }

  public unsafe static void Destructor(_IDSIMMODEL* model)
  {
    // createdsimmodel constructs the handle through model->root and sets it through this offset,
    // so the root must lie at byte 4.
    int* handleSlot = (int*) ((byte*) model + 4);
    GCHandle handle;
    IntPtr handlePtr;
    handlePtr = new IntPtr(*handleSlot);
    handle = (GCHandle) handlePtr;
    handle.Free();
    *handleSlot = 0;
  }

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [DllImport("msvcrt", EntryPoint = "free")]
  public extern static unsafe void delete(void* memory);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  [DllImport("msvcrt", EntryPoint = "malloc")]
  public extern static unsafe void* @new([MarshalAs(UnmanagedType.U4)] uint size);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  public extern static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  public extern static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  public extern static int __CxxQueryExceptionSize();

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  public extern static unsafe int __CxxDetectRethrow(void* p0);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  public extern static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

  [SuppressUnmanagedCodeSecurity]
  [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
  public extern static unsafe uint strlen(sbyte* p0);

  /// <summary>
  /// The host's first call: where the licence server refuses the device there is no model and
  /// null is returned; otherwise the native object is allocated and its gcroot points at the
  /// managed model.
  /// </summary>
  public unsafe static _IDSIMMODEL* createdsimmodel(sbyte* device, _ILICENCESERVER* ils)
  {
    Proteus.Vsm.ILICENCESERVER licence = new Proteus.Vsm.ILICENCESERVER();
    licence.setref(ils);
    Proteus.Vsm.IDSIMMODEL managed = new Proteus.Vsm.IDSIMMODEL();
    // new string(device) reads a null-terminated byte string; a zero result drops the managed
    // model before any native memory is allocated.
    if (managed.create(new string(device), licence) == 0)
    {
      return null;
    }
    // malloc leaves the block uninitialised, so the root is constructed before SetRef reads it.
    _IDSIMMODEL* model = (_IDSIMMODEL*) @new((uint) sizeof(_IDSIMMODEL));
    GcRootConstruct(&model->root);
    SetRef(model, managed);
    return model;
  }

  public unsafe static void deletedsimmodel(_IDSIMMODEL* model)
  {
    if (model != null)
    {
      Destructor(model);
      delete(model);
    }
  }

  [SpecialName]
  public unsafe static GcRoot* GcRootConstruct(GcRoot* root)
  {
    // A normal handle keeps its target alive while native memory, which the garbage collector
    // cannot see, holds only the handle's int value.
    GCHandle handle = GCHandle.Alloc(null);
    IntPtr handlePtr = (IntPtr) handle;
    *(int*) root = handlePtr.ToInt32();
    return root;
  }

  public unsafe static void GcRootDestruct(GcRoot* root)
  {
    GCHandle handle;
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) root);
    handle = (GCHandle) handlePtr;
    handle.Free();
    *(int*) root = 0;
  }

  public unsafe static int IsDigital(_IDSIMMODEL* model, sbyte* pinname)
  {
    IntPtr handlePtr;
    // Every dispatch method repeats this lookup: offset 4 holds the handle, whose Target is the
    // model SetRef assigned.
    handlePtr = new IntPtr(*(int*) ((byte*) model + 4));
    GCHandle handle = (GCHandle) handlePtr;
    return ((Proteus.Vsm.IDSIMMODEL) handle.Target).isdigital(new string(pinname));
  }

  public unsafe static void Setup(_IDSIMMODEL* model, _IINSTANCE* instance, _IDSIMCKT* dsim)
  {
    Proteus.Vsm.IDSIMCKT circuit;
    // New wrappers are made on each call, and the circuit receives the native model and instance
    // pointers so that setcallback and suspend can name them to the host.
    Proteus.Vsm.IINSTANCE wrappedInstance = new Proteus.Vsm.IINSTANCE();
    wrappedInstance.setref(instance);
    circuit = new Proteus.Vsm.IDSIMCKT();
    circuit.setref(dsim, model, instance);
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) ((byte*) model + 4));
    GCHandle handle = (GCHandle) handlePtr;
    ((Proteus.Vsm.IDSIMMODEL) handle.Target).setup(wrappedInstance, circuit);
  }

  /// <summary>
  /// In the default unchecked context, a mode of 0xFFFFFFFF arrives as -1, which is RM_BATCH.
  /// </summary>
  public unsafe static void RunCtrl(_IDSIMMODEL* model, [MarshalAs(UnmanagedType.U4)] uint mode)
  {
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) ((byte*) model + 4));
    GCHandle handle = (GCHandle) handlePtr;
    ((Proteus.Vsm.IDSIMMODEL) handle.Target).runctrl((Proteus.Vsm.IDSIMMODEL.RUNMODES) mode);
  }

  public unsafe static void Actuate(_IDSIMMODEL* model, double time, int newstate)
  {
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) ((byte*) model + 4));
    GCHandle handle = (GCHandle) handlePtr;
    ((Proteus.Vsm.IDSIMMODEL) handle.Target).actuate(time, newstate);
  }

  public unsafe static int Indicate(_IDSIMMODEL* model, double time, _ACTIVEDATA* newstate)
  {
    return 0;
  }

  public unsafe static void Simulate(_IDSIMMODEL* model, long time, [MarshalAs(UnmanagedType.U4)] uint mode)
  {
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) ((byte*) model + 4));
    GCHandle handle = (GCHandle) handlePtr;
    ((Proteus.Vsm.IDSIMMODEL) handle.Target).simulate(time, (Proteus.Vsm.IDSIMMODEL.DSIMMODES) mode);
  }

  public unsafe static void Callback(_IDSIMMODEL* model, long time, int eventid)
  {
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) ((byte*) model + 4));
    GCHandle handle = (GCHandle) handlePtr;
    ((Proteus.Vsm.IDSIMMODEL) handle.Target).callback(time, eventid);
  }

  /// <summary>
  /// Only the target changes, so the handle value in the slot stays the same.
  /// </summary>
  public unsafe static void SetRef(_IDSIMMODEL* model, Proteus.Vsm.IDSIMMODEL @ref)
  {
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) ((byte*) model + 4));
    GCHandle handle = (GCHandle) handlePtr;
    handle.Target = @ref;
  }

  public unsafe static GcRoot* GcRootAssign(GcRoot* root, Proteus.Vsm.IDSIMMODEL target)
  {
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) root);
    GCHandle handle = (GCHandle) handlePtr;
    handle.Target = target;
    return root;
  }

  /// <summary>
  /// A root with no target yields null.
  /// </summary>
  public unsafe static Proteus.Vsm.IDSIMMODEL GcRootGet(GcRoot* root)
  {
    IntPtr handlePtr;
    handlePtr = new IntPtr(*(int*) root);
    GCHandle handle = (GCHandle) handlePtr;
    return (Proteus.Vsm.IDSIMMODEL) handle.Target;
  }
} // module
