/*
 * Holds a set of log observers and exposes the same five levels, so one call reaches every
 * attached observer.
 */
namespace zalnero.logger
{
	public interface ILogSubject
	{
		void Attach(ILogObserver logObserver);
		void Detach(ILogObserver logObserver);
		void Debug(object message, object owner = null);
		void Info(object message, object owner = null);
		void Error(object message, object owner = null);
		void Warn(object message, object owner = null);
		void Fatal(object message, object owner = null);
	}
}
