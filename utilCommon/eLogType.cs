/*
 * Severity and category values passed with each log message.
 */
namespace utilCommon
{
    // 타입별
    public enum eLogType
    {
        NORMAL,
        INFO,
        WARNING,
        ERROR,
        FATAL,
        DEBUG,
        CONSOLE_OUT
    }
}
