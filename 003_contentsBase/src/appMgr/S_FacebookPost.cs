/*
 * Data holder of six public string fields describing a post; all start null.
 */
namespace appMgr
{
    public class S_FacebookPost
    {
        public string name;
        public string message;
        public string description;
        public string link;
        public string picture;
        public string caption;
    }
}
