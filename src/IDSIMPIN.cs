/*
 * Wraps one native pin: IINSTANCE.getdsimpin calls setref with the native pointer, and the other
 * members forward to it, one setstate taking only a state and the other adding a time and a flag.
 */
namespace Proteus.Vsm
{
  public class IDSIMPIN
  {
    private unsafe global::_IDSIMPIN* @ref;

    public virtual unsafe IDSIMMODEL.STATE istate()
    {
      return @ref->istate();
    }

    public virtual unsafe void setstate(IDSIMMODEL.STATE state)
    {
      @ref->setstate(state);
    }

    public virtual unsafe void setstate(long time, int flag, IDSIMMODEL.STATE state)
    {
      @ref->setstate(time, flag, state);
    }

    public virtual unsafe void setref(global::_IDSIMPIN* @ref)
    {
      this.@ref = @ref;
    }
  }
}
