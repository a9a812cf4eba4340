/*
 * Fans each log call out to its attached observers in the order they were attached, passing
 * message and owner unchanged; with none attached, a call does nothing.
 */
using System.Collections.Generic;

namespace zalnero.logger
{
	public class LogSubject: ILogSubject
	{
		/// <summary>
		/// Being a list, attaching one observer twice delivers each message to it twice, and Detach
		/// removes only the first copy.
		/// </summary>
		private readonly List<ILogObserver> _logObservers = new List<ILogObserver>();

		public LogSubject()
		{
		}

		public void Attach(ILogObserver logObserver)
		{
			_logObservers.Add(logObserver);
		}

		public void Detach(ILogObserver logObserver)
		{
			_logObservers.Remove(logObserver);
		}

		public void Debug(object message, object owner = null)
		{
			// Attaching or detaching from inside an observer callback changes the list during this
			// loop, which makes the List enumerator throw.
			foreach (var logObserver in _logObservers)
				logObserver.Debug(message, owner);
		}

		public void Info(object message, object owner = null)
		{
			foreach (var logObserver in _logObservers)
				logObserver.Info(message, owner);
		}

		public void Error(object message, object owner = null)
		{
			foreach (var logObserver in _logObservers)
				logObserver.Error(message, owner);
		}

		public void Warn(object message, object owner = null)
		{
			foreach (var logObserver in _logObservers)
				logObserver.Warn(message, owner);
		}

		public void Fatal(object message, object owner = null)
		{
			foreach (var logObserver in _logObservers)
				logObserver.Fatal(message, owner);
		}
	}
}
