namespace Proteus.Vsm
{
  /// <summary>
  /// Wraps the host's native object; nothing calls a member of it yet.
  /// </summary>
  public class ICPU
  {
  }
}
