/*
 * Holds one login's state (id, password, session and lobby server ids, user and team serials,
 * token, success flag and login type) as a data-house object built by the static Allocator, which
 * ignores its param argument.
 */
using System;


namespace appCommon
{
	public class appDataLogin : utilDataHouse.IObject
	{
		public string				m_strId = "test_user";
        public string				m_strPassword = "<password>";
		public ushort				m_usSessionServerId;
		public ushort				m_usLobbyServerId;
		public long					m_serialUser;
		public UInt32				m_uiTocken;
		public bool					m_bIsSucceed = false;
		public long					m_serialTeam;
		public appMgr.E_LoginTypeByFenvirio m_eLoginType;
		public appDataLogin(int nTable, long n64Key) : base(nTable, n64Key)					{   }
		public static utilDataHouse.IObject Allocator(int nTable, long n64Key, object param) { return new appDataLogin(nTable, n64Key); }
	}
}
