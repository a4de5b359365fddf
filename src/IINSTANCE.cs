/*
 * Wraps the host's native component instance. Module.Setup creates it and calls setref before
 * passing it to IDSIMMODEL.setup. getdsimpin reaches the native object and turns the pointer it
 * returns into a managed pin wrapper.
 */
using System.Resources;
using System.Runtime;
using System.Security;



namespace Proteus.Vsm
{
  public class IINSTANCE
  {
    private unsafe global::_IINSTANCE* @ref;

    public virtual IACTIVEMODEL getactivemodel()
    {
      return null;
    }

    public virtual IINSTANCE getinterfacemodel()
    {
      return null;
    }

    public virtual unsafe int getmoddata(byte** data, uint* size)
    {
      return 0;
    }

    public virtual int getspicenode(string namelist, int required)
    {
      return 0;
    }

    public virtual unsafe void* createpopup(CREATEPOPUPSTRUCT cps)
    {
      return null;
    }

    public virtual void deletepopup(uint id)
    {
    }

    public virtual int setvdmhlr(ICPU cpu)
    {
      return 0;
    }
    
    public virtual unsafe int loadmemory(string filename, void* buffer, uint size, uint @base, uint shift)
    {
      return 0;
    }

    public virtual IBUSPIN getbuspin(string name, ref IDSIMPIN pins, uint width)
    {
      return null;
    }
    
    public virtual IBUSPIN getbuspin(string namestem, uint @base, uint width, int required)
    {
      return null;
    }

    /// <summary>
    /// Returns null where the host has no pin of that name.
    /// </summary>
    public virtual unsafe IDSIMPIN getdsimpin(string name, int required)
    {
      global::_IDSIMPIN* native = @ref->getdsimpin(name, required);
      if (native == null)
        return null;
      // Each call makes a fresh wrapper, so two lookups of the same pin give distinct IDSIMPIN
      // objects sharing one native pointer.
      IDSIMPIN pin = new IDSIMPIN();
      pin.setref(native);
      return pin;
    }

    public virtual unsafe void setref(global::_IINSTANCE* @ref)
    {
      this.@ref = @ref;
    }
  }
}
