/*
 * Holds the popup settings (id, kind, caption, size and flags) passed to IINSTANCE.createpopup.
 */
namespace Proteus.Vsm
{
  public class CREATEPOPUPSTRUCT
  {
    public uint id;
    public IDSIMMODEL.POPUPTYPES type;
    public string caption;
    public int width;
    public int height;
    public uint flags;
  }
}
