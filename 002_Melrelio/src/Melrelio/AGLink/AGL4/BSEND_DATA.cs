/*
 * Twelve fields, with 2 padding bytes after size, 34 spare and 4096 data bytes: 4152 bytes in
 * sequential layout.
 */
namespace Melrelio.AGLink.AGL4
{
  public unsafe struct BSEND_DATA
  {
    public ushort size;
    public int status;
    public ushort msg_type;
    public ushort roskntxt;
    public ushort devDom;
    public ushort cmDWord;
    public ushort blockType;
    public ushort blockNum;
    public ushort attrib;
    public fixed byte spare[34];
    public fixed byte data[4096];
  }
}
