namespace appCommon
{
	/// <summary>
	/// Fixed texts the packet handlers write to the client log.
	/// </summary>
	public static class GameDefine
	{
		/// <summary>
		/// Logged when the server accepts a request.
		/// </summary>
		public const string STIRNG_OFTEN_SERVER_INFO_01 = "Request completed.";
	}
}
