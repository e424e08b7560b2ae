// Start of the stand-in of the game's backend servers:
//   dotnet run --project stubs/Server -- [--port N] [--data DIR]
// It runs until Ctrl+C (or SIGTERM). Default port 8765, default data stubs/Server/data.
using System;
using System.Threading;

namespace Backend
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 8765;
			string data = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port") port = int.Parse(args[i + 1]);
				else if (args[i] == "--data") data = args[i + 1];
				else { Console.Error.WriteLine("usage: Server [--port N] [--data DIR]"); return 2; }
			}
			if (args.Length % 2 != 0) { Console.Error.WriteLine("usage: Server [--port N] [--data DIR]"); return 2; }
			var server = new BackendServer();
			server.Start(port, data);
			Console.WriteLine("server: listening on 127.0.0.1:" + server.Port + ", data " + server.DataDir);
			var done = new ManualResetEventSlim();
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
			done.Wait();
			server.Stop();
			return 0;
		}
	}
}
