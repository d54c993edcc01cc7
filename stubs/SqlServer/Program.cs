// Stand-in for Microsoft SQL Server, which cannot be had here. It listens on 127.0.0.1, speaks
// the TDS protocol as far as Mono's System.Data.SqlClient needs it, and runs the SQL on SQLite:
// one SQLite file per database name in the data folder.
//
//   SqlServerStandIn --user NAME --password SECRET [--port 1433] [--data DIR]
//                    [--database ErpServer] [setup.sql ...]
//
// A database that has no file yet is created, and the setup scripts are run against it, as a
// fresh server would run a setup script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public class ServerOptions
    {
        public int Port = 1433;
        public string DataFolder = "data";
        public string Database = "ErpServer";
        public string User;
        public string Password;
        public List<string> Scripts = new List<string>();

        public string DatabaseFile(string name)
        {
            foreach (string file in Directory.GetFiles(DataFolder, "*.db"))
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase))
                {
                    return file;
                }
            }
            return null;
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            ServerOptions options = new ServerOptions();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": options.Port = int.Parse(args[++i]); break;
                    case "--data": options.DataFolder = args[++i]; break;
                    case "--database": options.Database = args[++i]; break;
                    case "--user": options.User = args[++i]; break;
                    case "--password": options.Password = args[++i]; break;
                    default: options.Scripts.Add(args[i]); break;
                }
            }
            if (options.User == null || options.Password == null)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn --user NAME --password SECRET [--port 1433] [--data DIR] [--database NAME] [setup.sql ...]");
                return 2;
            }
            Directory.CreateDirectory(options.DataFolder);
            if (options.DatabaseFile(options.Database) == null)
            {
                TdsSession setup = new TdsSession(null, options);
                setup.UseDatabase(Path.Combine(options.DataFolder, options.Database + ".db"), true);
                foreach (string script in options.Scripts)
                {
                    foreach (string batch in SqlTranslator.SplitScript(File.ReadAllText(script)))
                    {
                        if (!setup.Execute(batch, null, new TdsWriter(), false))
                        {
                            Console.Error.WriteLine(script + ": " + setup.LastError);
                            return 1;
                        }
                    }
                }
                setup.Close();
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, options.Port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + options.Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                TdsSession session = new TdsSession(client, options);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }
}
