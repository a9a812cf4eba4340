/*
 * Attaches to the given subject when constructed and accepts every level, but each method body is
 * empty, so nothing is sent or stored.
 */
namespace zalnero.logger
{
	public class LogToEMail : ILogObserver
	{
		public LogToEMail(ILogSubject logSubject)
		{
			logSubject.Attach(this);
		}

		public void Debug(object message, object owner = null)
		{
		}

		public void Info(object message, object owner = null)
		{
		}

		public void Error(object message, object owner = null)
		{
		}

		public void Warn(object message, object owner = null)
		{
		}

		public void Fatal(object message, object owner = null)
		{
		}
	}
}
