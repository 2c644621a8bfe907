/*
 * Serializes primitive values, strings, enums and packet objects into a flat byte array, and reads
 * them back, using one cursor that moves forward as bytes are written or read. A static table,
 * filled once in the static constructor, maps each built-in type to a pair of delegates: one works
 * on boxed objects and one is strongly typed. EncodeObject and DecodeObject look a type up in that
 * table first and otherwise fall back to enum handling or to the object's own EncodeDecode method.
 * Encrypt and Decrypt XOR a filled region against a key table, so one key byte reverses the other.
 */
using System.Collections.Generic;
using System;
using System.Text;

using System.Reflection;

namespace utilCommon
{

    /// <summary>
    /// A single instance can both encode and decode, but the two directions share one cursor. Call
    /// Clear or SetBuffer before switching from writing to reading the same bytes.
    /// </summary>
    public class utilEncodeDecodeBuffer : IDisposable
    {
        /// <summary>
        /// This is either an array the instance allocated or the caller's own array, installed by
        /// reference through SetBuffer. In the second case, encoding writes straight into the
        /// caller's memory.
        /// </summary>
        private byte[]		m_byTempBuffer;
        /// <summary>
        /// The default capacity is 20 * 1024 = 20480 bytes, used when the parameterless constructor
        /// gets no positive size.
        /// </summary>
        private int			m_nTempBufferSize = 20 * 1024;
        /// <summary>
        /// This is the next byte to write or read. Every EncodeN and DecodeN advances it by N, and
        /// no method checks it against the array length.
        /// </summary>
        private int			m_nPositionCurrent;

        /// <summary>
        /// This registry is shared by all instances and keyed by exact Type. A derived type or a
        /// nullable wrapper of a registered type finds no entry and falls through to the reflection
        /// branches.
        /// </summary>
        private static Dictionary<Type, utilEncodeDecodeFuncPack> funcList = new Dictionary<Type, utilEncodeDecodeFuncPack>();

        /// <summary>
        /// No unmanaged resources are held. Dispose only takes the instance off the finalization
        /// queue.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The caller's array is shared, not copied. Encoded bytes appear in it, and outside
        /// changes to it are seen by decoding.
        /// </summary>
        public utilEncodeDecodeBuffer(ref byte[] byBuffer)
        {
            SetBuffer(ref byBuffer);
        }

        /// <summary>
        /// This copies byteCounts bytes starting at index into a private array and leaves the
        /// cursor at 0, ready for decoding. With a null source or a zero count, the backing array
        /// stays null, and any later Encode or Decode call fails on it.
        /// </summary>
        public utilEncodeDecodeBuffer(byte[] byBuffer, int index, int byteCounts)
        {
            if (byBuffer == null || byteCounts == 0) return;
            m_byTempBuffer = new byte[byteCounts];
            Buffer.BlockCopy(byBuffer, index, m_byTempBuffer, 0, byteCounts);
        }

        /// <summary>
        /// Any non-positive size, including the default 0, keeps the 20480-byte capacity.
        /// </summary>
        public utilEncodeDecodeBuffer(int nTempBufferSize = 0)
        {
            if (nTempBufferSize > 0)
            {
                m_nTempBufferSize = nTempBufferSize;
            }

            m_byTempBuffer = new byte[m_nTempBufferSize];
        }

        ~utilEncodeDecodeBuffer()
        {

        }

        #region  Default Encode/Decode Func Table

        // Init 에서 초기화 순서는 입력된 순서대로 된다

        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynByte = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { byte nUnboxed = (byte)n; pOwner.Encode1(ref nUnboxed); });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynByte = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { n = pOwner.Decode1(); });
        /// <summary>
        /// Each type has a pair of delegate sets. The Dyn pair takes the value boxed in an object
        /// and is used by the Type overloads. The Stt pair takes the value by typed ref and lets
        /// the generic overloads skip boxing. Both call the same EncodeN or DecodeN method, so they
        /// produce identical bytes.
        /// </summary>
        static utilEncodeDecodeFuncStt<byte>.FuncType_Encode<byte> encodeSttByte = new utilEncodeDecodeFuncStt<byte>.FuncType_Encode<byte>(delegate(utilEncodeDecodeBuffer pOwner, ref byte n) { pOwner.Encode1(ref n); });
        static utilEncodeDecodeFuncStt<byte>.FuncType_Decode<byte> decodeSttByte = new utilEncodeDecodeFuncStt<byte>.FuncType_Decode<byte>(delegate(utilEncodeDecodeBuffer pOwner, ref byte n) { n = pOwner.Decode1(); });

        /// <summary>
        /// The cast unboxes, so the boxed value must be exactly a short. A boxed int holding 5
        /// throws InvalidCastException here rather than being converted.
        /// </summary>
        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynShort = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { short nUnboxed = (short)n; pOwner.Encode2(ref nUnboxed); });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynShort = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { n = pOwner.Decode2(); });
        static utilEncodeDecodeFuncStt<short>.FuncType_Encode<short> encodeSttShort = new utilEncodeDecodeFuncStt<short>.FuncType_Encode<short>(delegate(utilEncodeDecodeBuffer pOwner, ref short n) { pOwner.Encode2(ref n); });
        static utilEncodeDecodeFuncStt<short>.FuncType_Decode<short> decodeSttShort = new utilEncodeDecodeFuncStt<short>.FuncType_Decode<short>(delegate(utilEncodeDecodeBuffer pOwner, ref short n) { n = pOwner.Decode2(); });

        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynUShort = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { ushort nUnboxed = (ushort)n; pOwner.Encode2u(ref nUnboxed); });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynUShort = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { n = pOwner.Decode2u(); });
        static utilEncodeDecodeFuncStt<ushort>.FuncType_Encode<ushort> encodeSttUShort = new utilEncodeDecodeFuncStt<ushort>.FuncType_Encode<ushort>(delegate(utilEncodeDecodeBuffer pOwner, ref ushort n) { pOwner.Encode2u(ref n); });
        static utilEncodeDecodeFuncStt<ushort>.FuncType_Decode<ushort> decodeSttUShort = new utilEncodeDecodeFuncStt<ushort>.FuncType_Decode<ushort>(delegate(utilEncodeDecodeBuffer pOwner, ref ushort n) { n = pOwner.Decode2u(); });

        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynUInt = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { uint nUnboxed = (uint)n; pOwner.Encode4u(ref nUnboxed); });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynUInt = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { n = pOwner.Decode4u(); });
        static utilEncodeDecodeFuncStt<uint>.FuncType_Encode<uint> encodeSttUInt = new utilEncodeDecodeFuncStt<uint>.FuncType_Encode<uint>(delegate(utilEncodeDecodeBuffer pOwner, ref uint n) { pOwner.Encode4u(ref n); });
        static utilEncodeDecodeFuncStt<uint>.FuncType_Decode<uint> decodeSttUInt = new utilEncodeDecodeFuncStt<uint>.FuncType_Decode<uint>(delegate(utilEncodeDecodeBuffer pOwner, ref uint n) { n = pOwner.Decode4u(); });

        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynInt = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { int nUnboxed = (int)n; pOwner.Encode4(ref nUnboxed); });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynInt = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { n = pOwner.Decode4(); });
        static utilEncodeDecodeFuncStt<int>.FuncType_Encode<int> encodeSttInt = new utilEncodeDecodeFuncStt<int>.FuncType_Encode<int>(delegate(utilEncodeDecodeBuffer pOwner, ref int n) { pOwner.Encode4(ref n); });
        static utilEncodeDecodeFuncStt<int>.FuncType_Decode<int> decodeSttInt = new utilEncodeDecodeFuncStt<int>.FuncType_Decode<int>(delegate(utilEncodeDecodeBuffer pOwner, ref int n) { n = pOwner.Decode4(); });

        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynLong = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { long nUnboxed = (long)n; pOwner.Encode8(ref nUnboxed); });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynLong = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { n = pOwner.Decode8(); });
        static utilEncodeDecodeFuncStt<long>.FuncType_Encode<long> encodeSttLong = new utilEncodeDecodeFuncStt<long>.FuncType_Encode<long>(delegate(utilEncodeDecodeBuffer pOwner, ref long n) { pOwner.Encode8(ref n); });
        static utilEncodeDecodeFuncStt<long>.FuncType_Decode<long> decodeSttLong = new utilEncodeDecodeFuncStt<long>.FuncType_Decode<long>(delegate(utilEncodeDecodeBuffer pOwner, ref long n) { n = pOwner.Decode8(); });

        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynFloat = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { float nUnboxed = (float)n; pOwner.Encode4f(ref nUnboxed); });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynFloat = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { n = pOwner.Decode4f(); });
        static utilEncodeDecodeFuncStt<float>.FuncType_Encode<float> encodeSttFloat = new utilEncodeDecodeFuncStt<float>.FuncType_Encode<float>(delegate(utilEncodeDecodeBuffer pOwner, ref float n) { pOwner.Encode4f(ref n); });
        static utilEncodeDecodeFuncStt<float>.FuncType_Decode<float> decodeSttFloat = new utilEncodeDecodeFuncStt<float>.FuncType_Decode<float>(delegate(utilEncodeDecodeBuffer pOwner, ref float n) { n = pOwner.Decode4f(); });

        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynDouble = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { double nUnboxed = (double)n; pOwner.Encode8f(ref nUnboxed); });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynDouble = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object n) { n = pOwner.Decode8f(); });
        static utilEncodeDecodeFuncStt<double>.FuncType_Encode<double> encodeSttDouble = new utilEncodeDecodeFuncStt<double>.FuncType_Encode<double>(delegate(utilEncodeDecodeBuffer pOwner, ref double n) { pOwner.Encode8f(ref n); });
        static utilEncodeDecodeFuncStt<double>.FuncType_Decode<double> decodeSttDouble = new utilEncodeDecodeFuncStt<double>.FuncType_Decode<double>(delegate(utilEncodeDecodeBuffer pOwner, ref double n) { n = pOwner.Decode8f(); });

        /// <summary>
        /// A string is written as UTF-16 little-endian bytes preceded by their byte count as a
        /// 2-byte short. For example, "AB" becomes the prefix 4 (bytes 04 00) followed by 41 00 42
        /// 00, 6 bytes in all.
        /// </summary>
        static utilEncodeDecodeFuncDyn.FuncType_Encode encodeDynString = new utilEncodeDecodeFuncDyn.FuncType_Encode(delegate(utilEncodeDecodeBuffer pOwner, ref object str)
            {
                byte[] bybuf = Encoding.Unicode.GetBytes((string)str);
                int nLen = bybuf.Length;
                // The byte count must stay below short.MaxValue, so at most 32766 bytes, or 16383
                // UTF-16 code units, can be written. Longer strings throw before anything is
                // written, so the cursor does not move.
                if (nLen >= short.MaxValue) throw new InvalidOperationException("String is too long to encode with a 16-bit length prefix.");
                short nLenPrefix = (short)nLen;
                pOwner.Encode2(ref nLenPrefix);
                pOwner.EncodeBuffer(bybuf, nLen);
            });
        static utilEncodeDecodeFuncDyn.FuncType_Decode decodeDynString = new utilEncodeDecodeFuncDyn.FuncType_Decode(delegate(utilEncodeDecodeBuffer pOwner, ref object str)
            {
                // A negative prefix read from the stream is treated as 0 and yields an empty
                // string. Prefixes from 0 to 32767 are read as that many bytes.
                int nLen = pOwner.Decode2(); if (nLen < 0)  nLen = 0;
                byte[] bybuf = pOwner.DecodeBuffer(nLen);
                str = Encoding.Unicode.GetString(bybuf, 0, nLen);
            });
        /// <summary>
        /// This uses the same wire format as the boxed string encoder, so data written by either
        /// path can be read by either decoder.
        /// </summary>
        static utilEncodeDecodeFuncStt<string>.FuncType_Encode<string> encodeSttString = new utilEncodeDecodeFuncStt<string>.FuncType_Encode<string>(delegate(utilEncodeDecodeBuffer pOwner, ref string str)
            {
                byte[] bybuf = Encoding.Unicode.GetBytes(str);
                int nLen = bybuf.Length;
                if (nLen >= short.MaxValue) throw new InvalidOperationException("String is too long to encode with a 16-bit length prefix.");
                short nLenPrefix = (short)nLen;
                pOwner.Encode2(ref nLenPrefix);
                pOwner.EncodeBuffer(bybuf, nLen);
            });
        static utilEncodeDecodeFuncStt<string>.FuncType_Decode<string> decodeSttString = new utilEncodeDecodeFuncStt<string>.FuncType_Decode<string>(delegate(utilEncodeDecodeBuffer pOwner, ref string str)
            {
                int nLen = pOwner.Decode2(); if (nLen < 0) nLen = 0;
                byte[] bybuf = pOwner.DecodeBuffer(nLen);
                str = Encoding.Unicode.GetString(bybuf, 0, nLen);
            });

        #region Defulat BaseType

        /// <summary>
        /// This registers the nine built-in types once per process, before any instance or static
        /// member is used. A type added here gets table lookup. A type not added goes through the
        /// class or enum branches of EncodeObject and DecodeObject.
        /// </summary>
        static utilEncodeDecodeBuffer()
        {
            Add(encodeDynByte, decodeDynByte, encodeSttByte, decodeSttByte);
            Add(encodeDynShort, decodeDynShort, encodeSttShort, decodeSttShort);
            Add(encodeDynUShort, decodeDynUShort, encodeSttUShort, decodeSttUShort);
            Add(encodeDynUInt, decodeDynUInt, encodeSttUInt, decodeSttUInt);
            Add(encodeDynInt, decodeDynInt, encodeSttInt, decodeSttInt);
            Add(encodeDynLong, decodeDynLong, encodeSttLong, decodeSttLong);
            Add(encodeDynFloat, decodeDynFloat, encodeSttFloat, decodeSttFloat);
            Add(encodeDynDouble, decodeDynDouble, encodeSttDouble, decodeSttDouble);
            Add(encodeDynString, decodeDynString, encodeSttString, decodeSttString);
        }

        /// <summary>
        /// The table entry is keyed by typeof(T). The typed delegates are stored as the generic
        /// half, so the casts in EncodeObject&lt;T&gt; and DecodeObject&lt;T&gt; succeed only when
        /// T matches the key exactly.
        /// </summary>
        static bool	Add<T>(utilEncodeDecodeFuncDyn.FuncType_Encode pEncodeDyn, utilEncodeDecodeFuncDyn.FuncType_Decode pDecodeDyn, 
						   utilEncodeDecodeFuncStt<T>.FuncType_Encode<T> pEncodeStt, utilEncodeDecodeFuncStt<T>.FuncType_Decode<T> pDecodeStt)
		{
            // If a type is registered twice, the first registration wins and the later delegates
            // are discarded, shown by the false return.
            if (funcList.ContainsKey(typeof(T)) == true)
            {
				return false;
			}

            funcList.Add(typeof(T), new utilEncodeDecodeFuncPack(new utilEncodeDecodeFuncDyn(pEncodeDyn, pDecodeDyn), new utilEncodeDecodeFuncStt<T>(pEncodeStt, pDecodeStt)));
			return true;
		}

        #endregion Defulat BaseType

        #endregion Default Encode/Decode Func Table

        // 버퍼 리셋
        public void Clear()
        {
            // Only the cursor is reset. The old bytes stay in the array and are overwritten by the
            // next encode.
            m_nPositionCurrent = 0;
        }

        /// <summary>
        /// After this call, the capacity equals the supplied array's length, or 0 for null, and the
        /// cursor is at its start.
        /// </summary>
        public void SetBuffer(ref byte[] byBuffer)
        {
            m_byTempBuffer = byBuffer;
            m_nTempBufferSize = byBuffer != null ? byBuffer.Length : 0;
            m_nPositionCurrent = 0;
        }

        /// <summary>
        /// This detaches the backing array. Every Encode or Decode call fails until SetBuffer or
        /// CopyBuffer installs a new one.
        /// </summary>
        public void ResetSetBuffer()
        {
            m_byTempBuffer = null;
            m_nTempBufferSize = 0;
            m_nPositionCurrent = 0;
        }

        /// <summary>
        /// buffer에 tmpBuffer를 복사한다. 만약 현재 버퍼의 사이즈가 작은 경우 사이즈를 증가시킨다.
        /// </summary>
        /// <param name="tmpBuffer"></param>
        public void CopyBuffer(ref byte[] tmpBuffer)
        {
            if (tmpBuffer == null) return;

            // Rewinding first means that decoding after this call starts at the first copied byte.
            Clear();

            // The array only grows and never shrinks. When it is already larger, bytes past
            // tmpBuffer.Length keep their earlier contents.
            if (m_byTempBuffer == null || m_byTempBuffer.Length < tmpBuffer.Length)
            {
                m_byTempBuffer = new byte[tmpBuffer.Length];
            }
            Buffer.BlockCopy(tmpBuffer, 0, m_byTempBuffer, 0, tmpBuffer.Length);
        }

        /// <summary>
        /// byte버퍼를 리턴한다.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBuffer()
        {
            // This returns the live backing array, not a copy. Its length can exceed the bytes
            // written, so pair it with GetUsedSize when sending or copying.
            return m_byTempBuffer;
        }

        /// <summary>
        /// 사용된 버퍼의 크기를 리턴한다.
        /// </summary>
        /// <returns></returns>
        public int GetUsedSize()
        {
            // After encoding, this is the number of bytes written. After decoding, it is the
            // number of bytes consumed so far.
            return m_nPositionCurrent;
        }

        // Encrypt
        public static void Encrypt(ref byte[] buffer, int size, ref byte outKey)
        {
            // A fresh random key byte is drawn on each call and handed back through outKey. The
            // receiver needs that key to call Decrypt.
            byte n = (byte)utilSingleTon<utilRandom>.Instance.Number(0, 255);
            // The key picks one of 16 rows of the key table, and it is also the starting column
            // within that row.
            int row = (n % 16);

            outKey = n; // for Return Value

            // The column index is a byte, so it wraps from 255 back to 0 in the default unchecked
            // context. For key 35, the row is 3 and the columns run 35, 36, and so on, wrapping
            // after 255.
            for (int i = 0; i < size; ++i)
                buffer[i] = (byte)(buffer[i] ^ utilCrypt.SCRYPTKEY_TABLE[row, n++]);
        }

        // Decrypt
        public static void Decrypt(ref byte[] buffer, int size, byte inKey)
        {
            
            // This regenerates the same row and column sequence from inKey. Since XOR applied
            // twice with the same table byte restores the original, this undoes Encrypt when given
            // the same size and key.
            int row = (inKey % 16);
            for (int i = 0; i < size; ++i)
                buffer[i] = (byte)(buffer[i] ^ utilCrypt.SCRYPTKEY_TABLE[row, inKey++]);
        }


        // Encode 시 구조체에 사용
        public void EncodeDecode<T>(eEncodeDecode type, ref T t)
        {
            // One routine serves both directions. Any value other than eEncode decodes, so a
            // struct's field list can be written once and run either way.
            if(type == eEncodeDecode.eEncode)
                EncodeObject<T>(ref t);
            else
                DecodeObject<T>(ref t);
        }

        /// <summary>
        /// For a registered T, the typed delegate writes the value without boxing. Any other T is
        /// boxed and handed to the Type overload.
        /// </summary>
        public void EncodeObject<T>(ref T t)
        {
            // A null reference writes nothing and does not advance the cursor, so the reader sees
            // no marker for the missing value.
            if (t == null) return;

            Type type = typeof(T);

            utilEncodeDecodeFuncPack funcPack = null;
            if (funcList.TryGetValue(type, out funcPack) == true)
            {
                utilEncodeDecodeFuncStt<T> funcStt = (utilEncodeDecodeFuncStt<T>)funcPack._Generic;
                funcStt.Encode(this, ref t);
            }
            else
            {
                object o = t;
                EncodeObject(typeof(T), ref o);
            }
        }

        /// <summary>
        /// The type argument, not v.GetType(), drives the lookup. A value passed with a base-class
        /// Type is encoded by the rules for that base type.
        /// </summary>
        public void EncodeObject(Type type, ref object v)
        {
            if (v == null) return;

            utilEncodeDecodeFuncPack funcPack = null;
            if (funcList.TryGetValue(type, out funcPack) == true)
            {
                utilEncodeDecodeFuncDyn funcDyn = (utilEncodeDecodeFuncDyn)funcPack._Dynamic;
                funcDyn.Encode(this, ref v);
            }
            else
            {
                // A class that neither derives from netCustomBase nor is packetVector writes no
                // bytes, and structs that are not enums also write none.
                if (type.IsClass)
                {
                    // Derived classes of netCustomBase are handled here by delegating to their own
                    // EncodeDecode, which in turn calls back into this buffer for each field.
                    if (type.Equals(typeof(netCustomBase)) || typeof(netCustomBase).IsAssignableFrom(type))
                    {
                        netCustomBase d = v as netCustomBase;
                        // In a class, this cannot be passed by ref, so a local copy of the
                        // reference is passed instead.
                        utilEncodeDecodeBuffer pThis = this;
                        d.EncodeDecode(eEncodeDecode.eEncode, ref pThis);
                    }
                    else if (type.Equals(typeof(packetVector)))
                    {
                        packetVector d = v as packetVector;
                        utilEncodeDecodeBuffer pThis = this;
                        d.EncodeDecode(eEncodeDecode.eEncode, ref pThis);
                    }
                }
                else if (type.IsEnum)
                {
                    // Enums always take 4 bytes. An enum whose underlying value lies outside the
                    // int range makes Convert.ToInt32 throw OverflowException.
                    int n = Convert.ToInt32(v);
                    Encode4(ref n);
                }
            }
        }


        /// <summary>
        /// Decoding requires an existing instance. A null class reference reads nothing and leaves
        /// the cursor where it was, so every later field is read from the wrong offset.
        /// </summary>
        public void DecodeObject<T>(ref T t)
        {
            if (t == null) return;

            Type type = typeof(T);

            utilEncodeDecodeFuncPack funcPack = null;
            if (funcList.TryGetValue(type, out funcPack) == true)
            {
                utilEncodeDecodeFuncStt<T> funcStt = (utilEncodeDecodeFuncStt<T>)funcPack._Generic;
                funcStt.Decode(this, ref t);
            }
            else
            {
                object o = t;
                DecodeObject(typeof(T), ref o);
                // The boxed copy is written back because, for enums, the Type overload replaces
                // the object held in o rather than mutating it.
                t = (T)o;
            }
        }

        public void DecodeObject(Type type, ref object v)
        {
            // For reference types, v must already be constructed. Class types are filled in place
            // by their own EncodeDecode, not created here.
            if (v == null) return;

            utilEncodeDecodeFuncPack funcPack = null;
            if (funcList.TryGetValue(type, out funcPack) == true)
            {
                utilEncodeDecodeFuncDyn funcDyn = (utilEncodeDecodeFuncDyn)funcPack._Dynamic;
                funcDyn.Decode(this, ref v);
            }
            else
            {
                if (type.IsClass)
                {
                    if (type.Equals(typeof(netCustomBase)) || typeof(netCustomBase).IsAssignableFrom(type))
                    {
                        // A hard cast is used here, unlike the as cast in EncodeObject, so an
                        // object that does not match the stated type throws InvalidCastException.
                        netCustomBase d = (netCustomBase)v;
                        utilEncodeDecodeBuffer pThis = this;
                        d.EncodeDecode(eEncodeDecode.eDecode, ref pThis);
                    }
                    else if (type.Equals(typeof(packetVector)))
                    {
                        packetVector d = (packetVector)v;
                        utilEncodeDecodeBuffer pThis = this;
                        d.EncodeDecode(eEncodeDecode.eDecode, ref pThis);
                    }
                    else if (type.Equals(typeof(utilXmlstring)))
                    {
                        utilXmlstring d = (utilXmlstring)v;
                        utilEncodeDecodeBuffer pThis = this;
                        d.EncodeDecode(eEncodeDecode.eDecode, ref pThis);
                    }
                    
                }
                else if (type.IsEnum)
                {
                    // This mirrors the enum encoding: 4 bytes read as an int, then mapped back
                    // through the enum's numeric value.
                    int n = this.Decode4();
                    // Parsing the numeric string accepts values not defined in the enum. For
                    // example, 7 in an enum with only 0 and 1 still yields a value of 7.
                    v = Enum.Parse(type, n.ToString(), true);
                }
            }
        }



        // INT 형식  byte녀석 인코딩
        public void Encode1(ref byte n)
        {
            // Writes past the array end throw IndexOutOfRangeException, and the cursor only
            // advances after a successful store.
            m_byTempBuffer[m_nPositionCurrent] = n;
            ++m_nPositionCurrent;
        }
        // INT 형식  short녀석 인코딩
        public void Encode2(ref short n)
        {
            // The low byte is stored first, so the value is little-endian. For example, 0x1234 is
            // written as 34 12.
            m_byTempBuffer[m_nPositionCurrent + 1] = (byte)(n >> 8);
            m_byTempBuffer[m_nPositionCurrent + 0] = (byte)(n);
            m_nPositionCurrent += 2;
        }
        // INT 형식  ushort녀석 인코딩
        public void Encode2u(ref ushort n)
        {
            m_byTempBuffer[m_nPositionCurrent + 1] = (byte)(n >> 8);
            m_byTempBuffer[m_nPositionCurrent + 0] = (byte)(n);
            m_nPositionCurrent += 2;
        }

        // INT 형식  int녀석 인코딩
        public void Encode4(ref int n)
        {
            // The order is least significant byte first. For example, 0x12345678 is written as 78
            // 56 34 12, and the cursor advances by 4.
            m_byTempBuffer[m_nPositionCurrent+3] = (byte)(n >> 24);
            m_byTempBuffer[m_nPositionCurrent+2] = (byte)(n >> 16);
            m_byTempBuffer[m_nPositionCurrent+1] = (byte)(n >> 8 );
            m_byTempBuffer[m_nPositionCurrent+0] = (byte)(n      );
            m_nPositionCurrent += 4;
        }
        // INT 형식  uint녀석 인코딩
        public void Encode4u(ref uint n)
        {
            m_byTempBuffer[m_nPositionCurrent + 3] = (byte)(n >> 24);
            m_byTempBuffer[m_nPositionCurrent + 2] = (byte)(n >> 16);
            m_byTempBuffer[m_nPositionCurrent + 1] = (byte)(n >> 8);
            m_byTempBuffer[m_nPositionCurrent + 0] = (byte)(n);
            m_nPositionCurrent += 4;
        }
        // REAL 형식 인코딩
        public void Encode4f(ref float n)
        {
            // Unlike the integer encoders, the float bytes come from BitConverter in the machine's
            // order and are copied through EncodeBuffer.
            byte[] res = BitConverter.GetBytes(n);

            EncodeBuffer(res, 4);
        }
        // INT 형식  long녀석 인코딩
        public void Encode8(ref long n)
        {
            // This is the 8-byte version of the same little-endian layout. For example, 1 is
            // written as 01 followed by seven 00 bytes.
            m_byTempBuffer[m_nPositionCurrent + 7] = (byte)(n >> 56);
            m_byTempBuffer[m_nPositionCurrent + 6] = (byte)(n >> 48);
            m_byTempBuffer[m_nPositionCurrent + 5] = (byte)(n >> 40);
            m_byTempBuffer[m_nPositionCurrent + 4] = (byte)(n >> 32);
            m_byTempBuffer[m_nPositionCurrent + 3] = (byte)(n >> 24);
            m_byTempBuffer[m_nPositionCurrent + 2] = (byte)(n >> 16);
            m_byTempBuffer[m_nPositionCurrent + 1] = (byte)(n >> 8);
            m_byTempBuffer[m_nPositionCurrent + 0] = (byte)(n);
            m_nPositionCurrent += 8;
        }
        // INT 형식  long녀석 인코딩
        public void EncodeInt64(ref long n)
        {
            // This produces the same bytes as Encode8, and DecodeInt64 reads them back like
            // Decode8.
            m_byTempBuffer[m_nPositionCurrent + 7] = (byte)(n >> 56);
            m_byTempBuffer[m_nPositionCurrent + 6] = (byte)(n >> 48);
            m_byTempBuffer[m_nPositionCurrent + 5] = (byte)(n >> 40);
            m_byTempBuffer[m_nPositionCurrent + 4] = (byte)(n >> 32);
            m_byTempBuffer[m_nPositionCurrent + 3] = (byte)(n >> 24);
            m_byTempBuffer[m_nPositionCurrent + 2] = (byte)(n >> 16);
            m_byTempBuffer[m_nPositionCurrent + 1] = (byte)(n >> 8);
            m_byTempBuffer[m_nPositionCurrent + 0] = (byte)(n);
            m_nPositionCurrent += 8;
        }
        // REAL 형식 Double인코딩
        public void Encode8f(ref double n)
        {
            byte[] res = BitConverter.GetBytes(n);

            EncodeBuffer(res, 8);
        }

        public void EncodeBuffer(byte[] pSrc, int len)
        {
            // Buffer.BlockCopy throws ArgumentException when len exceeds either array's remaining
            // space. In that case nothing is copied and the cursor stays put.
            Buffer.BlockCopy(pSrc, 0, m_byTempBuffer, m_nPositionCurrent, len);

            m_nPositionCurrent += len;
        }

        // INT 형식  Byte녀석 디코딩
        public byte Decode1()
        {
            // This reads one byte with no bounds check. Reading at or past the array end throws
            // IndexOutOfRangeException.
            byte n = m_byTempBuffer[m_nPositionCurrent];
            ++m_nPositionCurrent;
            return n;
        }
        // INT 형식  Short녀석 디코딩
        public short Decode2()
        {
            // DecodeBuffer returns a fresh 2-byte array, which BitConverter interprets as a short.
            return BitConverter.ToInt16(DecodeBuffer(2), 0);
        }
        // INT 형식  ushort녀석 디코딩
        public ushort Decode2u()
        {
            return BitConverter.ToUInt16(DecodeBuffer(2), 0);
        }

        // INT 형식  int녀석 디코딩
        public int Decode4()
        {
            return BitConverter.ToInt32(DecodeBuffer(4), 0);
        }
        // INT 형식  uint녀석 디코딩
        public uint Decode4u()
        {
            return BitConverter.ToUInt32(DecodeBuffer(4), 0);
        }
        // REAL 형식 디코딩
        public float Decode4f()
        {
            return (float)BitConverter.ToSingle(DecodeBuffer(4), 0);
        }

        // INT 형식  long녀석 디코딩
        public long Decode8()
        {
            return BitConverter.ToInt64(DecodeBuffer(8), 0);
        }

        // INT 형식  Int64녀석 디코딩
        public long DecodeInt64()
        {
            return BitConverter.ToInt64(DecodeBuffer(8), 0);
        }

        // REAL 형식 Double 디코딩
        public double Decode8f()
        {
            return (double)BitConverter.ToDouble(DecodeBuffer(8), 0);
        }

        public byte[] DecodeBuffer(int nLen)
        {
            // A negative length is treated as zero, which returns an empty array and leaves the
            // cursor unchanged.
            if (nLen < 0) nLen = 0;

            byte[] returnBuffer = new byte[nLen];

            try
            {
                // The cursor advances only after a successful copy, so a failed read leaves it
                // where it was.
                Buffer.BlockCopy(m_byTempBuffer, m_nPositionCurrent, returnBuffer, 0, nLen);
                m_nPositionCurrent += nLen;
            }
            catch (Exception e)
            {
                // A read past the end is logged as fatal instead of thrown. The caller then gets a
                // zero-filled array, so numeric decoders return 0 and string decoders return NUL
                // characters.
                theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("Exception DecodeBuffer : {0}", e.Message.ToString()));
            }

            return returnBuffer;

        }

    }
}
