using System;
using System.Threading;

namespace LoyaltyServer
{
	/// <summary>
	/// Starts the loyalty service stand-in on 127.0.0.1 at the port given as the first argument
	/// (8085 by default) and serves until stopped.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
			new LoyaltyServer(AppDomain.CurrentDomain.BaseDirectory, port).Start();
			Console.WriteLine($"Loyalty server on http://127.0.0.1:{port}/");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
