/*
 * Converts connection settings between two representations in both directions. One side is the
 * S7tcpipTia1, IP_Conn, S7CifDevice and S7Cifx objects; the other is the S7TcpIpTiaSettings,
 * ChannelInfo, RouteHeader and ChannelSettings records. BuildEndpoint and BuildIpConnection are
 * inverse steps, and so are BuildCifRequest and BuildCifSettings. BuildTcpSettings and
 * BuildCifxSettings convert in one direction only. Each method builds a new result from its
 * argument alone and keeps no shared state, so the calls can come in any order.
 */
using System;
using System.Resources;
using System.Runtime;
using System.Runtime.CompilerServices;
using AglLinkApi;

namespace AgLinkMessageConverters {
	internal abstract partial class MessageConverters {
		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static S7TcpIpTiaSettings BuildTcpSettings(Object e) {
			// The source is cast to S7tcpipTia1 on every read, so a null argument throws
			// NullReferenceException and any other type throws InvalidCastException before a
			// result is returned.
			S7TcpIpTiaSettings m = new S7TcpIpTiaSettings();

			// Reserve arrays are allocated at fixed lengths (3 and 5 here, 3 bytes below) instead
			// of being left null, so every array field of the result holds a value.
			m.lReserveL4 = new int[3];
			m.lReserve = new int[5];
			m.lTimeOut = ((S7tcpipTia1)e).TimeOut;
			m.dwOwnAddress = ((S7tcpipTia1)e).OwnAddress;
			// The address string is passed with a length of 64 to CopyStringToBytes, while
			// BuildEndpoint passes 16 for each of its two address fields.
			m.Address = CopyStringToBytes(64, ((S7tcpipTia1)e).Address);
			m.Flags = ((S7tcpipTia1)e).Flags;
			m.wPortNr = ((S7tcpipTia1)e).PortNr;
			m.wOwnPortNr = ((S7tcpipTia1)e).OwnPortNr;
			m.bReserveL4 = new byte[3];
			m.TU8OEcrlmJ = 0;
			m.NU9O8Hu0jd = 0;
			m.qviODkxq0W = 0;
			m.jQ7OCCaFd3 = 0;
			m.wPlcNr = ((S7tcpipTia1)e).PlcNr;
			// Casting to byte keeps only the low 8 bits in an unchecked context, so 261 would
			// become 5; the same holds for ConnTypeEx below.
			m.bPLCClassEx = (byte)((S7tcpipTia1)e).PLCClassEx;
			m.bConnTypeEx = (byte)((S7tcpipTia1)e).ConnTypeEx;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static IP_Conn BuildIpConnection(ChannelInfo e) {
			IP_Conn m = new IP_Conn();

			m.PortNr = e.PortNr;
			// Byte buffers become strings, while the stored lengths are copied unchanged and are
			// not recomputed from the strings.
			m.Local = BytesToString(e.Local);
			m.LenLocal = e.LenLoc;
			m.Remote = BytesToString(e.Rem);
			m.LenRemote = e.LenRem;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static ChannelInfo BuildEndpoint(Object e) {
			ChannelInfo m = new ChannelInfo();

			// As in BuildTcpSettings, a null or wrongly typed argument throws on the first cast.
			m.PortNr = ((IP_Conn)e).PortNr;
			m.Local = CopyStringToBytes(16, ((IP_Conn)e).Local);
			m.LenLoc = ((IP_Conn)e).LenLocal;
			m.Rem = CopyStringToBytes(16, ((IP_Conn)e).Remote);
			m.LenRem = ((IP_Conn)e).LenRemote;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static S7CifDevice BuildCifSettings(RouteHeader e) {
			S7CifDevice m = new S7CifDevice();

			m.Flags = e.Flags;
			m.tslot = e.tslot;
			m.align = e.align;
			m.MPIBaud = e.MPIBaud;
			m.L3Flags = e.L3Flags;
			m.PGAdr = e.PGAdr;
			m.retries = e.retries;
			m.HSA = e.HSA;
			m.TimeOut = e.lTimeOut;
			m.tgap = e.tgap;
			m.tset = e.tset;
			m.tquiet = e.tquiet;
			m.tmin = e.tmin;
			m.tmax = e.tmax;
			m.ttr = e.ttr;
			// Only a value of exactly 1 maps to true; 0, 2 or any other value gives false.
			m.UseFlashParas = e.UseFlashParas == 1;
			m.Credits = e.bCredits;
			m.BoardNr = e.BoardNr;
			m.Profil = e.Profil;
			m.ConnType = e.ConnType;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static RouteHeader BuildCifRequest(Object e) {
			RouteHeader m = new RouteHeader();

			m.Flags = ((S7CifDevice)e).Flags;
			m.tslot = ((S7CifDevice)e).tslot;
			m.SkozLLETDZ = 0;
			m.align = ((S7CifDevice)e).align;
			m.MPIBaud = ((S7CifDevice)e).MPIBaud;
			m.L3Flags = ((S7CifDevice)e).L3Flags;
			m.PGAdr = ((S7CifDevice)e).PGAdr;
			m.tmin = ((S7CifDevice)e).tmin;
			m.tquiet = ((S7CifDevice)e).tquiet;
			m.retries = ((S7CifDevice)e).retries;
			m.lTimeOut = ((S7CifDevice)e).TimeOut;
			m.tgap = ((S7CifDevice)e).tgap;
			m.tset = ((S7CifDevice)e).tset;
			m.lReserveL2 = new int[6];
			m.tmax = ((S7CifDevice)e).tmax;
			m.HSA = ((S7CifDevice)e).HSA;
			// Writes back 1 or 0, so a source value of 2 that passes through BuildCifSettings and
			// then through this method comes back as 0.
			m.UseFlashParas = ((S7CifDevice)e).UseFlashParas ? 1 : 0;
			m.ttr = ((S7CifDevice)e).ttr;
			m.dNFzKX6jUb = 0;
			m.ovHzu6Xqeo = 0;
			m.LKkzwhAsM6 = 0;
			m.lReserve = new int[4];
			m.k6QzSoMpNk = 0;
			m.bCredits = ((S7CifDevice)e).Credits;
			m.BoardNr = ((S7CifDevice)e).BoardNr;
			m.Profil = ((S7CifDevice)e).Profil;
			m.lReserveL4 = new int[2];
			m.ConnType = ((S7CifDevice)e).ConnType;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static S7Cifx BuildCifxSettings(ChannelSettings e) {
			S7Cifx m = new S7Cifx();

			m.align = e.Align;
			m.tslot = e.TSlot;
			m.L3Flags = e.L3Flags;
			m.MPIBaud = e.MpiBaud;
			m.PGAdr = e.PgAddress;
			m.HSA = e.Hsa;
			m.Flags = e.Flags;
			m.ChannelNr = e.ChannelNr;
			m.tset = e.TSet;
			m.tgap = e.TGap;
			m.tquiet = e.TQuiet;
			m.TimeOut = e.Timeout;
			m.tmin = e.TMin;
			m.retries = e.Retries;
			m.tmax = e.TMax;
			m.Credits = e.Credits;
			m.ttr = e.Ttr;
			// Same rule as in BuildCifSettings: UseFlashParams becomes true only when it equals 1.
			m.UseFlashParas = e.UseFlashParams == 1;
			m.BoardNr = e.BoardNr;
			m.Profil = e.Profile;
			m.ConnTyp = e.ConnType;
			return m;
		}
	}
}
