/*
 * Stand-in for the game's web services, the game service (urn:mtfreewsdl) and the lobby service
 * (urn:mtlobbieswsdl), which can't be had here: ServiceStandIn <port> <repliesFile>.
 * An HttpListener on 127.0.0.1 answers each SOAP 1.1 RPC/encoded request from the replies file,
 * one reply a line, tab-separated: the operation, its arguments in the order sent, the value to
 * return. A request that no line matches gets a SOAP fault. It computes no answer of its own.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

static class Program
{
    const string Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: ServiceStandIn <port> <repliesFile>");
            return 2;
        }
        string[][] replies = File.ReadAllLines(args[1]).Where(line => line.Length > 0).Select(line => line.Split('\t')).ToArray();
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        listener.Start();
        Console.WriteLine("listening on http://127.0.0.1:" + args[0] + "/");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
            names.AddNamespace("soap", Envelope);
            XmlElement operation = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
            string[] sent = operation.ChildNodes.OfType<XmlElement>().Select(argument => argument.InnerText).ToArray();
            string[] reply = replies.FirstOrDefault(fields => fields[0] == operation.LocalName && fields.Skip(1).Take(fields.Length - 2).SequenceEqual(sent));
            string body;
            if (reply != null)
            {
                body = "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><tns:" + operation.LocalName + "Response xmlns:tns=\"" + operation.NamespaceURI + "\"><return>" + SecurityElement.Escape(reply[reply.Length - 1]) + "</return></tns:" + operation.LocalName + "Response></soap:Body>";
            }
            else
            {
                context.Response.StatusCode = 500;
                body = "<soap:Body><soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape("no reply for " + operation.LocalName + "(" + string.Join(", ", sent) + ")") + "</faultstring><detail /></soap:Fault></soap:Body>";
            }
            byte[] response = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Envelope + "\">" + body + "</soap:Envelope>");
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = response.Length;
            context.Response.OutputStream.Write(response, 0, response.Length);
            context.Response.Close();
        }
    }
}
