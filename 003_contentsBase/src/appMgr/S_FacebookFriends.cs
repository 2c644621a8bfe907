/*
 * Plain data holders for friend lists from Facebook and Google. A Facebook friend page holds a
 * friend array plus a paging object with a next string, and picture info wraps a url and a
 * silhouette flag.
 */
using appMgr;

namespace appMgr
{
	// Facebook Friend 
	public class S_FacebookFriends
	{
		public S_FacebookFriendInfo[] data;
		public S_FacebookPaging paging;
		
		public S_FacebookFriends()
		{
		}
	}

	/// <summary>
	/// google friend's data
	/// </summary>
	public class S_GoogleFriendInfo
	{
		public string displayName;		// name
		public string id;				// id #
		public string imageUrl;			// image url
		public bool installed;			// installed
		public S_GooglePaging paging;	// paging

		public S_GoogleFriendInfo()
		{
			// A Google friend counts as not installed until a value is assigned.
			installed = false;
		}
	}

	public class S_FacebookFriendPictureInfo
	{
		public S_FacebookFriendPictureData data;
		
		public S_FacebookFriendPictureInfo()
		{
		}
	}

	public class S_FacebookFriendPictureData
	{
		public string url;
		public bool is_silhouette;

		public S_FacebookFriendPictureData()
		{
		}
	}

	public class S_FacebookPaging
	{
		public string next;
		
		public S_FacebookPaging()
		{
		}
	}

	public class S_GooglePaging
	{
		public string next;

		public S_GooglePaging()
		{
		}
	}
}
