/*
 * Codes for the kinds of active data: the built-in kinds run from 0 to 8, ADT_VOID is -1, and
 * ADT_USER stands apart at 0x64.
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
    public enum ACTIVEDATATYPES
    {
      ADT_USER = 0x64,
      ADT_DSIMDATA = 8,
      ADT_SPICEDATA = 7,
      ADT_WIREINFO = 6,
      ADT_PINSTATE = 5,
      ADT_PINVOLTAGE = 4,
      ADT_STATE = 3,
      ADT_INTEGER = 2,
      ADT_BOOLEAN = 1,
      ADT_REAL = 0,
      ADT_VOID = -1
    }
  }
}
