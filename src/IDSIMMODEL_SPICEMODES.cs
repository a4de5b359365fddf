/*
 * SPICE mode bits: SPICEDC (0x70) is SPICEDCOP, SPICETRANOP and SPICEDCTRANCURVE combined, and the
 * INIT bits span 0x100 to 0x2000.
 */
namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum SPICEMODES
    {
      SPICEUIC = 0x10000,
      SPICEINITPRED = 0x2000,
      SPICEINITTRAN = 0x1000,
      SPICEINITSMSIG = 0x800,
      SPICEINITFIX = 0x400,
      SPICEINITJCT = 0x200,
      SPICEINITFLOAT = 0x100,
      SPICEDCTRANCURVE = 0x40,
      SPICETRANOP = 0x20,
      SPICEDCOP = 0x10,
      SPICEDC = 0x70,
      SPICEAC = 2,
      SPICETRAN = 1
    }
  }
}
