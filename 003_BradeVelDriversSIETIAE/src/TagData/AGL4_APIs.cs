/*
 * Wraps calls into the Melrelio.AGLink.AGL4 library behind one lazily created shared instance and
 * turns each library status or caught exception into an integer code, where 0 means success and -1
 * or -2 mark exceptions. A caller opens a project to get a handle, walks its node tree from a root
 * branch with FindPrograms or CollectNodes, and releases the handle with CloseProject. Both walks
 * recurse: the parent's Create_AGL4_Branch wraps each child handle, a rejected child's handle is
 * freed at once, and an accepted child is attached to its parent only after its own subtree
 * finished with status 0.
 */
using System;
using System.Collections;
using BradeVel.BaseClasses.EditDriver.TagData;

namespace BradeVel.Drivers.SIE_TIAE.TagData
{
	class AGL4_APIs
	{
		/// <summary>
		/// Optional progress counter set through the Counter property; CollectNodes increments it
		/// once per visited node and skips it when null.
		/// </summary>
		Counter counter = null;

		protected static AGL4_APIs instance = null;

		public Counter Counter
		{
			set
			{
				counter = value;
			}
		}

		/// <summary>
		/// Created on first access and returned unchanged afterwards, so all callers share the same
		/// counter.
		/// </summary>
		public static AGL4_APIs Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new AGL4_APIs();
				}
				return instance;
			}
		}

		/// <summary>
		///  アクティベート
		/// </summary>
		public int Active()
		{
			int retval = 0;

			try
			{
				Melrelio.AGLink.AGL4.Activate("XXXXXX-XXXX-XXXXXX");
			}
			catch (System.Exception e)
			{
				// A missing native library gives -2, any other exception -1, and success leaves 0.
				if (e is System.DllNotFoundException)
				{
					retval = -2;
				}
				else
				{
					retval = -1;
				}
			}
			return retval;
		}

		/// <summary>
		/// ライセンス契約数
		/// </summary>
		/// <returns>ライセンス契約数</returns>
		public int GetSerialNumber()
		{
			int serial = -1;
			try
			{
				serial = Melrelio.AGLink.AGL4.GetSerialNumber();
			}
			catch (System.Exception e)
			{
				serial = -1;
			}
			return serial;
		}


		/// <summary>
		/// エラー番号を見てエラーに対する処理を行う
		/// </summary>
		/// <param name="retval">AGLink APIのラッパ関数の返り値</param>
		public void CheckError(int retval)
		{
			switch (retval)
			{
				case 0: //SUCCESS
					break;
				case 18: //Symbolic_S7TIALibrary_Error
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// プロジェクトのオープン
		/// </summary>
		/// <param name="Project">プロジェクトファイルのパス</param>
		/// <param name="ProjHandle">プロジェクトハンドル</param>
		/// <returns>エラー番号</returns>
		public int OpenProject(string Project, ref long ProjHandle)
		{
			int retval = 0;
			// The library takes the handle by reference as an IntPtr, so the incoming value is
			// wrapped here and copied back to ProjHandle after the call.
			IntPtr ip = new IntPtr(ProjHandle);  //引数として渡すためにIntPtrにキャスト

			try
			{
				retval = Melrelio.AGLink.AGL4.Symbolic_LoadTIAProjectSymbols(Project, ref ip);
				CheckError(retval);
			}
			catch (System.Exception e)
			{
				retval = -1;
			}
			// Runs on every path, including after an exception.
			ProjHandle = ip.ToInt64();
			return retval;
		}

		/// <summary>
		/// プロジェクトのセーブ
		/// </summary>
		/// <param name="Project">プロジェクトファイルのパス</param>
		/// <param name="ProjHandle">プロジェクトハンドル</param>
		/// <returns>エラー番号</returns>
		public int SaveProject(string Project, IntPtr ProjHandle, string strNodeName)
		{
			int retval = 0;
			try
			{
				int pnCount = 0;
				int tagCount = 0;
				// Writes the symbols under the node named strNodeName to the file at Project with
				// no filter; the counts the library reports go into locals and are not returned.
				retval = Melrelio.AGLink.AGL4.Symbolic_SaveAGLinkSymbolsToFileWithFilter
					(ProjHandle, Project, strNodeName, Melrelio.AGLink.AGL4.AglFilterFlags.NONE, ref pnCount, ref tagCount);

				CheckError(retval);
			}
			catch (System.Exception e)
			{
				retval = -1;
			}
			return retval;
		}

		/// <summary>
		/// プロジェクトのクローズ
		/// </summary>
		/// <param name="ProjHandle">プロジェクトノードのハンドル</param>
		/// <returns>エラー番号</returns>
		public int CloseProject(long ProjHandle)
		{
			int retval = 0;
			IntPtr ip = new IntPtr(ProjHandle);
			try
			{
				retval = Melrelio.AGLink.AGL4.Symbolic_FreeHandle(ip);
				CheckError(retval);
			}
			catch (System.Exception e)
			{
				retval = -1;
			}
			return retval;
		}

		/// <summary>
		/// プログラムを探索、格納
		/// </summary>
		/// <param name="current">探索するルートノード</param>
		/// <param name="nodes">格納先</param>
		/// <returns>エラー番号</returns>
		public int FindPrograms(AGL4_Branch current, ArrayList nodes)
		{
			int ChildCount = 0;
			int status = 0;

			// A PLC node ends the descent: it is collected only when its series is supported, and
			// its children are never examined.
			if (current is AGL4_S7_PLC)
			{
				if (((AGL4_S7_PLC)current).IsSupportedPLCSeries)
				{
					nodes.Add(current);
				}
				return status;
			}

			// If the count cannot be read, ChildCount stays 0, the loop is skipped and that
			// failure status is returned.
			status = Melrelio.AGLink.AGL4.Symbolic_GetChildCount(current.NodeHandle, ref ChildCount);

			for (int i = 0; i < ChildCount; i++)
			{
				IntPtr handle = new IntPtr();

				status = Melrelio.AGLink.AGL4.Symbolic_GetChild(current.NodeHandle, i, ref handle);
				if (status != 0 /*SUCCESS*/)
				{
					return status;
				}

				// For a rejected child, status keeps the value set here, and if it is the last
				// child that value is returned.
				AGL4_Branch child = current.Create_AGL4_Branch(handle, out status);

				if (child == null)
				{
					Melrelio.AGLink.AGL4.Symbolic_FreeHandle(handle);
				}
				else
				{
					status = FindPrograms(child, nodes);
					if (status != 0 /*SUCCESS*/)
					{
						return status;
					}
					// Attached only after its subtree succeeded, so an error leaves the parent
					// without that partial child.
					current.Add(child);
				}
			}
			return status;
		}

		/// <summary>
		/// ツリー探索
		/// </summary>
		/// 内容:ツリーを探索して、ハンドル配列を作成する
		/// <param name="current">探索するルートノード</param>
		/// <returns>エラー番号</returns>
		public int CollectNodes(AGL4_Branch current)
		{
			int ChildCount = 0;
			int status = 0;

			if(counter != null)
			{
				counter.Increment();
			}

			status = Melrelio.AGLink.AGL4.Symbolic_GetChildCount(current.NodeHandle, ref ChildCount);

			if (status != 0 /*SUCCESS*/)
			{
				// A leaf whose children cannot be counted is treated as having none and reports
				// success; any other branch returns the failure.
				if (current is AGL4_Leaf)
				{
					return 0;
				}
				else
				{
					return status;
				}
			}

			for (int i = 0; i < ChildCount; i++)
			{
				IntPtr handle = new IntPtr();

				status = Melrelio.AGLink.AGL4.Symbolic_GetChild(current.NodeHandle, i, ref handle);
				if (status != 0 /*SUCCESS*/)
				{
					return status;
				}

				AGL4_Branch child = current.Create_AGL4_Branch(handle, out status);

				if (child == null)
				{
					Melrelio.AGLink.AGL4.Symbolic_FreeHandle(handle);
				}
				else
				{
					status = CollectNodes(child);
					if (status != 0 /*SUCCESS*/)
					{
						return status;
					}
					current.Add(child);
				}
			}
			return status;
		}
	}

}
