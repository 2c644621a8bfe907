/*
 * Holds a mutable static key table of 16 rows, each 256 bytes long, shared across the process.
 */
namespace utilCommon
{
    /// <summary>
    /// 암호화 처리
    /// </summary>
    public class utilCrypt
    {
        public const int CRYPTKEY_TABLE_COUNT = 16;
        public const int CRYPTKEY_TABLE_LENGTH = 256;

        public static byte[,] SCRYPTKEY_TABLE = new byte[CRYPTKEY_TABLE_COUNT, CRYPTKEY_TABLE_LENGTH];
    }
}
