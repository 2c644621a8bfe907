/*
 * Decodes a positions snapshot into a two-dimensional array indexed by team and player, followed
 * by the ball. After the header it reads one x/y float pair per starter of each team, then the
 * ball's three floats. Initialize allocates a new player array and a new ball before DeSerialize
 * fills them. The array is first allocated in the field initializer with the same dimensions.
 */
using System.IO;

namespace appMatch
{
    /// <summary>
    /// Location broadcast: x and y of the eleven players of both teams (team 0 first), then the
    /// ball's x, y and z, all as floats in metres.
    /// </summary>
    public class MatchEventLocation : MatchEventHeader
    {
        public S_MatchPlayerPosition[,] m_stPlayerPos = new S_MatchPlayerPosition[MatchDefine.con_iTeams, MatchDefine.con_iStarterPlayers];
        public S_MatchBallPosition m_stBall;

        public MatchEventLocation(Stream stream)
        {
            Initialize();
            DeSerialize(stream);
        }

        public override void Initialize()
        {
            base.Initialize();
            m_stPlayerPos = new S_MatchPlayerPosition[MatchDefine.con_iTeams, MatchDefine.con_iStarterPlayers];
            m_stBall = new S_MatchBallPosition();
        }

        public override bool DeSerialize(Stream stream)
        {
            bool ret = base.DeSerialize(stream);

            // Order is team-major: every player of team 0, then every player of team 1. If the
            // teams are two of eleven, as the summary says, player i of team t is float pair
            // 2*(t*11+i) after the header. Team 1's player 0 is then floats 22 and 23, and the
            // ball starts at float 44.
            for (int iTeam = 0; iTeam < MatchDefine.con_iTeams; ++iTeam)
            {
                for (int i = 0; i < MatchDefine.con_iStarterPlayers; ++i)
                {
                    m_stPlayerPos[iTeam, i].x = (float)SetBufferRead(stream, m_stPlayerPos[iTeam, i].x, E_BufferType._Float_, ref ret);
                    m_stPlayerPos[iTeam, i].y = (float)SetBufferRead(stream, m_stPlayerPos[iTeam, i].y, E_BufferType._Float_, ref ret);
                }
            }

            // The ball follows all the players and is the only entry with a z value.
            m_stBall.x = (float)SetBufferRead(stream, m_stBall.x, E_BufferType._Float_, ref ret);
            m_stBall.y = (float)SetBufferRead(stream, m_stBall.y, E_BufferType._Float_, ref ret);
            m_stBall.z = (float)SetBufferRead(stream, m_stBall.z, E_BufferType._Float_, ref ret);

            return ret;
        }
    }
}
