/*
 * Writes each message to the console as one line, prefixed with the local time and the level name,
 * and attaches itself to the given subject when constructed.
 */
using System;

namespace zalnero.logger
{
	public class LogToConsole : ILogObserver
	{
		public LogToConsole(ILogSubject logSubject)
		{
			// Callers need not keep a reference, since the subject's list keeps this observer
			// reachable.
			logSubject.Attach(this);
		}

		public void Debug(object message, object owner = null)
		{
			Console.WriteLine(
				$"{DateTime.Now} DEBUG, Owner:{owner}, message:{message}");
		}

		public void Info(object message, object owner = null)
		{
			Console.WriteLine(
				$"{DateTime.Now} INFO, message:{message}");
		}

		public void Error(object message, object owner = null)
		{
			Console.WriteLine(
				$"{DateTime.Now} ERROR, Owner:{owner}, message:{message}");
		}

		public void Warn(object message, object owner = null)
		{
			Console.WriteLine(
				$"{DateTime.Now} WARN, Owner:{owner}, message:{message}");
		}

		public void Fatal(object message, object owner = null)
		{
			Console.WriteLine(
				$"{DateTime.Now} FATAL, Owner:{owner}, message:{message}");
		}
	}
}
