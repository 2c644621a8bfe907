/*
 * Describes player training for network transfer. T_stTrainingResult pairs an ability with a point
 * increase, and T_stTrainingAdditionalPoint wraps one such result with a type.
 * T_stPlayerTrainingResult gathers, for one player, vectors of both kinds along with stamina and
 * injury data. T_stPlayerTraining pairs a player with a training type, and T_stTrainingOption
 * holds a team's starting and substitute option values. Each class builds its nested objects in
 * its constructor, so decoding fills existing instances.
 */
using utilCommon;
namespace contentsBase
{
	public class T_stTrainingResult : netCustomBase
	{
		public const string m_constStructName = "T_stTrainingResult";

		public byte m_increasePoint;

		/// <summary>
		/// Starts as AB_NONE until it is set or decoded.
		/// </summary>
		public eAbilPlayer m_eAbilPlayer = eAbilPlayer.AB_NONE;

		public static object Allocator()
		{
			return new T_stTrainingResult();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			// The ability is encoded before the increase, the reverse of their declaration order;
			// a reader must follow this method's order.
			netBuffer.EncodeDecode<eAbilPlayer>(eType, ref this.m_eAbilPlayer);
			// The increase is a single byte, so it holds 0 to 255.
			netBuffer.EncodeDecode<byte>(eType, ref this.m_increasePoint);
		}
	}
	public class T_stTrainingAdditionalPoint : netCustomBase
	{
		public const string m_constStructName = "T_stTrainingAdditionalPoint";

		public eTrainingResultAdditionalType m_eTrainingResultAdditionalType;

		public T_stTrainingResult m_stTrainingResult;

		public T_stTrainingAdditionalPoint() : base()
		{
			// Created here so that the nested encode in EncodeDecode always has an object to work
			// on.
			this.m_stTrainingResult = new T_stTrainingResult();
		}

		public static object Allocator()
		{
			return new T_stTrainingAdditionalPoint();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<eTrainingResultAdditionalType>(eType, ref this.m_eTrainingResultAdditionalType);
			// The result block goes inline after the type, with no separate framing.
			netBuffer.EncodeDecode<T_stTrainingResult>(eType, ref this.m_stTrainingResult);
		}
	}
	public class T_stPlayerTrainingResult : netCustomBase
	{
		public const string m_constStructName = "T_stPlayerTrainingResult";

		public long m_serialPlayer;

		public packetVector m_vecTrainingResult;

		public byte m_useStamina;

		/// <summary>
		/// The default is eTrainingResultType_Injury, so a new instance reports that type until it
		/// is assigned or decoded.
		/// </summary>
		public eTrainingResultType m_eTrainingResultType = eTrainingResultType.eTrainingResultType_Injury;

		public ushort m_indexInjury;

		public byte m_byInjuryDay;

		public byte m_byStamina;

		public packetVector m_vecTrainingAdditionalPoint;

		public T_stPlayerTrainingResult() : base()
		{
			// These element names are the same as the class names T_stTrainingResult and
			// T_stTrainingAdditionalPoint.
			this.m_vecTrainingResult = new packetVector("T_stTrainingResult");
			this.m_vecTrainingAdditionalPoint = new packetVector("T_stTrainingAdditionalPoint");
		}

		public static object Allocator()
		{
			return new T_stPlayerTrainingResult();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Order: serial, result vector, stamina used, result type, injury index and days,
			// stamina, then the additional-point vector. The two vectors sit at opposite ends of
			// the layout.
			netBuffer.EncodeDecode<long>(eType, ref this.m_serialPlayer);
			netBuffer.EncodeDecode<packetVector>(eType, ref this.m_vecTrainingResult);
			netBuffer.EncodeDecode<byte>(eType, ref this.m_useStamina);
			netBuffer.EncodeDecode<eTrainingResultType>(eType, ref this.m_eTrainingResultType);
			netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexInjury);
			// The injury index and day count are sent even when the result type is not an injury;
			// this method has no conditional fields.
			netBuffer.EncodeDecode<byte>(eType, ref this.m_byInjuryDay);
			netBuffer.EncodeDecode<byte>(eType, ref this.m_byStamina);
			netBuffer.EncodeDecode<packetVector>(eType, ref this.m_vecTrainingAdditionalPoint);
		}
	}
	public class T_stPlayerTraining : netCustomBase
	{
		public const string m_constStructName = "T_stPlayerTraining";

		public long m_serialPlayer;

		public ePlayerTrainigType m_ePlayerTrainigType;

		public static object Allocator()
		{
			return new T_stPlayerTraining();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(eType, ref this.m_serialPlayer);
			netBuffer.EncodeDecode<ePlayerTrainigType>(eType, ref this.m_ePlayerTrainigType);
		}
	}
	public class T_stTrainingOption : netCustomBase
	{
		public const string m_constStructName = "T_stTrainingOption";

		public long m_serialTeam;

		/// <summary>
		/// The two option values are ints and are encoded after the team serial.
		/// </summary>
		public int m_optionStarting;

		public int m_optionSub;

		public static object Allocator()
		{
			return new T_stTrainingOption();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<long>(eType, ref this.m_serialTeam);
			netBuffer.EncodeDecode<int>(eType, ref this.m_optionStarting);
			netBuffer.EncodeDecode<int>(eType, ref this.m_optionSub);
		}
	}
}
