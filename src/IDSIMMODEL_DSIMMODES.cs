/*
 * Module.Simulate casts the host's mode number to these single-bit values.
 */
namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum DSIMMODES
    {
      DSIMEND = 8,
      DSIMNORMAL = 4,
      DSIMSETTLE = 2,
      DSIMBOOT = 1
    }
  }
}
