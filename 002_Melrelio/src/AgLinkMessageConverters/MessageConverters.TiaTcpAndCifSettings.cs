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
			S7TcpIpTiaSettings m = new S7TcpIpTiaSettings();

			// Arrays get fixed lengths and stay zeroed. The zero fields below take no value from
			// the source.
			m.LZwOXhoTkp = new int[3];
			m.IvqOyTB8YY = new int[5];
			// e must be an S7tcpipTia1. Any other type throws InvalidCastException here, and null
			// throws on the first member read.
			m.ASnO0lpU8w = ((S7tcpipTia1)e).TimeOut;
			m.rbaORlI9L8 = ((S7tcpipTia1)e).OwnAddress;
			// The address goes into a 64-byte buffer, while BuildEndpoint packs each endpoint text
			// into 16 bytes.
			m.lwhOxkNTCv = CopyStringToBytes(64, ((S7tcpipTia1)e).Address);
			m.fREOuwKeKo = ((S7tcpipTia1)e).Flags;
			m.IWvOtDUyix = ((S7tcpipTia1)e).PortNr;
			m.MQuO1GEwxg = ((S7tcpipTia1)e).OwnPortNr;
			m.bRAOIwgZn6 = new byte[3];
			m.TU8OEcrlmJ = 0;
			m.NU9O8Hu0jd = 0;
			m.qviODkxq0W = 0;
			m.jQ7OCCaFd3 = 0;
			m.UiKObDma2L = ((S7tcpipTia1)e).PlcNr;
			// The byte cast keeps only the low 8 bits, so a value of 260 would be stored as 4.
			m.Wd2OHvyXwL = (byte)((S7tcpipTia1)e).PLCClassEx;
			m.axxOFNjVEO = (byte)((S7tcpipTia1)e).ConnTypeEx;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static IP_Conn BuildIpConnection(ChannelInfo e) {
			IP_Conn m = new IP_Conn();

			m.PortNr = e.orjO9R6PTI;
			m.Local = BytesToString(e.TetOhKXfXr);
			// Lengths are copied as stored, not recomputed from the converted text, so they can
			// differ from the string's length.
			m.LenLocal = e.DyaOctaLrx;
			m.Remote = BytesToString(e.Mi4O4W76V9);
			m.LenRemote = e.cdnOY6eTYk;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static ChannelInfo BuildEndpoint(Object e) {
			ChannelInfo m = new ChannelInfo();

			m.orjO9R6PTI = ((IP_Conn)e).PortNr;
			m.TetOhKXfXr = CopyStringToBytes(16, ((IP_Conn)e).Local);
			m.DyaOctaLrx = ((IP_Conn)e).LenLocal;
			m.Mi4O4W76V9 = CopyStringToBytes(16, ((IP_Conn)e).Remote);
			m.cdnOY6eTYk = ((IP_Conn)e).LenRemote;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static S7CifDevice BuildCifSettings(RouteHeader e) {
			S7CifDevice m = new S7CifDevice();

			m.Flags = e.j8bz1FEZ84;
			m.tslot = e.FpazbWtEFe;
			m.align = e.TmQzDKhxN5;
			m.MPIBaud = e.hihzWdP0YK;
			m.L3Flags = e.tF7zxiW05A;
			m.PGAdr = e.qF7zGKAKoR;
			m.retries = e.ycizX1e6Mw;
			m.HSA = e.NbVzicJjuI;
			m.TimeOut = e.KKqzmiXAMY;
			m.tgap = e.VAszIRMKUd;
			m.tset = e.wu9zEtiFrV;
			m.tquiet = e.Xd9zFyZ0b8;
			m.tmin = e.WRozHel7i2;
			m.tmax = e.Te4z87E3mB;
			m.ttr = e.ii7zCqBATk;
			// Only exactly 1 reads as true. Any other stored value, such as 2, becomes false, and
			// BuildCifRequest writes it back as 0.
			m.UseFlashParas = e.rDKzamRA7o == 1;
			m.Credits = e.QWEz6rdVpS;
			m.BoardNr = e.tsPzt05qpB;
			m.Profil = e.FXIz0qTE47;
			m.ConnType = e.b6WzPmk3vo;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static RouteHeader BuildCifRequest(Object e) {
			RouteHeader m = new RouteHeader();

			// e must be an S7CifDevice, or this first cast throws.
			m.j8bz1FEZ84 = ((S7CifDevice)e).Flags;
			m.FpazbWtEFe = ((S7CifDevice)e).tslot;
			m.SkozLLETDZ = 0;
			m.TmQzDKhxN5 = ((S7CifDevice)e).align;
			m.hihzWdP0YK = ((S7CifDevice)e).MPIBaud;
			m.tF7zxiW05A = ((S7CifDevice)e).L3Flags;
			m.qF7zGKAKoR = ((S7CifDevice)e).PGAdr;
			m.WRozHel7i2 = ((S7CifDevice)e).tmin;
			m.Xd9zFyZ0b8 = ((S7CifDevice)e).tquiet;
			m.ycizX1e6Mw = ((S7CifDevice)e).retries;
			m.KKqzmiXAMY = ((S7CifDevice)e).TimeOut;
			m.VAszIRMKUd = ((S7CifDevice)e).tgap;
			m.wu9zEtiFrV = ((S7CifDevice)e).tset;
			m.YIszRdBD6S = new int[6];
			m.Te4z87E3mB = ((S7CifDevice)e).tmax;
			m.NbVzicJjuI = ((S7CifDevice)e).HSA;
			// Stored as 1 or 0 so that BuildCifSettings, which tests for exactly 1, reads the same
			// flag back.
			m.rDKzamRA7o = ((S7CifDevice)e).UseFlashParas ? 1 : 0;
			m.ii7zCqBATk = ((S7CifDevice)e).ttr;
			m.dNFzKX6jUb = 0;
			m.ovHzu6Xqeo = 0;
			m.LKkzwhAsM6 = 0;
			m.JiTzyBrnq5 = new int[4];
			m.k6QzSoMpNk = 0;
			m.QWEz6rdVpS = ((S7CifDevice)e).Credits;
			m.tsPzt05qpB = ((S7CifDevice)e).BoardNr;
			m.FXIz0qTE47 = ((S7CifDevice)e).Profil;
			m.mIDzjQk0OA = new int[2];
			m.b6WzPmk3vo = ((S7CifDevice)e).ConnType;
			return m;
		}

		/// <summary>
		/// Copy parameter
		/// </summary>
		/// <param name="e">Source parameter</param>
		/// <returns>Destination parameter</returns>
		public static S7Cifx BuildCifxSettings(ChannelSettings e) {
			S7Cifx m = new S7Cifx();

			m.align = e.KtqNAatPvdA;
			m.tslot = e.dEoNAKW4fEv;
			m.L3Flags = e.YuSNA0Vt4Nt;
			m.MPIBaud = e.Yv8NA6ce4UV;
			m.PGAdr = e.m1ANAMZL3wg;
			m.HSA = e.pSINA2kXSJ0;
			m.Flags = e.jHjNA8k7IG2;
			m.ChannelNr = e.lwZNAHhr6Fo;
			m.tset = e.gA6NAi82uhA;
			m.tgap = e.XUKNAwm1Xf7;
			m.tquiet = e.clyNAGQGpYr;
			m.TimeOut = e.Qo4NApae9Gg;
			m.tmin = e.ROwNAPjaeLa;
			m.retries = e.xRpNAWCkN5g;
			m.tmax = e.G9XNAj17fPm;
			m.Credits = e.muMNA5oFiCY;
			m.ttr = e.ITFNALhMQ7P;
			// As in BuildCifSettings, only a stored value of exactly 1 counts as true.
			m.UseFlashParas = e.Gk8NAg7avCV == 1;
			m.BoardNr = e.LFQNAbOUSM9;
			m.Profil = e.iV9NASY6lRR;
			m.ConnTyp = e.IUQNA3T3go3;
			return m;
		}
	}
}
