/*
 * Checks three logging paths: the file logger writes into a log file next to the binaries, the
 * console logger formats level, owner and message, and the subject fans each call out to its
 * attached observers. Counter adds one per call at any level, which lets the subject test count
 * deliveries.
 */
using System;
using System.IO;
using zalnero.logger;
using Xunit;

namespace Tests
{
	public class LoggerTests
	{
		private class Counter : ILogObserver
		{
			public int Count;
			public void Debug(object message, object owner = null) => Count++;
			public void Info(object message, object owner = null) => Count++;
			public void Error(object message, object owner = null) => Count++;
			public void Warn(object message, object owner = null) => Count++;
			public void Fatal(object message, object owner = null) => Count++;
		}

		[Fact]
		public void FileLogWritesToTheFileTheConfigNames()
		{
			var logger = new Logger();
			logger.Init();
			// A fresh GUID makes the line unique, so text left in the file by an earlier run
			// cannot satisfy the assertion.
			var mark = Guid.NewGuid().ToString();
			logger.Warn(mark, this);
			var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zalnerologger.log");
			// FileShare.ReadWrite lets the file be read while the logger may still hold it open
			// for writing.
			using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				Assert.Contains("WARN  " + mark, reader.ReadToEnd());
		}

		[Fact]
		public void ConsoleLogPrintsLevelOwnerAndMessage()
		{
			var output = new StringWriter();
			var saved = Console.Out;
			Console.SetOut(output);
			try
			{
				var logger = new LoggerConsole();
				logger.Init();
				logger.Debug("d", "me");
				logger.Info("i", "me");
				logger.Warn("w", "me");
				logger.Error("e", "me");
				logger.Fatal("f", "me");
			}
			finally { Console.SetOut(saved); }
			var lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			// Info lines carry no owner, while the other four levels print "Owner:me".
			var expected = new[] { " DEBUG, Owner:me, message:d", " INFO, message:i", " WARN, Owner:me, message:w",
				" ERROR, Owner:me, message:e", " FATAL, Owner:me, message:f" };
			Assert.Equal(expected.Length, lines.Length);
			for (int i = 0; i < lines.Length; i++)
				Assert.EndsWith(expected[i], lines[i]);
		}

		[Fact]
		public void SubjectSendsToEveryEntryAndDetachRemovesOne()
		{
			var subject = new LogSubject();
			var counter = new Counter();
			subject.Attach(counter);
			// Attaching the same observer twice makes two entries, so one Info counts 2; Detach
			// removes only one entry, so the Error adds 1.
			subject.Attach(counter);
			subject.Info("x");
			Assert.Equal(2, counter.Count);
			subject.Detach(counter);
			subject.Error("x");
			Assert.Equal(3, counter.Count);
		}
	}
}
