//Stand-in for the client of the engine's Windows service: installs nothing, starts and stops the
//service stand-in that lies beside it, and turns the service's messages back into typed events.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using Reason.rsEngine.Scanner;
using Reason.rsEngineSvcI.Messanger;
using ProcessOnAccess = Reason.rsEngine.Scan.OnAccess.ProcessOnAccess;

namespace Reason.rsEngineSvcI.Client
{
    public class Manager
    {
        public delegate void ServiceStartedEventHandler();
        public delegate void ServiceStoppedEventHandler();
        public delegate void ReceiveMessageFromServiceEventHandler(MessageObject messageObject);
        public delegate void OnAccessStartedEventHandler();
        public delegate void OnAccessStoppedEventHandler();
        public delegate void OnAccessPausedEventHandler();
        public delegate void OnAccessResumedEventHandler();
        public delegate void OnAccessDiagnosticEventHandler(string message);
        public delegate void OnAccessRebootRequiredEventHandler(bool safemode);
        public delegate void OnAccessDetectedChromeExtensionEventHandler(string extensionID, List<string> paths, bool blocked, Source source, ScanResult scanResult);
        public delegate void OnAccessDetectedFileEventHandler(string filePath, bool blocked, Source source, ScanResult scanResult);
        public delegate void OnAccessDetectedFileQuarantineEventHandler(string filePath, Source source, ScanResult scanResult);
        public delegate void OnAccessDetectedFileQuarantiningEventHandler(string filePath, Source source, ScanResult scanResult);
        public delegate void OnAccessDetectedProcessBlockEventHandler(int pid, string filePath, bool blocked, Source source, ProcessOnAccess.ProcessBlockedReasons blockReason, string blockDetails);
        public delegate void OnAccessDetectedProcessEventHandler(int pid, string filePath, bool blocked, Source source, ScanResult scanResult);
        public delegate void OnAccessDetectedProcessGenericProcessorEventHandler(int pid, string filePathHost, string commandline, bool blocked, Source source, ScanResult scanResult);
        public delegate void OnAccessDetectedProcessScriptEventHandler(int pid, string filePathScript, string filePathHost, bool blocked, Source source, ScanResult scanResult);

        public event ServiceStartedEventHandler ServiceStartedEvent;
        public event ServiceStoppedEventHandler ServiceStoppedEvent;
        public event ReceiveMessageFromServiceEventHandler ReceiveMessageFromServiceEvent;
        public event OnAccessStartedEventHandler OnAccessStartedEvent;
        public event OnAccessStoppedEventHandler OnAccessStoppedEvent;
        public event OnAccessPausedEventHandler OnAccessPausedEvent;
        public event OnAccessResumedEventHandler OnAccessResumedEvent;
        public event OnAccessDiagnosticEventHandler OnAccessDiagnosticEvent;
        public event OnAccessRebootRequiredEventHandler OnAccessRebootRequiredEvent;
        public event OnAccessDetectedChromeExtensionEventHandler OnAccessDetectedChromeExtensionEvent;
        public event OnAccessDetectedFileEventHandler OnAccessDetectedFileEvent;
        public event OnAccessDetectedFileQuarantineEventHandler OnAccessDetectedFileQuarantineEvent;
        public event OnAccessDetectedFileQuarantiningEventHandler OnAccessDetectedFileQuarantiningEvent;
        public event OnAccessDetectedProcessBlockEventHandler OnAccessDetectedProcessBlockEvent;
        public event OnAccessDetectedProcessEventHandler OnAccessDetectedProcessEvent;
        public event OnAccessDetectedProcessGenericProcessorEventHandler OnAccessDetectedProcessGenericProcessorEvent;
        public event OnAccessDetectedProcessScriptEventHandler OnAccessDetectedProcessScriptEvent;

        public class OnAccessState
        {
            public bool Error { get; set; }
            public bool IsRunning { get; set; }
        }

        public static bool IsConnected { get; private set; }

        TcpClient client;
        StreamWriter writer;
        readonly BlockingCollection<MessageObject> states = new BlockingCollection<MessageObject>();

        public void Start()
        {
            if (client != null) return;
            client = Connect();
            if (client == null) return;
            writer = new StreamWriter(client.GetStream());
            StreamReader reader = new StreamReader(client.GetStream());
            IsConnected = true;
            TcpClient connection = client;
            new Thread(() => Receive(reader, connection)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            TcpClient connection = client;
            if (connection == null) return;
            client = null;
            IsConnected = false;
            connection.Close();
        }

        public void SendMessageToService(MessageObject messageObject)
        {
            try
            {
                if (writer != null) Messenger.Write(writer, messageObject);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                IsConnected = false;
            }
        }

        public OnAccessState GetOnAccessState()
        {
            MessageObject reply;
            while (states.TryTake(out reply)) { }
            SendMessageToService(new MessageObject("OnAccess.GetState"));
            if (!IsConnected || !states.TryTake(out reply, 5000)) return new OnAccessState { Error = true };
            return new OnAccessState { IsRunning = JArray.Parse(reply.Payload)[0].ToObject<bool>() };
        }

        public void OnAccessStart()
        {
            SendMessageToService(new MessageObject("OnAccess.Start"));
        }

        public void OnAccessStop(bool wait, int timeoutMs)
        {
            SendMessageToService(new MessageObject("OnAccess.Stop", wait, timeoutMs));
        }

        static TcpClient Connect()
        {
            TcpClient tcpClient = new TcpClient();
            try
            {
                tcpClient.Connect(IPAddress.Loopback, Messenger.Port);
                return tcpClient;
            }
            catch (SocketException)
            {
                tcpClient.Close();
                return null;
            }
        }

        void Receive(StreamReader reader, TcpClient connection)
        {
            try
            {
                MessageObject messageObject;
                while ((messageObject = Messenger.Read(reader)) != null) Dispatch(messageObject);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
            }
            //the service went away, unless this client disconnected
            if (client != connection) return;
            client = null;
            IsConnected = false;
            ServiceStoppedEvent?.Invoke();
        }

        static T V<T>(JArray values, int index)
        {
            return values[index].ToObject<T>();
        }

        void Dispatch(MessageObject m)
        {
            if (m.Name == "OnAccess.State") states.Add(m);
            ReceiveMessageFromServiceEvent?.Invoke(m);
            JArray a = m.Payload.StartsWith("[") ? JArray.Parse(m.Payload) : new JArray();
            switch (m.Name)
            {
                case "Service.Started": ServiceStartedEvent?.Invoke(); break;
                case "OnAccess.StartedEvent": OnAccessStartedEvent?.Invoke(); break;
                case "OnAccess.StoppedEvent": OnAccessStoppedEvent?.Invoke(); break;
                case "OnAccess.PausedEvent": OnAccessPausedEvent?.Invoke(); break;
                case "OnAccess.ResumedEvent": OnAccessResumedEvent?.Invoke(); break;
                case "OnAccess.DiagnosticEvent": OnAccessDiagnosticEvent?.Invoke(V<string>(a, 0)); break;
                case "OnAccess.RebootRequiredEvent": OnAccessRebootRequiredEvent?.Invoke(V<bool>(a, 0)); break;
                case "OnAccess.DetectedChromeExtensionEvent": OnAccessDetectedChromeExtensionEvent?.Invoke(V<string>(a, 0), V<List<string>>(a, 1), V<bool>(a, 2), V<Source>(a, 3), V<ScanResult>(a, 4)); break;
                case "OnAccess.DetectedFileEvent": OnAccessDetectedFileEvent?.Invoke(V<string>(a, 0), V<bool>(a, 1), V<Source>(a, 2), V<ScanResult>(a, 3)); break;
                case "OnAccess.DetectedFileQuarantineEvent": OnAccessDetectedFileQuarantineEvent?.Invoke(V<string>(a, 0), V<Source>(a, 1), V<ScanResult>(a, 2)); break;
                case "OnAccess.DetectedFileQuarantiningEvent": OnAccessDetectedFileQuarantiningEvent?.Invoke(V<string>(a, 0), V<Source>(a, 1), V<ScanResult>(a, 2)); break;
                case "OnAccess.DetectedProcessBlockEvent": OnAccessDetectedProcessBlockEvent?.Invoke(V<int>(a, 0), V<string>(a, 1), V<bool>(a, 2), V<Source>(a, 3), V<ProcessOnAccess.ProcessBlockedReasons>(a, 4), V<string>(a, 5)); break;
                case "OnAccess.DetectedProcessEvent": OnAccessDetectedProcessEvent?.Invoke(V<int>(a, 0), V<string>(a, 1), V<bool>(a, 2), V<Source>(a, 3), V<ScanResult>(a, 4)); break;
                case "OnAccess.DetectedProcessGenericProcessorEvent": OnAccessDetectedProcessGenericProcessorEvent?.Invoke(V<int>(a, 0), V<string>(a, 1), V<string>(a, 2), V<bool>(a, 3), V<Source>(a, 4), V<ScanResult>(a, 5)); break;
                case "OnAccess.DetectedProcessScriptEvent": OnAccessDetectedProcessScriptEvent?.Invoke(V<int>(a, 0), V<string>(a, 1), V<string>(a, 2), V<bool>(a, 3), V<Source>(a, 4), V<ScanResult>(a, 5)); break;
            }
        }

        public static class Installer
        {
            //the service stand-in lies beside this client (where it was loaded from, before any shadow copy)
            static string ServicePath
            {
                get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(Manager).Assembly.CodeBase).LocalPath), "rsEngineSvc.exe"); }
            }

            public static bool IsServiceInstalled()
            {
                return File.Exists(ServicePath);
            }

            //the service's port answers
            public static bool IsServiceRunning(bool useCache)
            {
                TcpClient tcpClient = Connect();
                if (tcpClient == null) return false;
                tcpClient.Close();
                return true;
            }

            public static bool StartService(bool wait, bool force)
            {
                if (IsServiceRunning(false)) return true;
                ProcessStartInfo info = Type.GetType("Mono.Runtime") != null ? new ProcessStartInfo("mono", "\"" + ServicePath + "\"") : new ProcessStartInfo(ServicePath);
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardInput = info.RedirectStandardOutput = info.RedirectStandardError = true;
                Process.Start(info).Dispose();
                return WaitUntilRunning(true);
            }

            public static bool StopService(bool force)
            {
                TcpClient tcpClient = Connect();
                if (tcpClient == null) return true;
                using (StreamWriter stopWriter = new StreamWriter(tcpClient.GetStream())) Messenger.Write(stopWriter, new MessageObject("Service.Stop"));
                tcpClient.Close();
                return WaitUntilRunning(false);
            }

            static bool WaitUntilRunning(bool running)
            {
                for (int i = 0; i < 200; i++)
                {
                    if (IsServiceRunning(false) == running) return true;
                    Thread.Sleep(100);
                }
                return false;
            }
        }
    }
}
