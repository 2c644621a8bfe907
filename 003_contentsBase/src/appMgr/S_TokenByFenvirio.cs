/*
 * Token shapes that share utype and st from the base class. The variants differ only in et, which
 * is a string, an S_ExternalToken object or an untyped object.
 */
using appMgr;




namespace appMgr
{
	/// <summary>
	/// fenvirio token
	/// </summary>
	public class S_TokenByFenvirioBase
	{
		public string utype;
		public string st;

		public S_TokenByFenvirioBase()
		{
			
		}
	}

	public class S_TokenByFenvirioNoET : S_TokenByFenvirioBase
	{
		public string et;																// ExternalToken 
		
		public S_TokenByFenvirioNoET()
		{

		}
	}



	public class S_TokenByFenvirioET : S_TokenByFenvirioBase
	{
		public S_ExternalToken et;														// ExternalToken 
		
		public S_TokenByFenvirioET()
		{

		}
	}

    public class S_TokenByFenvirio : S_TokenByFenvirioBase
    {
        public object et;
        
        public S_TokenByFenvirio()
		{

		}
    }
}
