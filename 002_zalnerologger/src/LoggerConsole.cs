/*
 * Adds console output after the file sink, so each message reaches the file first, then the
 * console.
 */
namespace zalnero.logger
{
	public class LoggerConsole : Logger
	{
		public override void Init()
		{
			base.Init();
			new LogToConsole(LogSubject);
		}
	}
}
