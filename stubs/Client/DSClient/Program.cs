// Stands in for the DeviceShield endpoint client. It connects to the system service's client port
// as the computer and user named on its command line, asks for its rules (REQUEST_RULES) and
// prints the RESPONSE_RULES it gets, sends the HISTORY records of the given files (one record per
// line: _COLUMN=value pairs separated by '|'; _USER, _ASSET and _DATE default to this client's
// user, computer and the current time), then prints every message the service sends until the
// service asks it to stop or to remove itself, or closes the connection.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;

namespace Renralio.Deviceshield.Client
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: DSClient.exe SERVER PORT COMPUTER USER [RECORDS_FILE...]");
                return 2;
            }

            string computer = args[2];
            string user = args[3];
            using (TcpClient client = new TcpClient(args[0], Convert.ToInt32(args[1])))
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));

                XElement request = new XElement("REQUEST_RULES",
                    new XElement("COMPUTER", computer), new XElement("USER", user), new XElement("VERSION", "1.0.0.0"));
                Send(writer, request);

                string line = reader.ReadLine();
                if (line == null)
                {
                    Console.Error.WriteLine("The service closed the connection.");
                    return 1;
                }
                XElement response = XElement.Parse(line);
                Console.WriteLine("Rules of policy " + (string)response.Element("POLICY") + ":");
                foreach (XElement rule in response.Elements("RULE"))
                {
                    StringBuilder text = new StringBuilder(" ");
                    foreach (XElement field in rule.Elements())
                    {
                        text.Append(" " + field.Name.LocalName + "=" + field.Value);
                    }
                    Console.WriteLine(text.ToString());
                }

                int sent = 0;
                for (int i = 4; i < args.Length; i++)
                {
                    foreach (string recordLine in File.ReadAllLines(args[i]))
                    {
                        if (recordLine.Trim().Length == 0)
                        {
                            continue;
                        }
                        Send(writer, MakeRecord(recordLine, computer, user));
                        sent++;
                    }
                }
                Console.WriteLine("Sent " + sent + " history record(s).");

                while ((line = reader.ReadLine()) != null)
                {
                    Console.WriteLine("Service says: " + line);
                    string name = XElement.Parse(line).Name.LocalName;
                    if (name == "REQUEST_STOP" || name == "REQUEST_REMOVE")
                    {
                        Console.WriteLine(name == "REQUEST_STOP" ? "Stopping as asked." : "Removing as asked.");
                        return 0;
                    }
                }
                Console.WriteLine("The service closed the connection.");
            }
            return 0;
        }

        private static XElement MakeRecord(string recordLine, string computer, string user)
        {
            XElement record = new XElement("HISTORY");
            foreach (string pair in recordLine.Split('|'))
            {
                int equals = pair.IndexOf('=');
                record.Add(new XElement(pair.Substring(0, equals).Trim(), pair.Substring(equals + 1)));
            }
            if (record.Element("_USER") == null)
            {
                record.Add(new XElement("_USER", user));
            }
            if (record.Element("_ASSET") == null)
            {
                record.Add(new XElement("_ASSET", computer));
            }
            if (record.Element("_DATE") == null)
            {
                record.Add(new XElement("_DATE", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            return record;
        }

        private static void Send(StreamWriter writer, XElement message)
        {
            writer.Write(message.ToString(SaveOptions.DisableFormatting) + "\n");
            writer.Flush();
        }
    }
}
