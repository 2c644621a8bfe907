/*
 * Converts a struct to a byte array of its marshaled size and back, pinning the array so Marshal
 * can copy through its address.
 */
using System;
using System.Runtime.InteropServices;

namespace utilCommon
{
    /// <summary>
    /// Copies packed structs to and from their raw bytes, as the data files store them.
    /// </summary>
    public static class utilFunction
    {
        public static byte[] StructToBytes<T>(T value) where T : struct
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            // Pinning stops the garbage collector from moving the array while its address is in
            // use.
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                // False, because the new buffer holds no earlier structure to release.
                Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                // Freed in finally, so a failed copy never leaves the array pinned.
                handle.Free();
            }
            return bytes;
        }

        public static T BytesToStruct<T>(ref byte[] bytes) where T : struct
        {
            // Longer arrays are accepted; only the leading bytes are read.
            if (bytes == null || bytes.Length < Marshal.SizeOf(typeof(T)))
            {
                throw new ArgumentException("too few bytes for " + typeof(T).Name);
            }
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }
    }
}
