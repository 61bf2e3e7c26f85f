/*
 * Delegate type for handlers that take a RESULT40 and its job number.
 */
using Melrelio.AGLink.AGL4;

namespace JobCallbacks
{
	internal delegate void Result40Handler(RESULT40 res, int jobNr);
}
