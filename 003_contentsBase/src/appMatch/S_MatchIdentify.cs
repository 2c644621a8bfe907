/*
 * Identifies a match by pairing a long route value with a T_MATCHKEY key.
 */
using contentsBase;

namespace appMatch
{
    public struct S_MatchIdentify
    {
        public long m_lMatchRoute;
        public T_MATCHKEY m_keyMatchKey;
    }
}
