/*
 * Names eight primitive element kinds for buffers, numbered 0 to 7 in order.
 */
namespace appMatch
{
    public enum E_BufferType
    {
        _Byte_,
        _Float_,
        _Int_,
        _UInt_,
        _Short,
        _Word_,
        _Long_,
        _ULong_
    }
}
