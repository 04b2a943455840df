// Stand-in for the log web service that the installer calls (LogData, LogUIInstall,
// GetUIInstallXml). The real service can't be had, so this small replacement answers the same
// SOAP calls on this machine: the two log calls append a line to a log file, and
// GetUIInstallXml returns the text of <rules folder>/<name>.xml, or a text starting with ERROR.
//
// Start: mono LogServiceStub.exe [--port 8731] [--rules <folder>] [--log <file>]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace LogServiceStub
{
    public class LogServiceStub
    {
        private const string ServiceNamespace = "http://tempuri.org/";
        private HttpListener listener;
        private string rulesFolder;
        private string logFile;

        public LogServiceStub(int port, string rulesFolder, string logFile)
        {
            this.rulesFolder = rulesFolder;
            this.logFile = logFile;
            this.listener = new HttpListener();
            this.listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = 8731;
            string rules = "rules";
            string log = "logws.log";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--rules": rules = args[i + 1]; break;
                    case "--log": log = args[i + 1]; break;
                }
            }

            LogServiceStub service = new LogServiceStub(port, rules, log);
            service.Start();
            Console.WriteLine("Log service stand-in on http://localhost:" + port + "/ (rules: " + Path.GetFullPath(rules) + ", log: " + Path.GetFullPath(log) + ")");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            this.listener.Start();
            Thread thread = new Thread(this.Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    this.Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                }
            }
        }

        /// <summary>
        /// Reads the SOAP body's call element and its arguments by name, and writes the
        /// wrapped reply.
        /// </summary>
        private void Answer(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlElement call = null;
            foreach (XmlNode node in request.DocumentElement.ChildNodes)
            {
                if (node.LocalName == "Body")
                {
                    call = node.FirstChild as XmlElement;
                }
            }
            if (call == null)
            {
                throw new InvalidOperationException("No SOAP body in the request");
            }

            string result = null;
            switch (call.LocalName)
            {
                case "LogData":
                    this.Log("LogData", Argument(call, "application"), Argument(call, "programId"), Argument(call, "version"));
                    break;
                case "LogUIInstall":
                    this.Log("LogUIInstall", Argument(call, "uiName"), Argument(call, "barSize"));
                    break;
                case "GetUIInstallXml":
                    result = this.GetUIInstallXml(Argument(call, "uiName"));
                    break;
                default:
                    throw new InvalidOperationException("Unknown call " + call.LocalName);
            }

            StringBuilder reply = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(reply, settings))
            {
                writer.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                writer.WriteStartElement(call.LocalName + "Response", ServiceNamespace);
                if (result != null)
                {
                    writer.WriteElementString(call.LocalName + "Result", ServiceNamespace, result);
                }
                writer.WriteEndDocument();
            }

            byte[] body = Encoding.UTF8.GetBytes(reply.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static string Argument(XmlElement call, string name)
        {
            foreach (XmlNode node in call.ChildNodes)
            {
                if (node.LocalName == name)
                {
                    return node.InnerText;
                }
            }
            return "";
        }

        private void Log(string call, params string[] arguments)
        {
            lock (this)
            {
                File.AppendAllText(this.logFile, DateTime.Now.ToString("s") + "\t" + call + "\t" + String.Join("\t", arguments) + Environment.NewLine);
            }
        }

        /// <summary>
        /// Only the file name part of the asked name is used, so the look-up stays in the rules
        /// folder.
        /// </summary>
        private string GetUIInstallXml(string uiName)
        {
            string ruleFile = Path.Combine(this.rulesFolder, Path.GetFileName(uiName) + ".xml");
            if (!File.Exists(ruleFile))
            {
                return "ERROR: no install rules for " + uiName;
            }
            return File.ReadAllText(ruleFile);
        }
    }
}
