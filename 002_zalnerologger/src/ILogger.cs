namespace ia.interfaces.logger
{
	/// <summary>
	/// The logger the plug-ins log through; Logger implements it.
	/// </summary>
	public interface ILogger
	{
		void Debug(object message, object owner = null);
		void Info(object message, object owner = null);
		void Error(object message, object owner = null);
		void Warn(object message, object owner = null);
		void Fatal(object message, object owner = null);
	}
}
