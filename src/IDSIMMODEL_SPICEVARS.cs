/*
 * SPICE variable ids, numbered 0 to 7 from SPICETIME to SPICEFINALTIME.
 */
namespace Proteus.Vsm
{
  public partial class IDSIMMODEL
  {
    public enum SPICEVARS
    {
      SPICEFINALTIME = 7,
      SPICESRCFACT = 6,
      SPICEMINBREAK = 5,
      SPICEDELMIN = 4,
      SPICEGMIN = 3,
      SPICEDELTA = 2,
      SPICEOMEGA = 1,
      SPICETIME = 0
    }
  }
}
