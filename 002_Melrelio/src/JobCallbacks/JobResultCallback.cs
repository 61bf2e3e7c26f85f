/*
 * Defines a callback signature taking a RESULT40 result and job number.
 */
using static Melrelio.AGLink.AGL4;

namespace JobCallbacks
{
	internal delegate void JobResultCallback(RESULT40 res, int jobNr);
}
