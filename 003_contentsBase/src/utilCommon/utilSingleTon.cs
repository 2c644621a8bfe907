/*
 * Lazily creates one shared T per closed generic type and hands it out through Instance: every
 * read takes the same lock, and the first read that finds it null builds T with its parameterless
 * constructor.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Net.Sockets;



namespace utilCommon
{

    public class utilSingleTon<T> where T : new()
    {
        static T instance = default(T);
        static readonly object padlock = new object();

        public static T Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = default(T) != null ? default(T) : Activator.CreateInstance<T>();                        
                    }
                    return instance;
                }
            }


        }
    }



}
