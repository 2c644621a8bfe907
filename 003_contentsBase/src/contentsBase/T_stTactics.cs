/*
 * Represents a team's tactics for network transfer as a tree. T_stTacticsTeam holds a serial, a
 * tactics index, a team-wide detail block, a vector of per-player entries and a vector of roll
 * entries. Each player entry carries its own detail block, and each roll entry pairs an
 * ePlayerTacticsRoll with a list of player serials. Every EncodeDecode call handles its nested
 * objects inline, so a single call on the team walks the whole tree. Nested objects and vectors
 * are created when their owner is constructed, so a decode always has an existing target to fill.
 */
using utilCommon;
namespace contentsBase
{
	/// <summary>
	/// Nine one-byte tactic settings for a single player; each value must fit in 0 to 255.
	/// </summary>
	public class T_stTacticsPlayerDetail : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsPlayerDetail";

		public byte byPassType;

		public byte byPressure;

		public byte byDefenceType;

		public byte byOverlapping;

		public byte byDribble;

		public byte byLongShot;

		public byte byCross;

		public byte byThroughPass;

		public byte byMarkingDistance;

		public static object Allocator()
		{
			return new T_stTacticsPlayerDetail();
		}

		/// <summary>
		/// Each byte is encoded or decoded in turn, and this sequence is the layout of the block
		/// wherever T_stTacticsPlayer embeds it.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<byte>(type, ref this.byPassType);
			sendBuffer.EncodeDecode<byte>(type, ref this.byPressure);
			sendBuffer.EncodeDecode<byte>(type, ref this.byDefenceType);
			sendBuffer.EncodeDecode<byte>(type, ref this.byOverlapping);
			sendBuffer.EncodeDecode<byte>(type, ref this.byDribble);
			sendBuffer.EncodeDecode<byte>(type, ref this.byLongShot);
			sendBuffer.EncodeDecode<byte>(type, ref this.byCross);
			sendBuffer.EncodeDecode<byte>(type, ref this.byThroughPass);
			sendBuffer.EncodeDecode<byte>(type, ref this.byMarkingDistance);
		}
	}
	/// <summary>
	/// Six one-byte tactic settings that apply to the whole team.
	/// </summary>
	public class T_stTacticsTeamDetail : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsTeamDetail";

		public byte byDefenceLine;

		public byte byWidth;

		public byte byTempo;

		public byte byOffsideTrap;

		public byte byPassDirection;

		public byte byWasteTime;

		public static object Allocator()
		{
			return new T_stTacticsTeamDetail();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<byte>(type, ref this.byDefenceLine);
			sendBuffer.EncodeDecode<byte>(type, ref this.byWidth);
			sendBuffer.EncodeDecode<byte>(type, ref this.byTempo);
			sendBuffer.EncodeDecode<byte>(type, ref this.byOffsideTrap);
			sendBuffer.EncodeDecode<byte>(type, ref this.byPassDirection);
			sendBuffer.EncodeDecode<byte>(type, ref this.byWasteTime);
		}
	}
	public class T_stTacticsPlayer : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsPlayer";

		public long m_serialPlayer;

		/// <summary>
		/// Stays LOC_NONE until it is assigned or decoded.
		/// </summary>
		public eLocationPlayer m_eLocation = eLocationPlayer.LOC_NONE;

		/// <summary>
		/// Created together with its owner, so the nested encode below never starts from an empty
		/// reference on a new instance.
		/// </summary>
		public T_stTacticsPlayerDetail m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();

		public static object Allocator()
		{
			return new T_stTacticsPlayer();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<long>(type, ref this.m_serialPlayer);
			sendBuffer.EncodeDecode<eLocationPlayer>(type, ref this.m_eLocation);
			// The detail block is written inline right after the location, with no separate
			// framing in this method.
			sendBuffer.EncodeDecode<T_stTacticsPlayerDetail>(type, ref this.m_stPlayerTacticsDetail);
		}
	}
	public class T_stTacticsPlayerRoll : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsPlayerRoll";

		/// <summary>
		/// Starts as PLAYER_ROLL_INVALID until it is set or decoded.
		/// </summary>
		public ePlayerTacticsRoll m_ePlayerTacticsRoll = ePlayerTacticsRoll.PLAYER_ROLL_INVALID;

		public packetVector m_vecSerialPlayers;

		public T_stTacticsPlayerRoll() : base()
		{
			// The vector is given "INT64", which fits the long player serials it is meant to hold.
			this.m_vecSerialPlayers = new packetVector("INT64");
		}

		public static object Allocator()
		{
			return new T_stTacticsPlayerRoll();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<ePlayerTacticsRoll>(type, ref this.m_ePlayerTacticsRoll);
			sendBuffer.EncodeDecode<packetVector>(type, ref this.m_vecSerialPlayers);
		}
	}
	public class T_stTacticsTeam : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsTeam";

		public long m_serialTeam;

		public ushort m_indexTactics;

		public packetVector m_vecTacticsPlayer;

		public T_stTacticsTeamDetail m_stTacticsTeamDetail = new T_stTacticsTeamDetail();

		public packetVector m_vecTacticsPlayerRoll;

		public T_stTacticsTeam() : base()
		{
			// The strings given to the two vectors are the same text as the m_constStructName
			// constants of T_stTacticsPlayer and T_stTacticsPlayerRoll.
			this.m_vecTacticsPlayer = new packetVector("T_stTacticsPlayer");
			this.m_vecTacticsPlayerRoll = new packetVector("T_stTacticsPlayerRoll");
		}

		public static object Allocator()
		{
			return new T_stTacticsTeam();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode<long>(type, ref this.m_serialTeam);
			sendBuffer.EncodeDecode<packetVector>(type, ref this.m_vecTacticsPlayer);
			sendBuffer.EncodeDecode<T_stTacticsTeamDetail>(type, ref this.m_stTacticsTeamDetail);
			sendBuffer.EncodeDecode<packetVector>(type, ref this.m_vecTacticsPlayerRoll);
			// The tactics index is declared second but encoded last. The wire order follows this
			// method, not the field declarations.
			sendBuffer.EncodeDecode<ushort>(type, ref this.m_indexTactics);
		}
	}
}
