/*
 * Implements ILogger by handing every call to one LogSubject; Init attaches the sinks, so calls
 * made before Init reach no observer.
 */
using ia.interfaces.logger;

namespace zalnero.logger
{
	public class Logger: ILogger
	{
		protected readonly LogSubject LogSubject = new LogSubject();

		public virtual void Init()
		{
			// The observer attaches itself in its constructor, so discarding the reference is
			// enough.
			new LogToFile(LogSubject);
		}

		public void Debug(object message, object owner = null)
		{
			LogSubject.Debug(message, owner);
		}

		public void Info(object message, object owner = null)
		{
			LogSubject.Info(message, owner);
		}

		public void Error(object message, object owner = null)
		{
			LogSubject.Error(message, owner);
		}

		public void Warn(object message, object owner = null)
		{
			LogSubject.Warn(message, owner);
		}

		public void Fatal(object message, object owner = null)
		{
			LogSubject.Fatal(message, owner);
		}
	}
}
