// Stands in for the host editor's driver tag data (BradeVel.BaseClasses.EditDriver.TagData.DriverTagData): the tag
// files of one driver by model, their size limit, and a buffer form of the stand-in's own that a driver extends.
// A plain stand-in with the members the plug-in derives from, overrides and calls.
using System;
using System.Collections;
using BradeVel.BaseClasses.TagAccess;

namespace BradeVel.BaseClasses.EditDriver.TagData
{
	public class DriverTagData
	{
		protected bool _UseUnicode;
		private IDriverProperty _DrvProp;

		public int Version;
		public uint MaxSize;
		public uint Size;
		public uint PlcCode;
		/// <summary>The tag files by model (ushort).</summary>
		public Hashtable TagFiles = new Hashtable();

		public DriverTagData(uint MyPlcCode, bool UseUnicode, IDriverProperty dp)
		{
			PlcCode = MyPlcCode;
			_UseUnicode = UseUnicode;
			_DrvProp = dp;
			InitData();
		}

		public virtual void InitData()
		{
			TagFiles.Clear();
			Version = 1;
			UpdateMaxSize();
		}

		public virtual TagFile NewTagFileHelper() { return new TagFile(_UseUnicode); }

		/// <summary>Adds an empty tag file of the model.</summary>
		public TagFile AddTagFile(ushort model, string name)
		{
			TagFile file = NewTagFileHelper();
			file.Model = model;
			file.Name = name;
			file.Parent = this;
			byte[] buffer = null;
			file.Save(ref buffer);
			TagFiles[model] = file;
			UpdateMaxSize();
			return file;
		}

		public virtual void UpdateMaxSize()
		{
			MaxSize = _DrvProp != null ? _DrvProp.TagManager.MaxTagDataSize : 4194304;
			Size = GetSize();
		}

		public ExportDriverInfo NewExportInfoHelper(uint version) { return new ExportDriverInfo(PlcCode, version); }

		public uint GetFourByteAligned(uint size) { return (size + 3) & ~3u; }

		/// <summary>Writes the version and each tag file (model, length, buffer); returns the count written, four-byte aligned.</summary>
		public virtual int Save(ref byte[] Buffer, int StartPos)
		{
			int pos = StartPos;
			pos += BaseTagData.SetBuffer(ref Buffer, pos, Version);
			pos += BaseTagData.SetBuffer(ref Buffer, pos, TagFiles.Count);
			foreach (TagFile file in TagFiles.Values)
			{
				byte[] data = null;
				file.Save(ref data);
				pos += BaseTagData.SetBuffer(ref Buffer, pos, file.Model);
				pos += BaseTagData.SetBuffer(ref Buffer, pos, data.Length);
				pos += BaseTagData.SetBuffer(ref Buffer, pos, data);
			}
			int size = (int)GetFourByteAligned((uint)(pos - StartPos));
			if (Buffer.Length < StartPos + size) Array.Resize(ref Buffer, StartPos + size);
			return size;
		}

		/// <summary>Reads what Save wrote; returns the count read, four-byte aligned.</summary>
		public virtual uint Load(ref byte[] Buffer, int StartPos, uint Size)
		{
			TagFiles.Clear();
			int pos = StartPos;
			pos += BaseTagData.GetFromBuffer(ref Buffer, pos, ref Version);
			int count = 0;
			pos += BaseTagData.GetFromBuffer(ref Buffer, pos, ref count);
			for (int i = 0; i < count; i++)
			{
				ushort model = 0;
				int length = 0;
				pos += BaseTagData.GetFromBuffer(ref Buffer, pos, ref model);
				pos += BaseTagData.GetFromBuffer(ref Buffer, pos, ref length);
				byte[] data = new byte[length];
				pos += BaseTagData.GetFromBuffer(ref Buffer, pos, ref data);
				TagFile file = NewTagFileHelper();
				file.Parent = this;
				file.Load(ref data, (uint)length);
				TagFiles[model] = file;
			}
			uint read = GetFourByteAligned((uint)(pos - StartPos));
			this.Size = GetSize();
			return read;
		}

		public virtual uint GetSize()
		{
			uint size = 8;
			foreach (TagFile file in TagFiles.Values) size += 6 + file.Size;
			return GetFourByteAligned(size);
		}
	}
}
