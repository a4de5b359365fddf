/*
 * Pin states, including WHI (7) and WLO (5), the two states IDSIMMODEL.callback switches between.
 */
namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum STATE
    {
      SUD = 12,
      WUD = 4,
      PHI = 0x1F,
      IHI = 0x17,
      SHI = 15,
      WHI = 7,
      FLT = 2,
      WLO = 5,
      SLO = 13,
      ILO = 0x15,
      PLO = 0x1D,
      FSTATE = -1,
      TSTATE = 1,
      UNDEFINED = 0
    }
  }
}
