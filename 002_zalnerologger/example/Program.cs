using zalnero.logger;

namespace zalnero.logger.example
{
	/// <summary>
	/// Does the host's part: creates the console logger, initialises it and logs at each level.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var logger = new LoggerConsole();
			logger.Init();
			logger.Debug("debug message", "Program");
			logger.Info("info message", "Program");
			logger.Warn("warn message", "Program");
			logger.Error("error message", "Program");
			logger.Fatal("fatal message", "Program");
		}
	}
}
