/*
 * The updater's start. check and copy run their work item inside the BackgroundWorker its class is
 * built with, wait for it and print the result; message opens the private-message window on a
 * lobby client that a timer loops.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace updater
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            BackgroundWorker worker = new BackgroundWorker();
            if (command == "check" && args.Length == 5)
            {
                MyWorkerClass2 work = new MyWorkerClass2(new WorkInfo2(int.Parse(args[1]), args[2], args[3], args[4]), worker);
                bool ok = (bool)Run(worker, () => work.autoUpdateCheck());
                Console.WriteLine(ok ? "Every file checked out." : "Not every file checked out.");
                return ok ? 0 : 1;
            }
            if (command == "copy" && args.Length == 3)
            {
                MyWorkerClass work = new MyWorkerClass(new WorkInfo(args[1], args[2]), worker);
                try
                {
                    Run(worker, () => work.FileCopy());
                    Console.WriteLine("Replaced " + args[2] + ".");
                    return 0;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    return 1;
                }
            }
            if (command == "message" && args.Length == 3)
            {
                return Message(int.Parse(args[1]), args[2]);
            }
            Console.WriteLine("usage: updater check <productId> <version> <gamesPath> <gamePath>");
            Console.WriteLine("       updater copy <sourceFile> <destFile>");
            Console.WriteLine("       updater message <playerId> <memberName>");
            return 2;
        }

        /// <summary>
        /// Runs work inside the worker and waits for it; an exception the work threw is thrown here.
        /// </summary>
        static object Run(BackgroundWorker worker, Func<object> work)
        {
            RunWorkerCompletedEventArgs completed = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                worker.DoWork += (sender, e) => e.Result = work();
                worker.RunWorkerCompleted += (sender, e) => { completed = e; done.Set(); };
                worker.RunWorkerAsync();
                done.WaitOne();
            }
            if (completed.Error != null)
            {
                throw completed.Error;
            }
            return completed.Result;
        }

        /// <summary>
        /// Shows the window until it is closed (it only hides), passing on each private message
        /// that a loop step receives; then the client leaves the lobby.
        /// </summary>
        static int Message(int playerId, string memberName)
        {
            using (ClientBridge bridge = new ClientBridge())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                PrivateMessage window = new PrivateMessage();
                window.getNetLobby = bridge;
                window.getPlayerId = playerId;
                window.getMemberName = memberName;
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    bridge.MMK_Loop();
                    for (int i = 0; i + 1 < ClientBridge.messagearray.Length; i += 2)
                    {
                        window.addNetLobbyText(ClientBridge.messagearray[i + 1], false, true, ClientBridge.messagearray[i]);
                    }
                };
                window.VisibleChanged += (sender, e) =>
                {
                    if (!window.Visible)
                    {
                        Application.ExitThread();
                    }
                };
                timer.Start();
                Application.Run(window);
                timer.Stop();
                bridge.MMK_EndGame();
                bridge.MMK_Loop();
            }
            return 0;
        }
    }
}
