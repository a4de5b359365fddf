/*
 * Display format codes run from DF_BINARY at 0 to DF_TEXT at 6, plus DF_VOID at -1.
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
    public enum DISPFORMATS
    {
      DF_TEXT = 6,
      DF_FLOAT = 5,
      DF_UNSIGNED = 4,
      DF_SIGNED = 3,
      DF_HEXADECIMAL = 2,
      DF_OCTAL = 1,
      DF_BINARY = 0,
      DF_VOID = -1
    }
  }
}
