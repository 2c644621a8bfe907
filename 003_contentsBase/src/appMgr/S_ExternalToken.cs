/*
 * Plain data holder with four public string fields and no behavior.
 */
namespace appMgr{
    public class S_ExternalToken
    {
        public string bwid;
        public string fid;
        public string fat;
        public string gat;
    }
}
