/*
 * Converts connection settings in both directions between managed configuration objects and
 * value-type settings structs for three link kinds. The To...Settings methods take an object, cast
 * it to the expected managed type on every field read, and fill a default struct field by field.
 * Fields named Dummy are never copied from the source; they get zero or new zero-filled arrays.
 * The PCA and KM link types also have a method that copies the struct back into a new managed
 * object, turning integer flags into booleans.
 */
using AglLinkApi;

namespace AgLinkMessageConverters {
	internal abstract partial class MessageConverters {
		/// <summary>
		/// The source must be an S7Softing. A null or differently typed source fails on the first
		/// field read, before any value is returned.
		/// </summary>
		public static NativeSoftingConfig ToSoftingSettings(object source) {
			NativeSoftingConfig result = default;
			result.BoardNr = ((S7Softing)source).BoardNr;
			result.Flags = ((S7Softing)source).Flags;
			result.HSA = ((S7Softing)source).HSA;
			result.Profil = ((S7Softing)source).Profil;
			result.L3Flags = ((S7Softing)source).L3Flags;
			result.PGAdr = ((S7Softing)source).PGAdr;
			result.MPIBaud = ((S7Softing)source).MPIBaud;
			result.tmin = ((S7Softing)source).tmin;
			result.tquiet = ((S7Softing)source).tquiet;
			result.tslot = ((S7Softing)source).tslot;
			result.tset = ((S7Softing)source).tset;
			result.ttr = ((S7Softing)source).ttr;
			result.align = ((S7Softing)source).align;
			result.retries = ((S7Softing)source).retries;
			result.TimeOut = ((S7Softing)source).TimeOut;
			result.tmax = ((S7Softing)source).tmax;
			result.tgap = ((S7Softing)source).tgap;
			result.Credits = ((S7Softing)source).Credits;
			result.ConnType = ((S7Softing)source).ConnType;
			// These fields are set here rather than copied, so the result always holds zeros and
			// non-null arrays of lengths 4, 6 and 2.
			result.Dummy1 = 0;
			result.DummyArray1 = new int[4];
			result.DummyArray2 = new int[6];
			result.Dummy2 = 0;
			result.DummyArray3 = new int[2];
			result.Dummy3 = 0;
			result.Dummy4 = 0;
			result.Dummy5 = 0;
			result.Dummy6 = 0;
			return result;
		}
		/// <summary>
		/// Copies the header field for field into a new S7PcaDevice, mapping only SingleMaster from
		/// int to bool.
		/// </summary>
		public static S7PcaDevice ToPcaConfig(LinkHeader source) {
			S7PcaDevice result = new S7PcaDevice();
			result.Flags = source.Flags;
			result.HSA = source.HSA;
			result.Profil = source.Profil;
			result.PortNr = source.PortNr;
			result.PGAdr = source.PGAdr;
			result.MaxBaud = source.MaxBaud;
			result.MinBaud = source.MinBaud;
			// SingleMaster is true only for exactly 1. A header value of 2 becomes false, and
			// converting it back gives 0, not 2.
			result.SingleMaster = source.SingleMaster == 1;
			result.tmin = source.tmin;
			result.tquiet = source.tquiet;
			result.tslot = source.tslot;
			result.tset = source.tset;
			result.ttr = source.ttr;
			result.align = source.align;
			result.retries = source.retries;
			result.TimeOut = source.TimeOut;
			result.tmax = source.tmax;
			result.tgap = source.tgap;
			result.Credits = source.Credits;
			result.MPIBaud = source.MPIBaud;
			result.ConnType = source.ConnType;
			return result;
		}
		/// <summary>
		/// This is the reverse of ToPcaConfig. Here the filler arrays have lengths 7, 2 and 2, and
		/// the Dummy ints are zero.
		/// </summary>
		public static LinkHeader ToPcaSettings(object source) {
			LinkHeader result = default;
			result.DummyArray1 = new int[7];
			result.Flags = ((S7PcaDevice)source).Flags;
			result.HSA = ((S7PcaDevice)source).HSA;
			result.Profil = ((S7PcaDevice)source).Profil;
			result.PortNr = ((S7PcaDevice)source).PortNr;
			result.PGAdr = ((S7PcaDevice)source).PGAdr;
			result.MaxBaud = ((S7PcaDevice)source).MaxBaud;
			result.MinBaud = ((S7PcaDevice)source).MinBaud;
			result.tmin = ((S7PcaDevice)source).tmin;
			result.tquiet = ((S7PcaDevice)source).tquiet;
			result.tslot = ((S7PcaDevice)source).tslot;
			result.tset = ((S7PcaDevice)source).tset;
			result.ttr = ((S7PcaDevice)source).ttr;
			result.align = ((S7PcaDevice)source).align;
			result.retries = ((S7PcaDevice)source).retries;
			result.TimeOut = ((S7PcaDevice)source).TimeOut;
			result.tmax = ((S7PcaDevice)source).tmax;
			result.tgap = ((S7PcaDevice)source).tgap;
			result.Credits = ((S7PcaDevice)source).Credits;
			result.MPIBaud = ((S7PcaDevice)source).MPIBaud;
			result.DummyArray2 = new int[2];
			result.DummyArray3 = new int[2];
			result.Dummy1 = 0;
			result.Dummy2 = 0;
			result.Dummy3 = 0;
			// True becomes 1 and false becomes 0, matching the == 1 test in ToPcaConfig.
			result.SingleMaster = ((S7PcaDevice)source).SingleMaster ? 1 : 0;
			result.Dummy4 = 0;
			result.Dummy5 = 0;
			result.ConnType = ((S7PcaDevice)source).ConnType;
			return result;
		}
		/// <summary>
		/// HighPrio and UseBCC become true only when the stored int is exactly 1.
		/// </summary>
		public static KmLinkConfig ToKmLinkConfig(KmLinkSettings source) {
			KmLinkConfig result = new KmLinkConfig();
			result.CPUNr = source.CPUNr;
			result.KMBit = source.KMBit;
			result.KMByte = source.KMByte;
			result.PortNr = source.PortNr;
			result.HighPrio = source.HighPrio == 1;
			result.Baud = source.Baud;
			result.UseBCC = source.UseBCC == 1;
			result.TimeOut = source.TimeOut;
			return result;
		}
		/// <summary>
		/// The source must be a KmLinkConfig. The filler arrays have lengths 4, 16 and 4, and the
		/// two booleans are written back as 1 or 0.
		/// </summary>
		public static KmLinkSettings ToKmLinkSettings(object source) {
			KmLinkSettings result = default;
			result.CPUNr = ((KmLinkConfig)source).CPUNr;
			result.KMBit = ((KmLinkConfig)source).KMBit;
			result.KMByte = ((KmLinkConfig)source).KMByte;
			result.PortNr = ((KmLinkConfig)source).PortNr;
			result.DummyArray1 = new int[4];
			result.DummyArray2 = new int[16];
			result.DummyArray3 = new int[4];
			result.TimeOut = ((KmLinkConfig)source).TimeOut;
			result.Baud = ((KmLinkConfig)source).Baud;
			result.HighPrio = ((KmLinkConfig)source).HighPrio ? 1 : 0;
			result.UseBCC = ((KmLinkConfig)source).UseBCC ? 1 : 0;
			return result;
		}
	}
}
