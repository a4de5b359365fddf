/*
 * Data type codes run from 0 to 9, with DT_VOID at -1, and DT_BIGENDIAN is the separate bit
 * 0x8000, clear of every code.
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
    public enum DATATYPES
    {
      DT_BIGENDIAN = 0x8000,
      DT_MCHP_FLOAT = 9,
      DT_HTEC_FLOAT = 8,
      DT_IEEE_DOUBLE = 7,
      DT_IEEE_FLOAT = 6,
      DT_QWORD = 5,
      DT_DWORD = 4,
      DT_WORD = 3,
      DT_BYTE = 2,
      DT_TEXT = 1,
      DT_STRING = 0,
      DT_VOID = -1
    }
  }
}
