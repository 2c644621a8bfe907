/*
 * Generic pair of boundary values, a minimum and a maximum, each starting at default(T).
 */
using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class T_BOUNDARY<T>
    {
        public T boundaryMin = default(T);
        public T boundaryMax = default(T);

        public T_BOUNDARY()
        {
        }
    }
}
