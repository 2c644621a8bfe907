/*
 * Data holder for a friend entry; installed starts false unless set.
 */
namespace appMgr
{
    
    public class S_FacebookFriendInfo
    {
        public string id;
        public string name;
        public S_FacebookFriendPictureInfo picture;
        
        public bool installed = false;
    };
}
