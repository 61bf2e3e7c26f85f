/*
 * Twelve ints, 48 bytes in sequential layout, filled through the RESULT40 pointer that
 * AGL_WaitForJobEx takes.
 */
namespace Melrelio.AGLink.AGL4
{
  public struct RESULT40
  {
    public int nextJob;
    public int state;
    public int jobNr;
    public int error;
    public int returnValue;
    public int nforceValues;
    public int nTelPars;
    public int telPars1;
    public int telPars2;
    public int txPacket;
    public int rxPacket;
    public int retryCount;
  }
}
