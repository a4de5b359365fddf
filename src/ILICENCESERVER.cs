/*
 * Wraps the host's licence server: Module.createdsimmodel sets its pointer, and IDSIMMODEL.create
 * calls authorize.
 */
namespace Proteus.Vsm
{
  public class ILICENCESERVER
  {
    private unsafe global::_ILICENCESERVER* @ref;

    public virtual unsafe int authorize(uint code)
    {
      return @ref->authorize(code);
    }

    public virtual unsafe void setref(global::_ILICENCESERVER* @ref)
    {
      this.@ref = @ref;
    }
  }
}
