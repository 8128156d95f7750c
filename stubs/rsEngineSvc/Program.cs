//Stand-in for the engine's Windows service: a console program that hosts the engine stand-in's
//Scan.OnAccess, listens on the loopback port that Messenger.Port names, answers its clients'
//messages and sends Scan.OnAccess's events and its own started/stopped notices to each of them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using Reason.rsEngine.Scan;
using Reason.rsEngineSvcI.Messanger;

namespace Reason.rsEngineSvc
{
    internal static class Program
    {
        static readonly List<StreamWriter> clients = new List<StreamWriter>();
        static TcpListener listener;

        private static void Main()
        {
            listener = new TcpListener(IPAddress.Loopback, Messenger.Port);
            listener.Start();
            OnAccess.DiagnosticEvent += message => Broadcast("OnAccess.DiagnosticEvent", message);
            OnAccess.OnAccessResumedEvent += () => Broadcast("OnAccess.ResumedEvent");
            OnAccess.DetectedFileEvent += (filePath, blocked, source, scanResult) => Broadcast("OnAccess.DetectedFileEvent", filePath, blocked, source, scanResult);
            OnAccess.DetectedFileQuarantiningEvent += (filePath, source, scanResult) => Broadcast("OnAccess.DetectedFileQuarantiningEvent", filePath, source, scanResult);
            OnAccess.DetectedFileQuarantineEvent += (filePath, source, scanResult) => Broadcast("OnAccess.DetectedFileQuarantineEvent", filePath, source, scanResult);
            OnAccess.DetectedProcessEvent += (pid, filePath, blocked, source, scanResult) => Broadcast("OnAccess.DetectedProcessEvent", pid, filePath, blocked, source, scanResult);
            OnAccess.DetectedProcessBlockEvent += (pid, filePath, blocked, source, blockReason, blockDetails) => Broadcast("OnAccess.DetectedProcessBlockEvent", pid, filePath, blocked, source, blockReason, blockDetails);
            OnAccess.DetectedProcessGenericProcessorEvent += (pid, filePathHost, commandline, blocked, source, scanResult) => Broadcast("OnAccess.DetectedProcessGenericProcessorEvent", pid, filePathHost, commandline, blocked, source, scanResult);
            OnAccess.DetectedProcessScriptEvent += (pid, filePathScript, filePathHost, blocked, source, scanResult) => Broadcast("OnAccess.DetectedProcessScriptEvent", pid, filePathScript, filePathHost, blocked, source, scanResult);
            OnAccess.DetectedChromeExtensionEvent += (extensionID, paths, blocked, source, scanResult) => Broadcast("OnAccess.DetectedChromeExtensionEvent", extensionID, paths, blocked, source, scanResult);
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                //the listener was stopped by Service.Stop
            }
            Environment.Exit(0);
        }

        static void Serve(TcpClient client)
        {
            StreamWriter writer = new StreamWriter(client.GetStream());
            lock (clients) clients.Add(writer);
            try
            {
                Messenger.Write(writer, new MessageObject("Service.Started"));
                StreamReader reader = new StreamReader(client.GetStream());
                MessageObject messageObject;
                while ((messageObject = Messenger.Read(reader)) != null) Handle(messageObject, writer);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                //the client went away
            }
            lock (clients) clients.Remove(writer);
            client.Close();
        }

        static void Handle(MessageObject messageObject, StreamWriter writer)
        {
            switch (messageObject.Name)
            {
                case "Echo":
                    Messenger.Write(writer, messageObject);
                    break;
                case "OnAccess.GetState":
                    Messenger.Write(writer, new MessageObject("OnAccess.State", OnAccess.IsRunning));
                    break;
                case "OnAccess.Start":
                    OnAccess.EnableOnAccessFiles = true;
                    OnAccess.EnableOnAccessProcesses = true;
                    OnAccess.DiagnosticsEnabled = true;
                    OnAccess.Start();
                    Broadcast("OnAccess.StartedEvent");
                    break;
                case "OnAccess.Stop":
                    JArray values = JArray.Parse(messageObject.Payload);
                    OnAccess.Stop(values[0].ToObject<bool>(), values[1].ToObject<int>());
                    Broadcast("OnAccess.StoppedEvent");
                    break;
                case "Service.Stop":
                    OnAccess.Stop(true, 5000);
                    Broadcast("Service.Stopped");
                    listener.Stop();
                    break;
            }
        }

        static void Broadcast(string name, params object[] values)
        {
            MessageObject messageObject = new MessageObject(name, values);
            lock (clients)
            {
                foreach (StreamWriter writer in clients.ToList())
                {
                    try
                    {
                        Messenger.Write(writer, messageObject);
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                    {
                        clients.Remove(writer);
                    }
                }
            }
        }
    }
}
