using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Melrelio.AGLink;
using App.NativeMemory;
using FaGoc7tXywAtDQ6NaKPK;
using rqgSjttDHVdRYdvhIdIK;

namespace Da6H2qth8UKxOLeVgtNc
{
    internal class FunctionManager
    {
        /// <summary>
        /// Typed as object and cast back in GetInstance; it is also the lock object for the static
        /// list helpers.
        /// </summary>
        private static readonly object _instance;
        private Dictionary<IntPtr, CallbackEntry> _functions;
        private Dictionary<Int64, CallbackEntry> _idFunctions;
        private Dictionary<IntPtr, CallbackEntry> _threadFunctions;
        private IntPtr _functionKey = IntPtr.Zero;

        /// <summary>
        /// The static constructor creates the single instance before any static member runs, so
        /// GetInstance never returns null.
        /// </summary>
        static FunctionManager()
        {
            _instance = new FunctionManager();
        }

        private FunctionManager()
        {
            _functionKey = IntPtr.Zero;
            _functions = new Dictionary<IntPtr, CallbackEntry>();
            _idFunctions = new Dictionary<Int64, CallbackEntry>();
            _threadFunctions = new Dictionary<IntPtr, CallbackEntry>();
        }

        public static FunctionManager GetInstance()
        {
            return (FunctionManager)FunctionManager._instance;
        }

        public static void Release(IntPtr key)
        {
            FunctionManager.GetInstance().Clean(key);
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
        /// Frees the pinned handles and unmanaged buffers held by the entry, then removes the
        /// handle key; a missing key or a null entry frees nothing but still unregisters.
        /// </summary>
        private void Del(IntPtr key)
        {
            lock (this)
            {
                Object[] b_array = null;

                if (_functions.ContainsKey(key) && _functions[key] != null && _functions[key].eaitXz35eNW() != null)
                {
                    if (_functions[key].eaitXz35eNW() is Object[])
                    {
                        b_array = (Object[])_functions[key].eaitXz35eNW();
                        for (int i = 0; i < b_array.Length; i++)
                        {
                            this.Remove(b_array[i]);
                        }
                    }
                    else
                    {
                        this.Remove(_functions[key].eaitXz35eNW());
                    }
                }

                // Re-entering the same monitor is allowed, so UnregisterHandle taking the lock
                // again from inside this block does not deadlock.
                FunctionManager.UnregisterHandle(key);
            }
        }

        /// <summary>
        /// Frees the arguments without removing the entry from any dictionary; the caller keeps the
        /// entry and stays responsible for unregistering it.
        /// </summary>
        public void FreeArguments(CallbackEntry func)
        {
            lock (this)
            {
                if (func != null && func.eaitXz35eNW() != null)
                {
                    if (func.eaitXz35eNW() is Object[])
                    {
                        Object[] b_array = (Object[])func.eaitXz35eNW();
                        for (int i = 0; i < b_array.Length; i++)
                        {
                            this.Remove(b_array[i]);
                        }
                    }
                    else
                    {
                        this.Remove(func.eaitXz35eNW());
                    }
                }
            }
        }

        public static void ReleaseByKey(int id, int dbid)
        {
            Int64 key = KeyFactory.VVCt69bVigR(id, dbid);
            FunctionManager.GetInstance().Del(key);
        }

        private void Del(Int64 key)
        {
            // This check runs before the lock, so a missing key returns without waiting; once the
            // key is present, its entry is assumed non-null.
            if (!_idFunctions.ContainsKey(key))
            {
                return;
            }

            lock (this)
            {
                if (_idFunctions[key].eaitXz35eNW() is Object[])
                {
                    Object[] b_array = (Object[])_idFunctions[key].eaitXz35eNW();
                    for (int i = 0; i < b_array.Length; i++)
                    {
                        this.Remove(b_array[i]);
                    }
                }
                else
                {
                    this.Remove(_idFunctions[key].eaitXz35eNW());
                }

                // The id-keyed entry is dropped only after its arguments are freed, so a
                // concurrent lookup never finds an entry whose buffers are already gone while it
                // is still listed.
                _idFunctions.Remove(key);
            }
        }

        /// <summary>
        /// Only GCHandle and IntPtr values own native resources; any other argument type is
        /// ignored, as is null.
        /// </summary>
        private void Remove(object value)
        {
            lock (this)
            {
                if (value is GCHandle)
                {
                    NativeMemory2.FreeHandle((GCHandle)value);
                }
                else if (value is IntPtr)
                {
                    NativeMemory2.FreeUnmanaged((IntPtr)value);
                }
            }
        }

        public static int CountFunctionEntries(FunctionType func)
        {
            return FunctionManager.GetInstance().CountFunctionEntriesCore(func);
        }

        /// <summary>
        /// Counts handle-keyed and id-keyed entries only; native entries in _threadFunctions are
        /// not included.
        /// </summary>
        public int CountFunctionEntriesCore(FunctionType func)
        {
            lock (this)
            {
                int count = 0;
                foreach (IntPtr key in _functions.Keys)
                {
                    CallbackEntry info = _functions[key];
                    if (info.s7HtX4fd7pP() == func)
                    {
                        count++;
                    }
                }

                foreach (Int64 key in _idFunctions.Keys)
                {
                    CallbackEntry info = _idFunctions[key];
                    if (info.s7HtX4fd7pP() == func)
                    {
                        count++;
                    }
                }

                return count;
            }
        }

        public static void ReleaseMatching(int k072, List<int> k, List<int> idKinds)
        {
            FunctionManager.GetInstance().DEvent(k072, k, idKinds);
        }

        /// <summary>
        /// Releases every entry whose version equals k072, using k as the kind filter for
        /// handle-keyed entries and idKinds for id-keyed entries; entries in _threadFunctions are
        /// never touched here.
        /// </summary>
        private void DEvent(int k072, List<int> k, List<int> idKinds)
        {
            List<IntPtr> list;
            List<Int64> list2;
            lock (this)
            {
                list = new List<IntPtr>();
                list2 = new List<Int64>();
                foreach (IntPtr num in _functions.Keys)
                {
                    if (k.Contains(this._functions[num].PxBtX8839CH()) && this._functions[num].tC0tFt31I8n() == k072)
                    {
                        list.Add(num);
                    }
                }

                // Keys are collected first and deleted afterwards because removing from a
                // Dictionary while enumerating its Keys throws InvalidOperationException.
                foreach (IntPtr key in list)
                {
                    this.Del(key);
                }

                foreach (Int64 num2 in _idFunctions.Keys)
                {
                    int kind = this._idFunctions[num2].PxBtX8839CH();
                    int version = this._idFunctions[num2].tC0tFt31I8n();
                    if (version == k072 && idKinds.Contains(kind))
                    {
                        list2.Add(num2);
                    }
                }

                // Deletion is deferred to this second pass for the same reason: Del(Int64) removes
                // from _idFunctions, which is being enumerated above.
                foreach (Int64 thread in list2)
                {
                    this.Del(thread);
                }
            }
        }

        public static void RegisterHandle(IntPtr funckey, FunctionType func, int mode, int svr, object param)
        {
            FunctionManager.GetInstance().RegisterHandleEntry(funckey, func, mode, svr, param);
        }

        public void RegisterHandleEntry(IntPtr funckey, FunctionType func, int mode, int svr, object param)
        {
            lock (this)
            {
                // Dictionary.Add throws ArgumentException if funckey is already registered, so
                // each key is registered once until it is removed.
                this._functions.Add(funckey, new CallbackEntry(func, mode, param, svr));
            }
        }

        public static void RegisterNative(IntPtr funckey, FunctionType func, int mode, int svr, object param)
        {
            FunctionManager.GetInstance().RegisterNativeEntry(funckey, func, mode, svr, param);
        }

        public void RegisterNativeEntry(IntPtr funckey, FunctionType func, int mode, int svr, object param)
        {
            lock (this)
            {
                CallbackEntry info = new CallbackEntry(func, mode, param, svr);
                // Native entries live in their own dictionary, so the same key may appear here and
                // in _functions independently.
                this._threadFunctions.Add(funckey, info);
            }
        }

        public static void UnregisterHandle(IntPtr key)
        {
            FunctionManager.GetInstance().RemoveHandleEntry(key);
        }

        public void RemoveHandleEntry(IntPtr key)
        {
            lock (this)
            {
                this._functions.Remove(key);
            }
        }

        public static void UnregisterNative(IntPtr key)
        {
            FunctionManager.GetInstance().RemoveNativeEntry(key);
        }

        public void RemoveNativeEntry(IntPtr key)
        {
            lock (this)
            {
                this._threadFunctions.Remove(key);
            }
        }

        /// <summary>
        /// These list helpers lock on the singleton object, the same monitor the instance methods
        /// take through lock(this), so list edits are serialized with all registry operations.
        /// </summary>
        public static void AddToList(int value, List<int> list)
        {
            lock (FunctionManager._instance)
            {
                list.Add(value);
            }
        }

        public static void RemoveFromList(int value, List<int> list)
        {
            lock (FunctionManager._instance)
            {
                list.Remove(value);
            }
        }

        public static bool ContainsInList(int value, List<int> list)
        {
            bool tempB;
            lock (FunctionManager._instance)
            {
                tempB = list.Contains(value);
            }
            return tempB;
        }

        public static void RegisterByKey(int id, int dbid, object entry)
        {
            // The cast throws InvalidCastException if entry is not a CallbackEntry; Add throws if
            // the same id and dbid pair is already registered.
            FunctionManager.GetInstance().AddByKey(id, dbid, (CallbackEntry)entry);
        }

        private void AddByKey(int id, int dbid, CallbackEntry entry)
        {
            Int64 key = KeyFactory.VVCt69bVigR(id, dbid);
            lock (this)
            {
                this._idFunctions.Add(key, entry);
            }
        }

        public static bool HasHandle(IntPtr key)
        {
            return FunctionManager.GetInstance().ContainsHandle(key);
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

        public static bool HasNative(IntPtr key)
        {
            return FunctionManager.GetInstance().ContainsNative(key);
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
            return FunctionManager.GetInstance().HasThread(id, dbid);
        }

        private bool HasThread(int id, int dbid)
        {
            lock (this)
            {
                Int64 key = KeyFactory.VVCt69bVigR(id, dbid);
                return this._idFunctions.ContainsKey(key);
            }
        }

        public static CallbackEntry FindByKey(int id, int dbid)
        {
            return FunctionManager.GetInstance().FindKeyEntry(id, dbid);
        }

        public CallbackEntry FindKeyEntry(int id, int dbid)
        {
            lock (this)
            {
                // ExistThread takes the lock again on the same instance, which is reentrant; the
                // check and the read both happen inside this lock, so no release can slip in
                // between them.
                if (FunctionManager.ExistThread(id, dbid))
                {
                    Int64 key = KeyFactory.VVCt69bVigR(id, dbid);
                    CallbackEntry tempB = _idFunctions[key];
                    return tempB;
                }
                else
                {
                    return null;
                }
            }
        }

        public static CallbackEntry FindHandle(IntPtr key)
        {
            return FunctionManager.GetInstance().GetFunction(key);
        }

        public CallbackEntry GetFunction(IntPtr key)
        {
            lock (this)
            {
                if (this.ContainsHandle(key))
                {
                    CallbackEntry functionInfo = _functions[key];
                    return functionInfo;
                }
                else
                {
                    return null;
                }
            }
        }

        public static bool IsNativeRegistered(IntPtr key)
        {
            return FunctionManager.GetInstance().IsNativeRegisteredCore(key);
        }

        public bool IsNativeRegisteredCore(IntPtr key)
        {
            lock (this)
            {
                return this._threadFunctions.ContainsKey(key);
            }
        }

        public static CallbackEntry GetNative(IntPtr key)
        {
            return FunctionManager.GetInstance().GetNativeEntry(key);
        }

        public CallbackEntry GetNativeEntry(IntPtr key)
        {
            lock (this)
            {
                // Throws KeyNotFoundException for an unregistered key; callers are expected to
                // check IsNativeRegistered first, unlike FindHandle which returns null.
                return _threadFunctions[key];
            }
        }

        public static IntPtr NextHandle()
        {
            return FunctionManager.GetInstance().NextHandleValue();
        }

        /// <summary>
        /// Hands out handle keys 1, 2, 3... under the lock, so two threads never receive the same
        /// value at the same time; uniqueness against keys still registered is not checked.
        /// </summary>
        public IntPtr NextHandleValue()
        {
            lock (this)
            {
                IntPtr base2;
                int num;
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
                    // Same wrap for 64-bit processes, resetting to 0L instead of reaching
                    // long.MaxValue.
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
