/*
 * Converts modem connection settings between managed modem objects and the flat structures used by
 * the link API. ToModemSettings packs an S7ModemAt into a TransportInfo. It turns booleans into
 * 1/0 integers and strings into byte arrays through CopyStringToBytes, and passes the route and
 * project through FromS7Route and FromS7Project. ToTapiModem goes the other way, from a NodeInfo
 * to an S7ModemTapi, using BytesToString, ToS7Route and ToS7Project. The two methods share no
 * state and can be called in any order.
 */
using System;
namespace AgLinkMessageConverters
{
	internal abstract partial class MessageConverters
	{
		/// <summary>
		/// The parameter is typed object, but every field read casts it to S7ModemAt, so an
		/// argument of any other type makes the first cast, at the AutoAnswer read, throw before
		/// anything is returned.
		/// </summary>
		public static AglLinkApi.TransportInfo ToModemSettings(object modem)
		{
			AglLinkApi.TransportInfo info = default(AglLinkApi.TransportInfo);
			info.AutoAnswer = ((AglLinkApi.S7ModemAt) modem).AutoAnswer;
			// Booleans are stored as integers, with true as 1 and false as 0, which is the
			// encoding ToTapiModem reads back with a comparison to 1.
			info.UseCallBackNo = ((AglLinkApi.S7ModemAt) modem).UseCallBackNo? 1:0;
			// Text fields go through CopyStringToBytes with a length of 32 for the call-back
			// number, phone number parts, user and password, and 64 for the four modem init
			// strings.
			info.CallBackNo = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).CallBackNo);
			info.PortNr = ((AglLinkApi.S7ModemAt) modem).PortNr;
			info.Route = FromS7Route(((AglLinkApi.S7ModemAt) modem).Route);
			info.RemCallParasValid = ((AglLinkApi.S7ModemAt) modem).RemCallParasValid? 1:0;
			info.LocInterfaceValid = ((AglLinkApi.S7ModemAt) modem).LocInterfaceValid? 1:0;
			info.LocCallParasValid = ((AglLinkApi.S7ModemAt) modem).LocCallParasValid? 1:0;
			info.Proj = FromS7Project(((AglLinkApi.S7ModemAt) modem).Proj);
			info.TimeOut = ((AglLinkApi.S7ModemAt) modem).TimeOut;
			info.Handshake = ((AglLinkApi.S7ModemAt) modem).Handshake;
			info.RetryDelay = ((AglLinkApi.S7ModemAt) modem).RetryDelay;
			info.MinDialUpTimeOut = ((AglLinkApi.S7ModemAt) modem).MinDialUpTimeOut;
			info.Flags = ((AglLinkApi.S7ModemAt) modem).Flags;
			info.WaitForDialtone = ((AglLinkApi.S7ModemAt) modem).WaitForDialtone;
			info.DialRetries = ((AglLinkApi.S7ModemAt) modem).DialRetries;
			info.Credits = ((AglLinkApi.S7ModemAt) modem).Credits;
			info.ConnTyp = ((AglLinkApi.S7ModemAt) modem).ConnTyp;
			info.DataBits = ((AglLinkApi.S7ModemAt) modem).DataBits;
			info.StopBits = ((AglLinkApi.S7ModemAt) modem).StopBits;
			info.Parity = ((AglLinkApi.S7ModemAt) modem).Parity;
			// The init strings are assigned in the order 4, 2, 3, 1, but each reads its own source
			// property, so the order does not change the result.
			info.InitModem4 = CopyStringToBytes(64, ((AglLinkApi.S7ModemAt) modem).InitModem4);
			info.InitModem2 = CopyStringToBytes(64, ((AglLinkApi.S7ModemAt) modem).InitModem2);
			info.InitModem3 = CopyStringToBytes(64, ((AglLinkApi.S7ModemAt) modem).InitModem3);
			info.InitModem1 = CopyStringToBytes(64, ((AglLinkApi.S7ModemAt) modem).InitModem1);
			info.MaxBaud = ((AglLinkApi.S7ModemAt) modem).MaxBaud;
			info.DialType = ((AglLinkApi.S7ModemAt) modem).DialType;
			// The two extra buffers are new 64-byte zero-filled arrays, and all three extra
			// lengths are set to 0, so no extra data comes from the modem object.
			info.ExtraBuffer1 = new byte[64];
			info.ExtraLength1 = 0;
			info.ExtraLength3 = 0;
			info.ExtraBuffer2 = new byte[64];
			info.ExtraLength2 = 0;
			info.OwnNoCountry = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).OwnNoCountry);
			info.OwnNoLocal = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).OwnNoLocal);
			info.OwnNoCity = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).OwnNoCity);
			info.CallNoLocal = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).CallNoLocal);
			info.CallNoCountry = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).CallNoCountry);
			info.CallNoCity = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).CallNoCity);
			info.PreNoCountry = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).PreNoCountry);
			info.PreNoLocal = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).PreNoLocal);
			info.PreNoCity = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).PreNoCity);
			info.User = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).User);
			info.Password = CopyStringToBytes(32, ((AglLinkApi.S7ModemAt) modem).Password);
			info.ExtraValue = 0;
			info.ExtraChar = '\0';
			// The flag arrays are new zero-filled arrays with fixed sizes of four, four, three,
			// three and three entries and are not copied from the source.
			info.CFlags = new int[4];
			info.SFlags = new int[4];
			info.DpFlags = new int[3];
			info.ExFlags = new int[3];
			info.ConnFlags = new int[3];
			return info;
		}
		/// <summary>
		/// The source is a NodeInfo rather than a TransportInfo, and the result is an S7ModemTapi,
		/// not the S7ModemAt type that ToModemSettings takes.
		/// </summary>
		public static AglLinkApi.S7ModemTapi ToTapiModem(AglLinkApi.NodeInfo node)
		{
			AglLinkApi.S7ModemTapi modem = new AglLinkApi.S7ModemTapi();
			modem.AutoAnswer = node.AutoAnswer;
			// Only exactly 1 counts as true, so a stored value of 2 or -1 gives false.
			modem.UseCallBackNo = node.UseCallBackNo == 1;
			modem.CallBackNo = BytesToString(node.CallBackNo);
			modem.Flags = node.Flags;
			modem.Route = ToS7Route(node.Route);
			modem.RemCallParasValid = node.RemCallParasValid == 1;
			modem.LocInterfaceValid = node.LocInterfaceValid == 1;
			modem.LocCallParasValid = node.LocCallParasValid == 1;
			modem.Proj = ToS7Project(node.Proj);
			modem.TimeOut = node.TimeOut;
			modem.Handshake = node.Handshake;
			modem.RetryDelay = node.RetryDelay;
			modem.MinDialUpTimeOut = node.MinDialUpTimeOut;
			modem.WaitForDialtone = node.WaitForDialtone;
			modem.DialRetries = node.DialRetries;
			modem.Credits = node.Credits;
			modem.ConnTyp = node.ConnTyp;
			modem.DataBits = node.DataBits;
			modem.StopBits = node.StopBits;
			modem.Parity = node.Parity;
			modem.InitModem4 = BytesToString(node.InitModem4);
			modem.InitModem3 = BytesToString(node.InitModem3);
			modem.InitModem2 = BytesToString(node.InitModem2);
			modem.InitModem1 = BytesToString(node.InitModem1);
			modem.MaxBaud = node.MaxBaud;
			modem.DialType = node.DialType;
			modem.OwnNoCountry = BytesToString(node.OwnNoCountry);
			modem.OwnNoLocal = BytesToString(node.OwnNoLocal);
			modem.OwnNoCity = BytesToString(node.OwnNoCity);
			modem.CallNoLocal = BytesToString(node.CallNoLocal);
			modem.CallNoCountry = BytesToString(node.CallNoCountry);
			modem.CallNoCity = BytesToString(node.CallNoCity);
			modem.PreNoCountry = BytesToString(node.PreNoCountry);
			modem.PreNoLocal = BytesToString(node.PreNoLocal);
			modem.PreNoCity = BytesToString(node.PreNoCity);
			modem.User = BytesToString(node.User);
			modem.Password = BytesToString(node.Password);
			// ModemName is read here, although ToModemSettings assigns no field of that name.
			modem.ModemName = BytesToString(node.ModemName);
			return modem;
		}
	}
}
