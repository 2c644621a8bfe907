
namespace appMgr
{
	// Fenvirio 유저 정보
	public class S_UserInfoByFenvirio
	{
		public string sex;						// 성별 
		public string age;						// 나이 
		public string utype;					// 혼야 
		/// <summary>
		/// Unsigned 64-bit id; fileLog uses its decimal text as the log file name.
		/// </summary>
		public ulong no;						// 유니크 넘버
		public string id;						// 아이디	
		public string fname;					// 이름
		public string gname;					// 성
		
		public S_UserInfoByFenvirio()
		{
		}
	}
}
