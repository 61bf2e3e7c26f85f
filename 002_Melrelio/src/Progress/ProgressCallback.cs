/*
 * Declares a callback delegate that takes a PROGRESS value, imported statically from AGL4.
 */
using static Melrelio.AGLink.AGL4;

namespace Progress
{
    internal delegate void ProgressCallback(PROGRESS progress);
}
