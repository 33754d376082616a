// Stand-in for the tax authority's (SEFAZ) MDF-e web services: the answers, computed from the requests and the in-memory state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;

namespace SefazStub
{
    /// <summary>
    /// Keeps the receipts, the authorised manifests and the registered events of this run, and
    /// answers each service from them. Nothing is kept after the program stops.
    /// </summary>
    class Sefaz
    {
        const string MDFE = "http://www.portalfiscal.inf.br/mdfe";
        static readonly XNamespace ns = MDFE;
        const string VER_APLIC = "STUB_MDFE_1.0";

        class Manifesto
        {
            public string Chave, Cnpj, NProt;
            public bool Cancelado, Encerrado;
        }

        class Recibo
        {
            public string TpAmb, CUF;
            public XElement ProtMDFe;
            public DateTime Processado;
        }

        readonly Dictionary<string, Manifesto> manifestos = new Dictionary<string, Manifesto>();
        readonly Dictionary<string, Recibo> recibos = new Dictionary<string, Recibo>();
        readonly HashSet<string> eventos = new HashSet<string>();
        long seqRecibo, seqProtocolo;
        readonly int processamento;

        // processamento: the seconds a batch takes before its receipt gives the verdict.
        public Sefaz(int processamento)
        {
            this.processamento = processamento;
        }

        static readonly Dictionary<string, string> TiposEvento = new Dictionary<string, string> {
            { "110111", "Cancelamento" },
            { "110112", "Encerramento" },
            { "110114", "Inclusão de Condutor" },
            { "110116", "Pagamento da Operação de Transporte" },
        };

        // consStatServMDFe -> retConsStatServMDFe
        public XElement Status(XmlElement req, string cUF)
        {
            // In this stub the status service always answers 107 with tMed 1, whatever the
            // request. The real service can also report that it is paralysed, with 108 or 109.
            return new XElement(ns + "retConsStatServMDFe", new XAttribute("versao", "3.00"),
                E("tpAmb", Texto(req, "tpAmb")), E("verAplic", VER_APLIC),
                E("cStat", "107"), E("xMotivo", "Serviço em Operação"),
                E("cUF", cUF), E("dhRecbto", Agora()), E("tMed", "1"));
        }

        // consMDFeNaoEnc -> retConsMDFeNaoEnc: the authorised manifests of the CNPJ that are
        // neither closed nor cancelled.
        public XElement NaoEncerrados(XmlElement req, string cUF)
        {
            string cnpj = Texto(req, "CNPJ");
            List<Manifesto> abertos = manifestos.Values
                .Where(m => m.Cnpj == cnpj && !m.Cancelado && !m.Encerrado).ToList();
            return new XElement(ns + "retConsMDFeNaoEnc", new XAttribute("versao", "3.00"),
                E("tpAmb", Texto(req, "tpAmb")), E("verAplic", VER_APLIC),
                abertos.Count > 0 ? E("cStat", "111") : E("cStat", "112"),
                E("xMotivo", abertos.Count > 0 ? "Consulta não encerrados localizou MDF-e"
                                               : "Consulta não encerrados não localizou MDF-e"),
                E("cUF", cUF),
                abertos.Select(m => E("infMDFe", E("chMDFe", m.Chave), E("nProt", m.NProt))));
        }

        // enviMDFe -> retEnviMDFe (103 and a receipt). The manifest is judged now; the verdict is
        // handed out by ConsultaRecibo once the processing time has passed.
        public XElement RecebeLote(XmlElement req, string cUF)
        {
            XmlElement inf = (XmlElement)req.GetElementsByTagName("infMDFe", MDFE).Item(0);
            string tpAmb = Texto(req, "tpAmb");
            if (cUF == "")
                cUF = Texto(req, "cUF");
            if (req.LocalName != "enviMDFe" || inf == null)
                return new XElement(ns + "retEnviMDFe", new XAttribute("versao", "3.00"),
                    E("tpAmb", tpAmb), E("cUF", cUF), E("verAplic", VER_APLIC),
                    E("cStat", "225"), E("xMotivo", "Rejeição: Falha no Schema XML do MDF-e"));

            string chave = inf.GetAttribute("Id").Replace("MDFe", "");
            string cnpj = Texto(inf, "CNPJ");
            string cStat, xMotivo;
            string nProt = null, digVal = null;
            Manifesto existente;
            // In this stub a manifest is judged only on its signature, how its key is composed,
            // its check digit and duplicates, in that order, and the first failure decides the
            // verdict. The real service also applies schema, certificate and many business rules,
            // so a manifest authorised here can still be rejected there. Example: a 44-digit key
            // whose digits 7 to 20 differ from the emitter's CNPJ gives 227 before the check digit
            // is tested.
            if (!AssinaturaValida(req))
            {
                cStat = "297"; xMotivo = "Rejeição: Assinatura difere do calculado";
            }
            else if (chave.Length != 44 || !chave.All(char.IsDigit) || chave.Substring(0, 2) != Texto(inf, "cUF")
                     || chave.Substring(6, 14) != cnpj || chave.Substring(20, 2) != Texto(inf, "mod"))
            {
                cStat = "227"; xMotivo = "Rejeição: Chave de Acesso do Campo Id difere da concatenação dos campos correspondentes";
            }
            else if (DigitoChave(chave.Substring(0, 43)) != chave[43] - '0')
            {
                cStat = "253"; xMotivo = "Rejeição: Digito Verificador da chave de acesso composta inválido";
            }
            else if (manifestos.TryGetValue(chave, out existente))
            {
                cStat = "204"; xMotivo = "Rejeição: Duplicidade de MDF-e [nProt:" + existente.NProt + "]";
            }
            else
            {
                nProt = NovoProtocolo(cUF);
                digVal = Texto(req, "DigestValue", SignedXml.XmlDsigNamespaceUrl);
                manifestos[chave] = new Manifesto { Chave = chave, Cnpj = cnpj, NProt = nProt };
                cStat = "100"; xMotivo = "Autorizado o uso do MDF-e";
            }

            // The receipt number is 15 digits: the two-digit state code, "1" and a 12-digit
            // sequence. Example: cUF "35" and the first batch give 351000000000001.
            string nRec = cUF.PadLeft(2, '0') + "1" + (++seqRecibo).ToString().PadLeft(12, '0');
            string dhRecbto = Agora();
            recibos[nRec] = new Recibo {
                TpAmb = tpAmb, CUF = cUF, Processado = DateTime.Now.AddSeconds(processamento),
                ProtMDFe = new XElement(ns + "protMDFe", new XAttribute("versao", "3.00"),
                    new XElement(ns + "infProt", nProt == null ? null : new XAttribute("Id", "MDFe" + nProt),
                        E("tpAmb", tpAmb), E("verAplic", VER_APLIC), E("chMDFe", chave), E("dhRecbto", dhRecbto),
                        nProt == null ? null : E("nProt", nProt), digVal == null ? null : E("digVal", digVal),
                        E("cStat", cStat), E("xMotivo", xMotivo)))
            };
            return new XElement(ns + "retEnviMDFe", new XAttribute("versao", "3.00"),
                E("tpAmb", tpAmb), E("cUF", cUF), E("verAplic", VER_APLIC),
                E("cStat", "103"), E("xMotivo", "Arquivo recebido com sucesso"),
                E("infRec", E("nRec", nRec), E("dhRecbto", dhRecbto), E("tMed", processamento)));
        }

        // consReciMDFe -> retConsReciMDFe: 104 with the verdict, 105 while the batch is still being
        // processed, or 106 for an unknown receipt.
        public XElement ConsultaRecibo(XmlElement req)
        {
            string nRec = Texto(req, "nRec");
            Recibo r;
            if (!recibos.TryGetValue(nRec, out r))
                return new XElement(ns + "retConsReciMDFe", new XAttribute("versao", "3.00"),
                    E("tpAmb", Texto(req, "tpAmb")), E("verAplic", VER_APLIC), E("nRec", nRec),
                    E("cStat", "106"), E("xMotivo", "Rejeição: Recibo não encontrado"), E("cUF", ""));
            // The verdict is withheld until the time set in the constructor has passed, so a
            // client has to poll and accept 105 in the meantime.
            bool processado = DateTime.Now >= r.Processado;
            return new XElement(ns + "retConsReciMDFe", new XAttribute("versao", "3.00"),
                E("tpAmb", r.TpAmb), E("verAplic", VER_APLIC), E("nRec", nRec),
                E("cStat", processado ? "104" : "105"), E("xMotivo", processado ? "Arquivo processado" : "Lote em processamento"),
                E("cUF", r.CUF), processado ? r.ProtMDFe : null);
        }

        // eventoMDFe -> retEventoMDFe: 135 and the manifest's new state, or the rejection that
        // follows from that state.
        public XElement Evento(XmlElement req)
        {
            XmlElement inf = (XmlElement)req.GetElementsByTagName("infEvento", MDFE).Item(0);
            string chave = Texto(req, "chMDFe"), tpEvento = Texto(req, "tpEvento");
            string nSeq = Texto(req, "nSeqEvento").TrimStart('0');
            string cStat, xMotivo, nProt = null;
            string xEvento;
            TiposEvento.TryGetValue(tpEvento, out xEvento);
            Manifesto m;
            if (inf == null || !AssinaturaValida(req))
            {
                cStat = "297"; xMotivo = "Rejeição: Assinatura difere do calculado";
            }
            else if (inf.GetAttribute("Id") != "ID" + tpEvento + chave + nSeq.PadLeft(2, '0'))
            {
                cStat = "628"; xMotivo = "Rejeição: Erro Atributo ID do evento não corresponde a concatenação dos campos (\"ID\" + tpEvento + chMDFe + nSeqEvento)";
            }
            else if (!manifestos.TryGetValue(chave, out m))
            {
                cStat = "217"; xMotivo = "Rejeição: MDF-e não consta na base de dados da SEFAZ";
            }
            else if (m.Cnpj != Texto(req, "CNPJ"))
            {
                cStat = "632"; xMotivo = "Rejeição: Autor do evento diverge do emissor do MDF-e";
            }
            else if (eventos.Contains(chave + tpEvento + nSeq))
            {
                cStat = "631"; xMotivo = "Rejeição: Duplicidade de evento";
            }
            else if (xEvento == null)
            {
                cStat = "629"; xMotivo = "Rejeição: Tipo de evento não permitido";
            }
            else if (m.Cancelado)
            {
                cStat = "218"; xMotivo = "Rejeição: MDF-e já está cancelado na base de dados da SEFAZ";
            }
            else if (m.Encerrado)
            {
                cStat = "609"; xMotivo = "Rejeição: MDF-e já está encerrado na base de dados da SEFAZ";
            }
            else if ((tpEvento == "110111" || tpEvento == "110112") && Texto(req, "nProt") != m.NProt)
            {
                cStat = "222"; xMotivo = "Rejeição: Protocolo de Autorização de Uso difere do cadastrado";
            }
            else
            {
                if (tpEvento == "110111")
                    m.Cancelado = true;
                if (tpEvento == "110112")
                    m.Encerrado = true;
                eventos.Add(chave + tpEvento + nSeq);
                nProt = NovoProtocolo(Texto(req, "cOrgao"));
                cStat = "135"; xMotivo = "Evento registrado e vinculado a MDF-e";
            }
            return new XElement(ns + "retEventoMDFe", new XAttribute("versao", "3.00"),
                new XElement(ns + "infEvento", nProt == null ? null : new XAttribute("Id", "ID" + nProt),
                    E("tpAmb", Texto(req, "tpAmb")), E("verAplic", VER_APLIC), E("cOrgao", Texto(req, "cOrgao")),
                    E("cStat", cStat), E("xMotivo", xMotivo), E("chMDFe", chave),
                    E("tpEvento", tpEvento), E("xEvento", xEvento ?? ""), E("nSeqEvento", Texto(req, "nSeqEvento")),
                    E("dhRegEvento", Agora()), nProt == null ? null : E("nProt", nProt)));
        }

        /// <summary>
        /// Checks the XML signature on a copy of the payload in a document of its own, so that the
        /// SOAP envelope's namespaces stay out of the canonical form.
        /// </summary>
        static bool AssinaturaValida(XmlElement payload)
        {
            XmlDocument copia = new XmlDocument();
            copia.PreserveWhitespace = true;
            copia.AppendChild(copia.ImportNode(payload, true));
            XmlNodeList assinaturas = copia.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (assinaturas.Count != 1)
                return false;
            try
            {
                SignedXml sx = new SignedXml(copia);
                sx.LoadXml((XmlElement)assinaturas[0]);
                // CheckSignature uses the key carried in the signature's own KeyInfo. This stub
                // does not check who issued the certificate or whether it belongs to the CNPJ,
                // while the real service rejects certificates that fail those checks.
                return sx.CheckSignature();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Signature check: " + e.Message);
                return false;
            }
        }

        // Modulo 11 over weights 2..9 from the right; a remainder of 0 or 1 gives 0.
        static int DigitoChave(string chave43)
        {
            int soma = 0, peso = 2;
            for (int i = chave43.Length - 1; i >= 0; i--)
            {
                soma += (chave43[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        // 15 digits: "9", the state code, the year and a sequence.
        string NovoProtocolo(string cUF)
        {
            return "9" + cUF.PadLeft(2, '0') + DateTime.Now.ToString("yy") + (++seqProtocolo).ToString().PadLeft(10, '0');
        }

        public static XmlElement PrimeiroElemento(XmlNode pai)
        {
            foreach (XmlNode n in pai.ChildNodes)
                if (n is XmlElement)
                    return (XmlElement)n;
            return null;
        }

        public static string CStat(XElement ret)
        {
            XElement c = ret.Descendants(ns + "cStat").LastOrDefault();
            return c == null ? "" : c.Value;
        }

        static string Texto(XmlElement e, string nome, string nsUri = MDFE)
        {
            XmlNode n = e.GetElementsByTagName(nome, nsUri).Item(0);
            return n == null ? "" : n.InnerText.Trim();
        }

        static XElement E(string nome, params object[] conteudo)
        {
            return new XElement(ns + nome, conteudo);
        }

        static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }
    }
}
