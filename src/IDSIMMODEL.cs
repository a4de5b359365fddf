/*
 * Drives Pin1 as a square wave. setup drives the pin high and books event 37, and each callback
 * for event 37 books the next one and flips the pin. create runs first, and setup must run before
 * any callback, because callback uses the pin and circuit that setup stores.
 */
using System;

namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public IINSTANCE instance;
    public IDSIMCKT dsimckt;
    
    private IDSIMPIN pin;

    public virtual int isdigital(string pinname)
    {
      return 1;
    }
    

    public virtual void setup(IINSTANCE instance, IDSIMCKT dsim)
    {
      try
      {
        pin = instance.getdsimpin("Pin1", 1);
        pin.setstate(STATE.WHI);

        this.instance = instance;
        this.dsimckt = dsim;
        dsimckt.setcallback(1000000000, 37);
      }
      catch (Exception e)
      {
        dsim.suspend(e.Message);
      }
    }

    public virtual void runctrl(RUNMODES mode)
    {
    }

    public virtual void actuate(double time, int newstate)
    {
    }

    public virtual unsafe int indicate(double time, _ACTIVEDATA* newstate)
    {
      return 0;
    }

    public virtual void simulate(long time, DSIMMODES mode)
    {
    }

    public virtual void callback(long time, int eventid)
    {
      if (eventid == 37)
      {
        // A callback at 1,000,000,000 books the next one at 1,010,000,000 and flips the pin at
        // 1,000,000,001.
        dsimckt.setcallback(time + 10 * 1000 * 1000, 37);
        if (pin.istate() == STATE.WHI)
          pin.setstate(time + 1, 1, STATE.WLO);
        else
          pin.setstate(time + 1, 1, STATE.WHI);
      }
    }

    public virtual int create(string name, ILICENCESERVER ils)
    {
      // Where this returns zero, Module.createdsimmodel builds no native model.
      return ils.authorize(0x80808081);
    }
  }
}
