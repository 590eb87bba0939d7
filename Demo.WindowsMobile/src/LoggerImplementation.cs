/*
 * Base type for error loggers; subclasses decide where an error string is written.
 */
namespace Demo.WindowsMobile
{
    public abstract class LoggerImplementation
    {
        public abstract void LogError(string error);
    }
}
