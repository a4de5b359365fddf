/*
 * Run control modes 0 to 10, plus RM_BATCH at -1; Module.RunCtrl casts the host's unsigned mode to
 * this type.
 */
namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum RUNMODES
    {
      RM_DUMP = 10,
      RM_META = 9,
      RM_STEPTO = 8,
      RM_STEPOUT = 7,
      RM_STEPINTO = 6,
      RM_STEPOVER = 5,
      RM_STEPTIME = 4,
      RM_ANIMATE = 3,
      RM_SUSPEND = 2,
      RM_STOP = 1,
      RM_START = 0,
      RM_BATCH = -1
    }
  }
}
