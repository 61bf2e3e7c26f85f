/*
 * Extends the driver's tag data with three stored settings: a filter index, a project path and a
 * selected program name, all written after the base block. Save always writes format version 2,
 * and Load reads the same layout back, using the stored version to decide whether the program name
 * is present. GetSize has to match the bytes Save writes. Path and program name are emptied
 * whenever there are no tag files.
 */
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.Def;
using BradeVel.BaseClasses.EditDriver.TagData;
using BradeVel.BaseClasses.EditDriver.TagData.ModelessDialog;
using BradeVel.BaseClasses.TagAccess;
using System;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	public class S7_DriverTagData : DriverTagData
	{
		private bool m_SuffcientRoomForNewFile;

		private ISeriesInformation m_iS7Series;

		private string projectPath = string.Empty;

		private byte index;

		private string _SelectedProgramName = string.Empty;

		private byte[] _DriverExtraInfo;

		public bool SufficientRoomForNewFile => m_SuffcientRoomForNewFile;

		public string ProjectPath
		{
			get
			{
				return projectPath;
			}
			set
			{
				projectPath = value;
			}
		}

		public byte FilterIndex
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		public string SelectedProgramName
		{
			get
			{
				return _SelectedProgramName;
			}
			set
			{
				_SelectedProgramName = value;
			}
		}

		public byte[] DriverExtraInfo
		{
			get
			{
				return _DriverExtraInfo;
			}
			set
			{
				_DriverExtraInfo = value;
			}
		}

		public S7_DriverTagData(uint MyPlcCode, bool UseUnicode, DriverProperty dp, ISeriesInformation iS7Series)
			: base(MyPlcCode, UseUnicode, dp)
		{
			m_iS7Series = iS7Series;
		}

		public override void InitData()
		{
			base.InitData();
			Version = 2;
		}

		public override TagFile NewTagFileHelper()
		{
			return new S7_TagFile(_UseUnicode, m_iS7Series);
		}

		public override void UpdateMaxSize()
		{
			base.UpdateMaxSize();
			// Example: MaxSize 1000 and Size 900 leave 100 bytes, which is below 168, so the flag
			// is false.
			m_SuffcientRoomForNewFile = MaxSize - Size >= 168;
		}

		public override int Save(ref byte[] Buffer, int StartPos)
		{
			Version = 2;
			int num = base.Save(ref Buffer, StartPos);
			int num2 = StartPos + num;
			num2 += BaseTagData.SetBuffer(ref Buffer, num2, index);
			// With no tag files, both strings are cleared so that empty strings are written.
			if (TagFiles.Count == 0)
			{
				projectPath = string.Empty;
				_SelectedProgramName = string.Empty;
			}
			// Each string is written as a ushort byte count followed by UTF-16 bytes. For example,
			// "AB" gives count 4 and then four bytes.
			byte[] bytes = Encoding.Unicode.GetBytes(projectPath);
			num2 += BaseTagData.SetBuffer(ref Buffer, num2, (ushort)bytes.Length);
			num2 += BaseTagData.SetBuffer(ref Buffer, num2, bytes);
			byte[] bytes2 = Encoding.Unicode.GetBytes(_SelectedProgramName);
			num2 += BaseTagData.SetBuffer(ref Buffer, num2, (ushort)bytes2.Length);
			num2 += BaseTagData.SetBuffer(ref Buffer, num2, bytes2);
			return num2 - StartPos;
		}

		public override uint Load(ref byte[] Buffer, int StartPos, uint Size)
		{
			uint num = base.Load(ref Buffer, StartPos, Size);
			// Version 0 data holds only the base block, so nothing more is read.
			if (Version >= 1)
			{
				ushort Size2 = 0;
				int num2 = (int)(StartPos + num);
				num2 += BaseTagData.GetFromBuffer(ref Buffer, num2, ref index);
				num2 += BaseTagData.GetFromBuffer(ref Buffer, num2, ref Size2);
				byte[] Buffer2 = new byte[(int)Size2];
				num2 += BaseTagData.GetFromBuffer(ref Buffer, num2, ref Buffer2);
				SetByteArryToString(ref projectPath, ref Buffer2);
				XMLFile xMLFile = new XMLFile();
				// Version 1 data carries the program name only when the XML setting IsUseProgName
				// is 1.
				if (Version >= 2 || xMLFile.IsUseProgName == 1)
				{
					try
					{
						ushort Size3 = 0;
						num2 += BaseTagData.GetFromBuffer(ref Buffer, num2, ref Size3);
						byte[] Buffer3 = new byte[(int)Size3];
						num2 += BaseTagData.GetFromBuffer(ref Buffer, num2, ref Buffer3);
						SetByteArryToString(ref _SelectedProgramName, ref Buffer3);
					}
					catch
					{
						// A failed read of the program name leaves it empty instead of failing the
						// whole load.
						_SelectedProgramName = string.Empty;
					}
				}
				// The consumed length is passed through GetFourByteAligned before it is returned.
				return GetFourByteAligned((uint)(num2 - StartPos));
			}
			return num;
		}

		private void SetByteArryToString(ref string pstr, ref byte[] Buffer)
		{
			// Strings are kept only when tag files exist, matching the clearing done in Save.
			if (TagFiles.Count > 0)
			{
				pstr = Encoding.Unicode.GetString(Buffer);
			}
			else
			{
				pstr = string.Empty;
			}
		}

		public override uint GetSize()
		{
			// The 3 covers the index byte plus the path length ushort, and the 2 covers the
			// program name length ushort. Path "AB" with an empty name adds 4+3+0+2 = 9 bytes.
			return base.GetSize() + (uint)(Encoding.Unicode.GetBytes(projectPath).Length + 3 + Encoding.Unicode.GetBytes(_SelectedProgramName).Length + 2);
		}
	}
}
