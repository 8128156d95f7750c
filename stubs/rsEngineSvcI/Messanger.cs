//Stand-in for the service's messages: one JSON object a line over a loopback TCP connection,
//on the port that the RSENGINE_SVC_PORT setting names.
using System;
using System.IO;
using Newtonsoft.Json;

namespace Reason.rsEngineSvcI.Messanger
{
    public class MessageObject
    {
        public string Name { get; set; } = "";
        //the message's values as JSON
        public string Payload { get; set; } = "";

        public MessageObject()
        {
        }

        public MessageObject(string name, params object[] values)
        {
            Name = name;
            Payload = JsonConvert.SerializeObject(values);
        }
    }

    public static class Messenger
    {
        //the service's loopback port: the environment variable RSENGINE_SVC_PORT, else this default
        public static int Port
        {
            get
            {
                int port;
                return int.TryParse(Environment.GetEnvironmentVariable("RSENGINE_SVC_PORT"), out port) ? port : 47811;
            }
        }

        public static void Write(TextWriter writer, MessageObject messageObject)
        {
            lock (writer)
            {
                writer.WriteLine(JsonConvert.SerializeObject(messageObject));
                writer.Flush();
            }
        }

        //the next message, null when the connection has ended
        public static MessageObject Read(TextReader reader)
        {
            string line = reader.ReadLine();
            return line == null ? null : JsonConvert.DeserializeObject<MessageObject>(line);
        }
    }
}
