/*
 * Three float coordinates of a ball position in a plain value struct.
 */
namespace appMatch
{
    public struct S_MatchBallPosition
    {
        public float x;
        public float y;
        public float z;
    }
}
