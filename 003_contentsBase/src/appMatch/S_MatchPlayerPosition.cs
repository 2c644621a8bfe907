/*
 * Two float coordinates for a player position, with no z unlike the ball struct.
 */
namespace appMatch
{
    public struct S_MatchPlayerPosition
    {
        public float x;
        public float y;
    }
}
