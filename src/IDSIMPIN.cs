namespace Proteus.Vsm
{
  /// <summary>
  /// Holds only the native pin pointer.
  /// </summary>
  public class IDSIMPIN
  {
    private unsafe global::_IDSIMPIN* @ref;

    public virtual unsafe void setref(global::_IDSIMPIN* @ref)
    {
      this.@ref = @ref;
    }
  }
}
