// Stand-in for the tax authority's (SEFAZ) MDF-e web services: the SOAP 1.2 endpoint on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace SefazStub
{
    /// <summary>
    /// Listens on http://127.0.0.1:PORT/ (PORT is the first argument, 8090 by default) and hands
    /// the payload of each SOAP 1.2 request to Sefaz. The service is chosen by the first folder of
    /// the path, whatever its case, e.g. /MDFerecepcao/MDFeRecepcao.asmx. Built with the solution
    /// (dotnet build MDFe.sln) and started with
    /// mono stubs/sefaz/bin/Debug/net48/SefazStub.exe 8090 [SECONDS]; the issuer's
    /// mdfeparam.webservice is then http://127.0.0.1:8090/. SECONDS is the time a batch takes to be
    /// processed (1 by default); a receipt consulted before that gets 105.
    /// </summary>
    class Program
    {
        const string SOAP12 = "http://www.w3.org/2003/05/soap-envelope";
        const string WSDL = "http://www.portalfiscal.inf.br/mdfe/wsdl/";

        // Folder of the path, service name (WSDL namespace) and operation name.
        static readonly string[,] Servicos = {
            { "MDFeStatusServico", "mdfeStatusServicoMDF" },
            { "MDFeConsNaoEnc", "mdfeConsNaoEnc" },
            { "MDFeRecepcao", "mdfeRecepcaoLote" },
            { "MDFeRetRecepcao", "mdfeRetRecepcao" },
            { "MDFeRecepcaoEvento", "mdfeRecepcaoEvento" },
        };

        static void Main(string[] args)
        {
            int porta = args.Length > 0 ? int.Parse(args[0]) : 8090;
            int processamento = args.Length > 1 ? int.Parse(args[1]) : 1;
            HttpListener listener = new HttpListener();
            // Plain HTTP on the loopback address with no client certificate, unlike the SEFAZ
            // services, which are reached over HTTPS and require the issuer's digital certificate
            // for the TLS connection.
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            Console.WriteLine("SEFAZ stand-in listening on http://127.0.0.1:" + porta + "/");
            Sefaz sefaz = new Sefaz(processamento);
            while (true)
            {
                // Requests are served one at a time on this thread, each answered before the next
                // is accepted, unlike the SEFAZ services, which take many callers at once.
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Atende(ctx, sefaz);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    try { Responde(ctx, 500, Envelope(new XElement(XName.Get("Fault", SOAP12),
                        new XElement(XName.Get("Code", SOAP12), new XElement(XName.Get("Value", SOAP12), "soap12:Receiver")),
                        new XElement(XName.Get("Reason", SOAP12), new XElement(XName.Get("Text", SOAP12),
                            new XAttribute(XNamespace.Xml + "lang", "pt"), e.Message))))); }
                    catch (Exception) { }
                }
            }
        }

        static void Atende(HttpListenerContext ctx, Sefaz sefaz)
        {
            string pasta = ctx.Request.Url.AbsolutePath.Trim('/').Split('/')[0];
            int i = 0;
            while (i < Servicos.GetLength(0) && !Servicos[i, 0].Equals(pasta, StringComparison.OrdinalIgnoreCase))
                i++;
            if (i == Servicos.GetLength(0))
            {
                Responde(ctx, 404, "");
                return;
            }
            string servico = Servicos[i, 0];

            XmlDocument env = new XmlDocument();
            env.PreserveWhitespace = true;
            env.Load(ctx.Request.InputStream);
            XmlElement corpo = (XmlElement)env.GetElementsByTagName("Body", SOAP12)[0];
            XmlElement dados = corpo == null ? null : Sefaz.PrimeiroElemento(corpo);
            XmlElement payload = dados == null ? null : Sefaz.PrimeiroElemento(dados);
            if (payload == null)
                throw new InvalidOperationException("Requisição sem mdfeDadosMsg");
            XmlNode cUF = env.GetElementsByTagName("cUF", WSDL + servico).Item(0);
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + servico + " <- " + payload.LocalName);

            XElement ret;
            switch (servico)
            {
                case "MDFeStatusServico": ret = sefaz.Status(payload, cUF == null ? "" : cUF.InnerText); break;
                case "MDFeConsNaoEnc": ret = sefaz.NaoEncerrados(payload, cUF == null ? "" : cUF.InnerText); break;
                case "MDFeRecepcao": ret = sefaz.RecebeLote(payload, cUF == null ? "" : cUF.InnerText); break;
                case "MDFeRetRecepcao": ret = sefaz.ConsultaRecibo(payload); break;
                default: ret = sefaz.Evento(payload); break;
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + servico + " -> cStat " + Sefaz.CStat(ret));
            Responde(ctx, 200, Envelope(new XElement(XName.Get(Servicos[i, 1] + "Result", WSDL + servico), ret)));
        }

        static string Envelope(XElement conteudo)
        {
            XElement env = new XElement(XName.Get("Envelope", SOAP12),
                new XAttribute(XNamespace.Xmlns + "soap12", SOAP12),
                new XElement(XName.Get("Body", SOAP12), conteudo));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + env.ToString(SaveOptions.DisableFormatting);
        }

        static void Responde(HttpListenerContext ctx, int codigo, string texto)
        {
            byte[] b = new UTF8Encoding(false).GetBytes(texto);
            ctx.Response.StatusCode = codigo;
            ctx.Response.ContentType = "application/soap+xml; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.OutputStream.Close();
        }
    }
}
