/*
 * Wraps the host's native circuit object so the managed model can read system variables, book
 * callbacks and suspend the run. Module.Setup calls setref with the native circuit, model and
 * instance pointers before any other member is used. setcallback and suspend pass the stored model
 * or instance along, so the host knows which part made the request.
 */
using System.Resources;
using System.Runtime;
using System.Security;

namespace Proteus.Vsm
{
  public partial class IDSIMCKT
  {
    private unsafe global::_IDSIMCKT* @ref;
    private unsafe global::_IDSIMMODEL* mdl;
    private unsafe global::_IINSTANCE* ins;

    /// <summary>
    /// The value arrives through sysvar as DSIMTIMENOW, written into the caller's 8-byte slot.
    /// </summary>
    public virtual unsafe void systime(long* at)
    {
      sysvar((double*) at, Proteus.Vsm.IDSIMMODEL.DSIMVARS.DSIMTIMENOW);
    }

    public virtual unsafe void sysvar(double* var, Proteus.Vsm.IDSIMMODEL.DSIMVARS id)
    {
      @ref->sysvar(var, id);
    }

    public virtual unsafe System.IntPtr setcallback(long time, int eventid)
    {
      return @ref->setcallback(time, mdl, eventid);
    }

    public virtual unsafe void suspend(string message)
    {
      @ref->suspend(ins, message);
    }

    public virtual unsafe IDSIMPIN newpin(IINSTANCE instance, void* node, string name, uint flags)
    {
      return null;
    }

    public virtual unsafe void setref(global::_IDSIMCKT* @ref, global::_IDSIMMODEL* mdl, global::_IINSTANCE* ins)
    {
      this.@ref = @ref;
      this.mdl = mdl;
      this.ins = ins;
    }
  }
}
