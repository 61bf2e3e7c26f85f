/*
 * Contract that selects a device model, by number or by series name, and reports import support,
 * flags and device names for a tag type group.
 */
using System.Collections;

namespace BradeVel.Drivers.SIE_TIAE
{
	public interface ISeriesInformation
	{
		ISeriesInformation SetModel(ushort usModel);

		bool GetModelFromString(string SeriesName, out ushort usModel);

		ushort GetModel();

		bool ImportUnsupported(ushort usModel);

		bool IsS7_200 { get; }

		bool German { get; }

		bool GetDeviceInfo(BradeVel.BaseClasses.EditDriver.TagData.TagDataType.TypeGroup Group, Hashtable DevTable, out string[] aDeviceNames);
	}
}
