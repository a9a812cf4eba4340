/*
 * Receives log messages at five levels, each with an optional owner object, forwarded to it by a
 * subject.
 */
namespace zalnero.logger
{
	public interface ILogObserver
	{
		void Debug(object message, object owner = null);
		void Info(object message, object owner = null);
		void Error(object message, object owner = null);
		void Warn(object message, object owner = null);
		void Fatal(object message, object owner = null);
	}
}
