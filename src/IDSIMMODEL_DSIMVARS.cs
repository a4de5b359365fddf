/*
 * System variable ids: IDSIMCKT.systime requests DSIMTIMENOW (-1), and DSIMTDSCALE is 0.
 */
namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum DSIMVARS
    {
      DSIMTDSCALE,
      DSIMTIMENOW = -1
    }
  }
}
