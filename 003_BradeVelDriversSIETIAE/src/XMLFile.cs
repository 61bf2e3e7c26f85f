/*
 * Loads tag capacity and program-name settings from SIE_TIAE.xml beside the running assembly when
 * an instance is constructed, and exposes them through read-only properties. Each value starts at
 * a built-in default and is replaced only if the file exists, deserializes and the value lies
 * within its allowed range. A missing file, a parse failure or an out-of-range entry therefore
 * leaves that default in place.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;

namespace BradeVel.Drivers.SIE_TIAE
{
	public class XMLFile
	{

		private const uint AVAILABLE_CAPCONFIG_DEFAULT = 0;	//?						//使用容量設定
		/// <summary>
		/// 4194304 is 4 × 1024 × 1024 bytes.
		/// </summary>
		private const uint TAG_CAPMAX_DEFAULT = 4194304;		//4MByte?				//タグデータの最大容量
		private const uint COM_CAPMAX_DEFAULT = 4194304;		//4MByte?				//通信で定義された最大の連続サイズ
		private const uint TAG_CAPACITY_MIN = 4194304;			//4MByte?				//タグデータの最大容量の最小値
		/// <summary>
		/// 267386880 is 255 × 1024 × 1024 bytes.
		/// </summary>
		private const uint TAG_CAPACITY_MAX = 267386880;		//255MByte?				//タグデータの最大容量の最大値
		private const uint ENABLE_USEPN_DEFAULT = 0;			//0:使用しない 1:使用する	//プログラム名を使用する

		private const string XML_FILE_NAME = "SIE_TIAE.xml";

		private uint m_AvailableCapacityConfig;
		private uint m_TagCapacityMaximum;
		private uint m_CommonCapacityMaximum;
		private uint m_EnableUseProgramName;

		public XMLFile()
		{
			//初期化
			m_AvailableCapacityConfig = AVAILABLE_CAPCONFIG_DEFAULT;
			m_TagCapacityMaximum = TAG_CAPMAX_DEFAULT;
			m_CommonCapacityMaximum = COM_CAPMAX_DEFAULT;
			m_EnableUseProgramName = ENABLE_USEPN_DEFAULT;

			// Defaults must be set first, because this call can return early and only overwrites
			// fields whose values pass validation.
			GetTAGSettings();
		}

		/// <summary>
		/// XMLからTAGの設定取得
		/// </summary>
		/// <returns>なし</returns>
		private void GetTAGSettings()
		{
			//XMLファイル読み込み
			Assembly assembly = Assembly.GetAssembly(this.GetType());
			// Joins the assembly's directory and a separator, so the file is looked up next to the
			// assembly rather than in the working directory.
			string path = string.Format("{0}{1}", Path.GetDirectoryName(assembly.Location), Path.DirectorySeparatorChar);
			path += XML_FILE_NAME;

			if (!File.Exists(path))
			{
				return;
			}

			XmlSerializer serializer = new XmlSerializer(typeof(CTAGSettings));
			FileStream f = new FileStream(path, FileMode.Open, FileAccess.Read);

			CTAGSettings xmlClass;
			try
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTDs are rejected and no external resources are resolved while the file is read.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				xmlClass = (CTAGSettings)serializer.Deserialize(XmlReader.Create(f, settings));
			}
			catch
			{
				// Any read or deserialization failure closes the file and keeps every default.
				f.Close();
				return;
			}
			f.Close();

			// For a uint the >= 0 test always holds, so only values above 1 are rejected here and
			// at the program-name flag.
			if (xmlClass.TAGCapacitySettings != null && xmlClass.TAGCapacitySettings.AvailableCapacityConfig >= 0 && xmlClass.TAGCapacitySettings.AvailableCapacityConfig <= 1)
			{
				m_AvailableCapacityConfig = xmlClass.TAGCapacitySettings.AvailableCapacityConfig;
			}
			// An absent element deserializes to 0, which is below 4194304, so the default is kept;
			// a value such as 300000000 exceeds 267386880 and is ignored too.
			if (xmlClass.TAGCapacitySettings != null && xmlClass.TAGCapacitySettings.TagCapacityMaximum >= TAG_CAPACITY_MIN && xmlClass.TAGCapacitySettings.TagCapacityMaximum <= TAG_CAPACITY_MAX)
			{
				m_TagCapacityMaximum = xmlClass.TAGCapacitySettings.TagCapacityMaximum;
			}
			// Checked against the same TAG_CAPACITY_MIN and TAG_CAPACITY_MAX range as the tag
			// capacity.
			if (xmlClass.TAGCapacitySettings != null && xmlClass.TAGCapacitySettings.CommonCapacityMaximum >= TAG_CAPACITY_MIN && xmlClass.TAGCapacitySettings.CommonCapacityMaximum <= TAG_CAPACITY_MAX)
			{
				m_CommonCapacityMaximum = xmlClass.TAGCapacitySettings.CommonCapacityMaximum;
			}
			if (xmlClass.UseProgramNameSettings != null && xmlClass.UseProgramNameSettings.IsUseProgramName >= 0 && xmlClass.UseProgramNameSettings.IsUseProgramName <= 1)
			{
				m_EnableUseProgramName = xmlClass.UseProgramNameSettings.IsUseProgramName;
			}
		}

		public UInt32 CapConfigAvailable						//プロパティ：使用容量設定
		{
			get 
			{
				return this.m_AvailableCapacityConfig;
			}
		}

		public UInt32 MaxTagCapacity							//プロパティ：タグデータの最大容量
		{
			get 
			{
				return this.m_TagCapacityMaximum;
			}
		}

		public UInt32 MaxComCapacity							//プロパティ：通信で定義された最大の連続サイズ
		{
			get 
			{
				return this.m_CommonCapacityMaximum;
			}
		}

		public UInt32 IsUseProgName								//プロパティ：プログラム名を使用するか？
		{
			get 
			{
				return this.m_EnableUseProgramName;
			}
		}

		//宣言
		[XmlRoot("TAGSettings")]
			public class CTAGSettings
		{
			/// <summary>
			/// Element names in the file differ from the field names: the program-name section is
			/// TAGUseProgramNameSettings and its flag is Enable.
			/// </summary>
			[XmlElement("TAGCapacitySettings")]
				public CTAGCapacitySettings TAGCapacitySettings;
			[XmlElement("TAGUseProgramNameSettings")]
				public CUseProgramNameSettings UseProgramNameSettings;
		}

		public class CTAGCapacitySettings
		{
			/// <summary>
			/// In the file this value is the element Available, limited to 0 or 1 when loaded.
			/// </summary>
			[XmlElement("Available")]
				public uint AvailableCapacityConfig;				//使用容量設定
			[XmlElement("TagCapacityMaximum")]
				public uint TagCapacityMaximum;						//タグデータの最大容量
			[XmlElement("CommonCapacityMaximum")]
				public uint CommonCapacityMaximum;					//通信で定義された最大の連続サイズ
		}
		public class CUseProgramNameSettings
		{
			[XmlElement("Enable")]
				public uint IsUseProgramName;						//ProgramName勧告 7 -> 1
		}
	}
}
