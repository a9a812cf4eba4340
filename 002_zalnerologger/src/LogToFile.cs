/*
 * Forwards messages to the log4net logger named LOGGER, but only when a log4net.config file sits
 * beside the assembly; that file configures log4net and decides whether this observer attaches at
 * all.
 */
using System.IO;
using System.Reflection;
using log4net;
using log4net.Config;

namespace zalnero.logger
{
	public class LogToFile : ILogObserver
	{
		private static readonly ILog log = LogManager.GetLogger("LOGGER");

		private string FileConfig => ApplicationDir() + "\\log4net.config";

		public LogToFile(ILogSubject logSubject)
		{
			// Without the config file the constructor returns without attaching, so file logging
			// is absent rather than failing.
			if (File.Exists(FileConfig))
			{
				XmlConfigurator.Configure(new FileInfo(FileConfig));
				logSubject.Attach(this);
			}
		}

		private static string ApplicationDir()
		{
			// The config is looked up in the loaded assembly's directory, not the working
			// directory.
			return new FileInfo(typeof(LogToFile).Assembly.Location).Directory.FullName;
		}


		private ILog Log(object owner)
		{
			if (owner == null)
			{
				return LogManager.GetLogger("LOGGER");
			}
			else
			{
				return LogManager.GetLogger("LOGGER");
			}
		}

		public void Debug(object message, object owner = null)
		{
			Log(owner).Debug(message);
		}

		public void Info(object message, object owner = null)
		{
			Log(owner).Info(message);
		}

		public void Error(object message, object owner = null)
		{
			Log(owner).Error(message);
		}

		public void Warn(object message, object owner = null)
		{
			Log(owner).Warn(message);
		}

		public void Fatal(object message, object owner = null)
		{
			Log(owner).Fatal(message);
		}
	}
}
