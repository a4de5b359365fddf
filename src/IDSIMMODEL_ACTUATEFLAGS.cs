/*
 * LEFT, RIGHT and MIDDLE use bits 0 to 2, and INC, DEC and TOGGLE use bits 16 to 18, so each flag
 * has its own bit.
 */
#region NAMESPACES
using System.Resources;
using System.Runtime;
using System.Security;
#endregion

namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum ACTUATEFLAGS
    {
      ACF_TOGGLE = 0x40000,
      ACF_DEC = 0x20000,
      ACF_INC = 0x10000,
      ACF_MIDDLE = 4,
      ACF_RIGHT = 2,
      ACF_LEFT = 1
    }
  }
}
