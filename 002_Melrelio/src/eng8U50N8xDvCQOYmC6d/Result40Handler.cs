using Melrelio.AGLink.AGL4;

namespace eng8U50N8xDvCQOYmC6d
{
	/// <summary>
	/// Receives a RESULT40 together with the job number it belongs to.
	/// </summary>
	internal delegate void Result40Handler(RESULT40 res, int jobNr);
}
