/*
 * Keeps objects in a two-level index, table number then 64-bit key, holding at most one object per
 * pair. A subclass supplies Allocator to build the concrete object. CreateObject, the lookups, the
 * removals and SetUserData all lock the warehouse instance. Each IObject carries its table and key
 * for life, and AddObject and RemoveObject(IObject) use them to find its slot.
 */
using System;
using System.Collections.Generic;

namespace utilDataHouse
{
    public class IObject
    {
        public IObject(int nTable, Int64 n64Key)
        {
            m_nTable = nTable;
            m_n64Key = n64Key;
        }

        ~IObject()
        {
        }

        public void SetUserData(Object pObject)
        {
            m_objectUserData = pObject;
        }

        public Object GetUserData()
        {
            return m_objectUserData;
        }

        public int GetTable()
        {
            return m_nTable;
        }

        public Int64 GetKey()
        {
            return m_n64Key;
        }

        private int m_nTable;
        private Int64 m_n64Key;
        private Object m_objectUserData = null;
    }

    public abstract class utilDataWareHouse
    {
        public abstract void Initialize();
        public abstract void UnInitialize();
        /// <summary>
        /// CreateObject calls this while holding the lock; if it returns null, CreateObject returns
        /// null and stores nothing.
        /// </summary>
        protected abstract IObject Allocator(int nTable, Int64 n64Key, object param = null);

        public utilDataWareHouse()
        {

        }

        ~utilDataWareHouse()
        {
            // Runs on the finalizer thread without taking the lock, and empties each inner table
            // before dropping the outer one.
            foreach ( var tablePair in m_dicTable )
            {
                Dictionary<Int64, IObject> dic = tablePair.Value;

                dic.Clear();
            }

            m_dicTable.Clear();
            m_dicTable = null;
        }

        /// <summary>
        /// Returns null rather than the existing object when the table and key are taken, so null
        /// means either a duplicate or a failed Allocator. Example: CreateObject(3, 7) called twice
        /// returns the new object first and null second.
        /// </summary>
        public IObject CreateObject(int nTable, Int64 n64Key, Object param = null)
        {
            lock (this)
            {
                // The check and the add run under one lock. Monitor locks are re-entrant, so
                // GetObject's own lock(this) does not block here.
                IObject pObject = GetObject(nTable, n64Key);

                if (null != pObject)
                    return null;

                pObject = Allocator(nTable, n64Key, param);

                if (null == pObject)
                    return null;

                // AddObject files the object under its own GetTable and GetKey, not under the
                // arguments passed in.
                if (false == AddObject(pObject))
                    return null;

                return pObject;
            }
        }

        public IObject GetObject(int nTable, Int64 n64Key)
        {
            lock(this)
            {
                Dictionary<Int64, IObject> dicObject = null;
                m_dicTable.TryGetValue(nTable, out dicObject);

                if (null == dicObject)
                    return null;

                IObject pObject = null; 
                dicObject.TryGetValue(n64Key,out pObject);

                return pObject;
            }
        }

        /// <summary>
        /// Takes no lock itself and is only called from inside CreateObject's lock. Creates the
        /// inner dictionary the first time a table number is seen.
        /// </summary>
        private bool AddObject(IObject pObject)
        {
            if (null == pObject)
                return false;

            Int64 n64Key = pObject.GetKey();
            int nTable = pObject.GetTable();

            Dictionary<Int64, IObject> dicObject = null;
            m_dicTable.TryGetValue(nTable, out dicObject);

            if (null == dicObject)
            {
                dicObject = new Dictionary<Int64, IObject>();
                m_dicTable.Add(nTable, dicObject);
            }

            dicObject.Add(n64Key, pObject);           

            return true;
        }

        public bool RemoveObject(IObject pObject)
        {
            if (null == pObject)
                return false;

            lock(this)
            {
                Int64 n64Key = pObject.GetKey();
                int nTable = pObject.GetTable();

                Dictionary<Int64, IObject> dicObject = null;
                m_dicTable.TryGetValue(nTable, out dicObject);

                if (null == dicObject)
                    return false;

                // Removes whatever is stored under this table and key, matching by key only. An
                // emptied inner dictionary is left in place.
                return dicObject.Remove(n64Key);
            }

        }

        public bool RemoveObject(int nTable, Int64 n64Key)
        {
            lock(this)
            {
                IObject pObject = GetObject(nTable, n64Key);
                // A missing object reaches RemoveObject as null, which returns false.
                return RemoveObject(pObject);
            }

        }

        /// <summary>
        /// Gives every stored object the same user-data reference; objects created later keep null.
        /// </summary>
        public void SetUserData(object pUserData)
        {
            lock (this)
            {
                foreach (var tablePair in m_dicTable)
                {
                    Dictionary<Int64, IObject> dic = tablePair.Value;

                    foreach (var pair in dic)
                    {
                        IObject pObject = pair.Value;
                        pObject.SetUserData(pUserData);
                    }
                }
            }
        }

        private Dictionary<int, Dictionary<Int64, IObject>> m_dicTable = new Dictionary<int, Dictionary<long, IObject>>();
    }
}
