/*
 * Holds encode/decode delegate pairs that work on a utilEncodeDecodeBuffer. One variant passes
 * values as object and another is generic over the value type. Both derive from an empty base so
 * either can be stored in the same place. utilEncodeDecodeFuncPack bundles one of each kind, and
 * its accessors return them as the base type.
 */
namespace utilCommon
{
    class utilEncodeDecodeFuncPack
    {
        /// <summary>
        /// The first argument is exposed as _Dynamic and the second as _Generic.
        /// </summary>
        public utilEncodeDecodeFuncPack(utilEncodeDecodeFuncBase pFuncDyn, utilEncodeDecodeFuncBase pFuncStt)
        {
            funcDyn = pFuncDyn;
            funcStt = pFuncStt;
        }

        private utilEncodeDecodeFuncBase funcDyn;
        private utilEncodeDecodeFuncBase funcStt;

        public utilEncodeDecodeFuncBase _Dynamic { get { return funcDyn; } }
        public utilEncodeDecodeFuncBase _Generic { get { return funcStt; } }
    }

    class utilEncodeDecodeFuncBase
    {

    }


    class utilEncodeDecodeFuncDyn : utilEncodeDecodeFuncBase
    {
        /// <summary>
        /// Values are passed by ref so a decode delegate can replace the object itself, not just
        /// its contents.
        /// </summary>
        public delegate void FuncType_Encode(utilEncodeDecodeBuffer pOwner, ref object val);
        public delegate void FuncType_Decode(utilEncodeDecodeBuffer pOwner, ref object val);

        public utilEncodeDecodeFuncDyn(FuncType_Encode pEncodeFunc, FuncType_Decode pDecodeFunc)
        {
            encodeFunc = pEncodeFunc;
            decodeFunc = pDecodeFunc;
        }

        /// <summary>
        /// Forwards straight to the stored delegate with no null check.
        /// </summary>
        public void Encode(utilEncodeDecodeBuffer pOwner, ref object val)
        {
            encodeFunc(pOwner, ref val);
        }

        public void Decode(utilEncodeDecodeBuffer pOwner, ref object val)
        {
            decodeFunc(pOwner, ref val);
        }

        private FuncType_Encode encodeFunc;
        private FuncType_Decode decodeFunc;
    }

    class utilEncodeDecodeFuncStt<T> : utilEncodeDecodeFuncBase
    {
        public delegate void FuncType_Encode<U>(utilEncodeDecodeBuffer pOwner, ref U val);
        public delegate void FuncType_Decode<U>(utilEncodeDecodeBuffer pOwner, ref U val);

        public utilEncodeDecodeFuncStt(FuncType_Encode<T> pEncodeFunc, FuncType_Decode<T> pDecodeFunc)
        {
            encodeFunc = pEncodeFunc;
            decodeFunc = pDecodeFunc;
        }

        /// <summary>
        /// The typed ref lets a decoder assign value-type results directly without going through
        /// object.
        /// </summary>
        public void Encode(utilEncodeDecodeBuffer pOwner, ref T val)
        {
            encodeFunc(pOwner, ref val);
        }

        public void Decode(utilEncodeDecodeBuffer pOwner, ref T val)
        {
            decodeFunc(pOwner, ref val);
        }

        private FuncType_Encode<T> encodeFunc;
        private FuncType_Decode<T> decodeFunc;
    }
}
