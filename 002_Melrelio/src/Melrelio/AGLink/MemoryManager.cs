/*
 * Keeps a process-wide registry of job entries and frees the unmanaged memory attached to them.
 * Entries live in three dictionaries: one keyed by handles from NextKey, one keyed by a packed
 * connection and cyclic job pair, and one keyed by handle for opt jobs. Each static method
 * forwards to the single instance. Each instance method locks that instance, which is the same
 * monitor the static list helpers use, so the calls can nest without deadlock. Freeing goes
 * through Remove, which passes GCHandle values to DebugFree and IntPtr values to FreeHGlobal,
 * whether they are stored alone or inside an object array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Melrelio.AGLink
{
    internal class MemoryManager
    {
        /// <summary>
        /// Typed as object and cast back in Instance; it is also the lock object for the static
        /// list helpers.
        /// </summary>
        private static readonly object _instance;
        /// <summary>
        /// Entries keyed by handles from NextKey. Del frees their data and removes them, while
        /// RemoveJobKeepingData only removes them.
        /// </summary>
        private Dictionary<IntPtr, MemoryObject> _functions;
        /// <summary>
        /// Cyclic entries stored under the key that CyclicKey packs from a connection and handle
        /// pair. FreeCyclicMemory and ClearJobs free their data before removing them.
        /// </summary>
        private Dictionary<Int64, MemoryObject> _idFunctions;
        /// <summary>
        /// Opt job entries. FreeOptJobMemory frees an entry's data but leaves it here, and
        /// UnregisterNative removes an entry without freeing anything.
        /// </summary>
        private Dictionary<IntPtr, MemoryObject> _threadFunctions;
        /// <summary>
        /// Holds the last handle given out by NextHandleValue. It starts at zero, so the first
        /// handle returned is 1.
        /// </summary>
        private IntPtr _functionKey = IntPtr.Zero;

        /// <summary>
        /// The static constructor creates the single instance before any static member runs, so
        /// Instance never returns null.
        /// </summary>
        static MemoryManager()
        {
            _instance = new MemoryManager();
        }

        private MemoryManager()
        {
            _functionKey = IntPtr.Zero;
            _functions = new Dictionary<IntPtr, MemoryObject>();
            _idFunctions = new Dictionary<Int64, MemoryObject>();
            _threadFunctions = new Dictionary<IntPtr, MemoryObject>();
        }

        public static MemoryManager Instance()
        {
            return (MemoryManager)MemoryManager._instance;
        }

        /// <summary>
        /// A handle that is not in the job dictionary is ignored, so a second call for the same
        /// handle finds nothing and returns.
        /// </summary>
        public static void FreeMemory(IntPtr key)
        {
            MemoryManager.Instance().Clean(key);
        }

        private void Clean(IntPtr key)
        {
            lock (this)
            {
                if (_functions.ContainsKey(key))
                {
                    this.Del(key);
                }
            }
        }

        /// <summary>
        /// Frees the entry's data and then removes the entry. The removal happens even when the
        /// entry or its Data is null; in that case nothing is freed.
        /// </summary>
        private void Del(IntPtr key)
        {
            lock (this)
            {
                Object[] b_array = null;

                if (_functions.ContainsKey(key) && _functions[key] != null && _functions[key].Data != null)
                {
                    // An object array holds several allocations for one job. Each element goes to
                    // Remove, which skips any element that is neither a GCHandle nor an IntPtr.
                    if (_functions[key].Data is Object[])
                    {
                        b_array = (Object[])_functions[key].Data;
                        for (int i = 0; i < b_array.Length; i++)
                        {
                            this.Remove(b_array[i]);
                        }
                    }
                    else
                    {
                        this.Remove(_functions[key].Data);
                    }
                }

                // Re-entering the same monitor is allowed, so RemoveJobKeepingData taking the lock
                // again from inside this block does not deadlock.
                MemoryManager.RemoveJobKeepingData(key);
            }
        }

        /// <summary>
        /// Frees data the same way Del does but does not unregister the entry. The entry and its
        /// Data reference stay in the opt job dictionary until UnregisterNative removes them.
        /// </summary>
        public void FreeOptJobMemory(MemoryObject func)
        {
            lock (this)
            {
                if (func != null && func.Data != null)
                {
                    if (func.Data is Object[])
                    {
                        Object[] b_array = (Object[])func.Data;
                        for (int i = 0; i < b_array.Length; i++)
                        {
                            this.Remove(b_array[i]);
                        }
                    }
                    else
                    {
                        this.Remove(func.Data);
                    }
                }
            }
        }

        public static void FreeCyclicMemory(int id, int dbid)
        {
            // For example, id 3 and dbid 7 give the key 0x0000000300000007.
            Int64 key = CyclicKey(id, dbid);
            MemoryManager.Instance().Del(key);
        }

        private void Del(Int64 key)
        {
            lock (this)
            {
                // The check runs under the lock, so a second releaser of the same key finds it
                // gone; once the key is present, its entry is assumed non-null.
                if (!_idFunctions.ContainsKey(key))
                {
                    return;
                }

                if (_idFunctions[key].Data is Object[])
                {
                    Object[] b_array = (Object[])_idFunctions[key].Data;
                    for (int i = 0; i < b_array.Length; i++)
                    {
                        this.Remove(b_array[i]);
                    }
                }
                else
                {
                    this.Remove(_idFunctions[key].Data);
                }

                // The entry is removed only after its data is freed. If a free call throws, the
                // entry stays registered.
                _idFunctions.Remove(key);
            }
        }

        /// <summary>
        /// Null and values of any other type fail both tests and are left alone.
        /// </summary>
        private void Remove(object value)
        {
            lock (this)
            {
                if (value is GCHandle)
                {
                    NativeMemoryFunctions.DebugFree((GCHandle)value);
                }
                else if (value is IntPtr)
                {
                    NativeMemoryFunctions.FreeHGlobal((IntPtr)value);
                }
            }
        }

        /// <summary>
        /// Counts matches in the handle and cyclic dictionaries only; opt job entries are not
        /// counted.
        /// </summary>
        public static int CountFunctionEntries(FunctionType func)
        {
            return MemoryManager.Instance().CountFunctionEntriesCore(func);
        }

        public int CountFunctionEntriesCore(FunctionType func)
        {
            lock (this)
            {
                int count = 0;
                foreach (IntPtr key in _functions.Keys)
                {
                    MemoryObject info = _functions[key];
                    if (info.Func == func)
                    {
                        count++;
                    }
                }

                foreach (Int64 key in _idFunctions.Keys)
                {
                    MemoryObject info = _idFunctions[key];
                    if (info.Func == func)
                    {
                        count++;
                    }
                }

                return count;
            }
        }

        public static void ClearJobs(int k072, List<int> k, List<int> idKinds)
        {
            MemoryManager.Instance().DEvent(k072, k, idKinds);
        }

        /// <summary>
        /// Removes each handle entry whose JobNr is in k and each cyclic entry whose JobNr is in
        /// idKinds. Both are limited to entries whose ConnNr equals k072.
        /// </summary>
        private void DEvent(int k072, List<int> k, List<int> idKinds)
        {
            List<IntPtr> list;
            List<Int64> list2;
            lock (this)
            {
                // Keys are collected first and deleted after the loop. Removing from a Dictionary
                // while enumerating its Keys would throw InvalidOperationException at the next
                // step.
                list = new List<IntPtr>();
                list2 = new List<Int64>();
                foreach (IntPtr num in _functions.Keys)
                {
                    if (k.Contains(this._functions[num].JobNr) && this._functions[num].ConnNr == k072)
                    {
                        list.Add(num);
                    }
                }

                foreach (IntPtr key in list)
                {
                    this.Del(key);
                }

                // Cyclic entries use the same two passes, with idKinds checked against JobNr and
                // k072 against ConnNr.
                foreach (Int64 num2 in _idFunctions.Keys)
                {
                    int kind = this._idFunctions[num2].JobNr;
                    int version = this._idFunctions[num2].ConnNr;
                    if (version == k072 && idKinds.Contains(kind))
                    {
                        list2.Add(num2);
                    }
                }

                foreach (Int64 thread in list2)
                {
                    this.Del(thread);
                }
            }
        }

        public static void AddJob(IntPtr funckey, FunctionType func, int mode, int svr, object param)
        {
            MemoryManager.Instance().RegisterHandleEntry(funckey, func, mode, svr, param);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException for a handle that is already registered, so each
        /// handle can back only one entry at a time.
        /// </summary>
        public void RegisterHandleEntry(IntPtr funckey, FunctionType func, int mode, int svr, object param)
        {
            lock (this)
            {
                this._functions.Add(funckey, new MemoryObject(func, mode, param, svr));
            }
        }

        /// <summary>
        /// Registers in the opt job dictionary. As with AddJob, a repeated key throws
        /// ArgumentException.
        /// </summary>
        public static void AddOptJob(IntPtr funckey, FunctionType func, int mode, int svr, object param)
        {
            MemoryManager.Instance().RegisterNativeEntry(funckey, func, mode, svr, param);
        }

        public void RegisterNativeEntry(IntPtr funckey, FunctionType func, int mode, int svr, object param)
        {
            lock (this)
            {
                MemoryObject info = new MemoryObject(func, mode, param, svr);
                this._threadFunctions.Add(funckey, info);
            }
        }

        public static void RemoveJobKeepingData(IntPtr key)
        {
            MemoryManager.Instance().RemoveHandleEntry(key);
        }

        /// <summary>
        /// Dictionary.Remove returns false for an absent key without throwing. The entry's data is
        /// not freed here; Del calls this only after it has freed the data.
        /// </summary>
        public void RemoveHandleEntry(IntPtr key)
        {
            lock (this)
            {
                this._functions.Remove(key);
            }
        }

        public static void UnregisterNative(IntPtr key)
        {
            MemoryManager.Instance().RemoveOptJobKeepingDataObject(key);
        }

        public void RemoveOptJobKeepingDataObject(IntPtr key)
        {
            lock (this)
            {
                this._threadFunctions.Remove(key);
            }
        }

        /// <summary>
        /// This lock is the same monitor as the instance methods' lock(this). The list belongs to
        /// the caller, so the lock orders only access that goes through these three helpers.
        /// </summary>
        public static void AddToList(int value, List<int> list)
        {
            lock (MemoryManager._instance)
            {
                list.Add(value);
            }
        }

        public static void RemoveJobFromList(int value, List<int> list)
        {
            lock (MemoryManager._instance)
            {
                list.Remove(value);
            }
        }

        /// <summary>
        /// The result is read under the lock but can be out of date once the lock is released.
        /// </summary>
        public static bool ContainsJob(int value, List<int> list)
        {
            bool tempB;
            lock (MemoryManager._instance)
            {
                tempB = list.Contains(value);
            }
            return tempB;
        }

        public static void AddCycleJob(int id, int dbid, object entry)
        {
            // The cast throws InvalidCastException if entry is not a MemoryObject; Add throws if
            // the same id and dbid pair is already registered.
            MemoryManager.Instance().AddByKey(id, dbid, (MemoryObject)entry);
        }

        private void AddByKey(int id, int dbid, MemoryObject entry)
        {
            Int64 key = CyclicKey(id, dbid);
            lock (this)
            {
                this._idFunctions.Add(key, entry);
            }
        }

        public static bool HasJob(IntPtr key)
        {
            return MemoryManager.Instance().ContainsHandle(key);
        }

        public bool ContainsHandle(IntPtr key)
        {
            bool tempB;
            lock (this)
            {
                tempB = this._functions.ContainsKey(key);
            }
            return tempB;
        }

        public static bool HasOptJob(IntPtr key)
        {
            return MemoryManager.Instance().ContainsNative(key);
        }

        public bool ContainsNative(IntPtr key)
        {
            bool tempB;
            lock (this)
            {
                tempB = this._threadFunctions.ContainsKey(key);
            }
            return tempB;
        }

        private static bool ExistThread(int id, int dbid)
        {
            return MemoryManager.Instance().HasThread(id, dbid);
        }

        private bool HasThread(int id, int dbid)
        {
            lock (this)
            {
                Int64 key = CyclicKey(id, dbid);
                return this._idFunctions.ContainsKey(key);
            }
        }

        public static MemoryObject GetCyclicJob(int id, int dbid)
        {
            return MemoryManager.Instance().FindKeyEntry(id, dbid);
        }

        public MemoryObject FindKeyEntry(int id, int dbid)
        {
            lock (this)
            {
                // ExistThread re-enters the lock already held here. The test and the read happen
                // inside one lock, so the entry cannot be removed between them.
                if (MemoryManager.ExistThread(id, dbid))
                {
                    Int64 key = CyclicKey(id, dbid);
                    MemoryObject tempB = _idFunctions[key];
                    return tempB;
                }
                else
                {
                    return null;
                }
            }
        }

        public static MemoryObject GetJob(IntPtr key)
        {
            return MemoryManager.Instance().GetFunction(key);
        }

        /// <summary>
        /// Returns null for an unknown handle. ContainsHandle re-enters the held lock, so the check
        /// and the read see the same state.
        /// </summary>
        public MemoryObject GetFunction(IntPtr key)
        {
            lock (this)
            {
                if (this.ContainsHandle(key))
                {
                    MemoryObject functionInfo = _functions[key];
                    return functionInfo;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Checks the same dictionary as HasOptJob.
        /// </summary>
        public static bool ContainsOptJob(IntPtr key)
        {
            return MemoryManager.Instance().IsNativeRegisteredCore(key);
        }

        public bool IsNativeRegisteredCore(IntPtr key)
        {
            lock (this)
            {
                return this._threadFunctions.ContainsKey(key);
            }
        }

        public static MemoryObject GetOptJob(IntPtr key)
        {
            return MemoryManager.Instance().GetNativeEntry(key);
        }

        public MemoryObject GetNativeEntry(IntPtr key)
        {
            lock (this)
            {
                // Throws KeyNotFoundException for an unregistered key; callers are expected to
                // check ContainsOptJob first, unlike GetJob which returns null.
                return _threadFunctions[key];
            }
        }

        /// <summary>
        /// One key for a connection number and a cyclic job handle: the connection in the high
        /// 32 bits, the handle in the low 32 bits.
        /// </summary>
        private static Int64 CyclicKey(int id, int dbid)
        {
            // The cast to UInt32 stops dbid from sign-extending. With id 2 and dbid -1, the low
            // part is 0xFFFFFFFF and the key is 0x00000002FFFFFFFF. Widening -1 straight to Int64
            // would set all 64 bits and erase id.
            return ((Int64)id << 32) | (UInt32)dbid;
        }

        public static IntPtr NextKey()
        {
            return MemoryManager.Instance().NextHandleValue();
        }

        /// <summary>
        /// Increments the counter and returns the new value, so a fresh instance hands out 1, 2, 3
        /// and so on. When the increment reaches the type's maximum, the counter is set to 0 and 0
        /// is returned. In a 32-bit process, the call after int.MaxValue - 1 returns 0, and the
        /// next call returns 1.
        /// </summary>
        public IntPtr NextHandleValue()
        {
            lock (this)
            {
                IntPtr base2;
                int num;
                // IntPtr.Size is 4 in a 32-bit process and 8 otherwise. It selects int or long
                // arithmetic, so the explicit IntPtr conversions stay within the pointer's range.
                if (System.IntPtr.Size == 4)
                {
                    num = (int)(this._functionKey) + 1;
                    if (num == int.MaxValue)
                    {
                        this._functionKey = (System.IntPtr)0;
                    }
                    else
                    {
                        this._functionKey = (System.IntPtr)num;
                    }
                }
                else
                {
                    long num2 = (long)(this._functionKey) + 1L;
                    if (num2 == long.MaxValue)
                    {
                        this._functionKey = (System.IntPtr)0L;
                    }
                    else
                    {
                        this._functionKey = (System.IntPtr)num2;
                    }
                }
                base2 = this._functionKey;
                return base2;
            }
        }
    }
}
