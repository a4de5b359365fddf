/*
 * Each popup flag has its own bit, and PWF_INTERNAL is the top bit, written as int.MinValue.
 */
namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum POPUPFLAGS
    {
      PWF_INTERNAL = -2147483648,
      PWF_ACTIVE = 0x8000,
      PWF_WANTKEYBOARD = 0x20,
      PWF_AUTOREFRESH = 0x10,
      PWF_HIDEONANIMATE = 8,
      PWF_LOCKPOSITION = 4,
      PWF_SIZEABLE = 2,
      PWF_VISIBLE = 1
    }
  }
}
