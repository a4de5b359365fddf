/*
 * Popup window kinds, numbered 0 to 6, held in CREATEPOPUPSTRUCT.type.
 */
namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum POPUPTYPES
    {
      PWT_VAR = 6,
      PWT_SOURCE = 4,
      PWT_WATCH = 5,
      PWT_MEMORY = 3,
      PWT_STATUS = 2,
      PWT_DEBUG = 1,
      PWT_USER = 0
    }
  }
}
