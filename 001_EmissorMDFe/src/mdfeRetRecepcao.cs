/*
 * Queries the MDF-e receipt-status web service for one MDF-e and records the reply. Envia builds a
 * consReciMDFe request from the stored environment type and receipt number, loads the issuer's
 * client certificate and sends the request. It then reads cStat, xMotivo, chMDFe, dhRecbto, nProt
 * and digVal from the infProt element of the reply, or from the root retConsReciMDFe when infProt
 * is absent. The values are written as history and history-return rows, the mapped internal status
 * is stored on the MDF-e, and status 4 also stores the full reply. Callers construct the class
 * with the MDF-e id and then call Envia, which reports its results through ref parameters.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using EmissorMDFe;
using EmissorMDFe.Entidades;
using AssinaXML;

namespace EmissorMDFe
{
    public class mdfeRetRecepcao
    {
        /// <summary>
        /// Request buffer, created anew on each Envia call, written first and then read back from
        /// position zero.
        /// </summary>
        private Stream reqBuffer;
        private StreamWriter xmlWriter;
        /// <summary>
        /// Id of the MDF-e being queried; it keys the nRec lookup and every history and status
        /// write.
        /// </summary>
        private int idMDFe;

        public mdfeRetRecepcao(int pidMDFe)
        {
            idMDFe = pidMDFe;
        }
        /// <summary>
        /// Returns true only when cStat maps to an internal status id above zero. It returns false
        /// when the general parameters are missing, when a history-return write fails, or when the
        /// mapped id is not positive. pnRec may come back filled in, pidStatus receives the mapped
        /// id and psMensagem the text for the user.
        /// </summary>
        public Boolean Envia(ref String pnRec, ref int pidStatus, ref String psMensagem)
        {
            EmissorMDFe.Entidades.TmdfeParam.ParamGerais _PG = new 
                EmissorMDFe.Entidades.TmdfeParam.ParamGerais();
            // The general parameters are looked up by the issuer's CNPJ and supply the
            // environment, certificate, password and web-service base URL, so nothing can be sent
            // without them.
            _PG = EmissorMDFe.Entidades.TmdfeParam.selecionaParamGerais(Genericos.dadosEmitente.Cnpj);
            if (_PG == null)
            {
                psMensagem = "Parâmetros Gerais não preenchidos";
                return false;
            }
            string TpAmb = _PG.tpAmb.ToString().Trim();
            // An empty receipt number is replaced by the last "nRec" value recorded for this
            // MDF-e, and because pnRec is passed by ref the caller sees that value too.
            if (pnRec == "") 
            {
                pnRec = EmissorMDFe.Entidades.TmdfeHistRetorno.UltParam(idMDFe, "nRec").Trim();
            }
            reqBuffer = new MemoryStream(512000);
            xmlWriter = new StreamWriter(reqBuffer, Encoding.UTF8);

            // tpAmb and nRec are concatenated into the text unescaped, so they must not contain
            // XML markup characters.
            xmlWriter.WriteLine("<consReciMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">");
            xmlWriter.WriteLine("<tpAmb>" + TpAmb + "</tpAmb>");
            xmlWriter.WriteLine("<nRec>" + pnRec + "</nRec>");
            xmlWriter.WriteLine("</consReciMDFe>");

            // Flush is needed before reading back; otherwise the writer's buffered text is not yet
            // in the MemoryStream.
            xmlWriter.Flush();

            StreamReader sr = new StreamReader(reqBuffer, Encoding.UTF8);
            // Writing left the position at the end, and without this seek ReadToEnd would return
            // an empty string.
            reqBuffer.Seek(0, SeekOrigin.Begin);
            String strXml = sr.ReadToEnd();
            Genericos.GravaLog(strXml);
            Genericos.GravaLog(" - " + DateTime.Now + "xml RetRecepcao: \n");
            Genericos.GravaLog(strXml);
            
            XmlDocument xmlDoc = new XmlDocument();
            // A parse failure is only logged, and the method goes on to load the certificate and
            // send.
            try
            {
                xmlDoc.LoadXml(strXml);
                // The relative path puts the copy in the process's current working directory,
                // overwriting it on each call.
                xmlDoc.Save("xml.xml");
            }
            catch (Exception e)
            {
                Genericos.GravaLog("Erro ao carregar xml: ");
                Genericos.GravaLog(e.Message);
            }
            X509Certificate2 x509 = null;
            //CARREGANDO CERTIFICADO
            EmissorMDFe.Entidades.Criptografia _Criptografia =
                new EmissorMDFe.Entidades.Criptografia();
            String SenhaCert = "";
            SenhaCert = _Criptografia.Desencripta(_PG.senhacert.Trim());
            // A certificate name containing ".pfx" is loaded from a file in the fixed certificate
            // folder with the decrypted password; any other name is passed on alone.
            if (_PG.seriecertificado.Trim().ToLower().Contains(".pfx"))
                x509 = AssinaXML.AssinadorXml.CarregaCertificado("C:\\Beltaro Sistemas\\MDFe\\certificados\\" + _PG.seriecertificado.Trim(), SenhaCert);
            else
                x509 = AssinaXML.AssinadorXml.CarregaCertificado(_PG.seriecertificado.Trim());
            // The service path is appended directly, so the configured webservice value must end
            // with a path separator.
            String URL = _PG.webservice.Trim() + "MDFeRetRecepcao/MDFeRetRecepcao.asmx";
            Genericos.GravaLog("URL: " + URL);
            //grava o log pra sincronizar os eventos.
            Genericos.log.Flush();

            RetRecepcao.MDFeRetRecepcao retRet = new RetRecepcao.MDFeRetRecepcao();
            retRet.Url = URL;
            retRet.ClientCertificates.Add(x509);
            //cabeçalho
            retRet.mdfeCabecMsgValue = new RetRecepcao.mdfeCabecMsg();
            // cUF carries the IBGE numeric code of the issuer's state, sent as text.
            retRet.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
            retRet.mdfeCabecMsgValue.versaoDados = "3.00";

            // The request text has no XML declaration, so FirstChild is the consReciMDFe element
            // itself.
            XmlNode ptrNode = xmlDoc.FirstChild;
            Genericos.GravaLog("enviando...");
            XmlNode resposta = retRet.mdfeRetRecepcao(ptrNode);
            String XXMLResposta = resposta.OuterXml;
            Genericos.GravaLog("resposta: ");
            Genericos.GravaLog(XXMLResposta);
            Genericos.log.Flush();
            //tratando a resposta, dizendo se autorizou ou negou.
            xmlDoc.LoadXml(resposta.OuterXml);

            // The "*" namespace argument matches infProt in any namespace, and only the first
            // match is used.
            XmlNodeList nodeLstReturn = xmlDoc.GetElementsByTagName("infProt", "*");
            XmlNode retEnvi = nodeLstReturn[0];
            int idret = 0;
            int status = 0;
            String motivo = "";
            String chNFe = "";
            String dhRecbto = "";
            String nProt = "";
            String digVal = "";

            if (retEnvi == null)
            {
                nodeLstReturn = xmlDoc.GetElementsByTagName("retConsReciMDFe", "*");
                retEnvi = nodeLstReturn[0];
            }

            if (retEnvi != null)
            {
                // Only the direct children of the chosen node are scanned, and if a tag repeats,
                // the last occurrence wins.
                retEnvi = retEnvi.FirstChild;

                while (retEnvi != null)
                {
                    if (retEnvi.LocalName.Equals("cStat"))
                    {
                        // int.Parse throws on a non-numeric cStat, and that exception leaves Envia
                        // uncaught.
                        status = int.Parse(retEnvi.InnerText);
                    }
                    if (retEnvi.LocalName.Equals("xMotivo"))
                    {
                        motivo = retEnvi.InnerText.Trim();
                    }
                    if (retEnvi.LocalName.Equals("chMDFe"))
                    {
                        chNFe = retEnvi.InnerText.Trim();
                    }
                    if (retEnvi.LocalName.Equals("dhRecbto"))
                    {
                        dhRecbto = retEnvi.InnerText.Trim();
                    }
                    if (retEnvi.LocalName.Equals("nProt"))
                    {
                        nProt = retEnvi.InnerText.Trim();
                    }
                    if (retEnvi.LocalName.Equals("digVal"))
                    {
                        digVal = retEnvi.InnerText.Trim();
                    }

                    retEnvi = retEnvi.NextSibling;
                }
            }
            else
            {
                // status stays 0 here; this message survives only if the id mapped from 0 is not
                // positive, because a positive id overwrites psMensagem below.
                psMensagem = "Retorno inesperado: \n\n" + resposta.OuterXml;
            }
            // Mapping happens before the branch, so pidStatus is set even when no cStat was read.
            pidStatus = EmissorMDFe.Entidades.TmdfeStasef.RetornaidStatus(status);
            //valida status
            if (status > 0)
            {
                //Grava Historico
                pidStatus = EmissorMDFe.Entidades.TmdfeStasef.RetornaidStatus(status);
                // The history row is created first; its id comes back in idret and links every
                // history-return row written below.
                EmissorMDFe.Entidades.TmdfeHistorico.GravaHistorico(idMDFe,
                    pidStatus, 
                    ref idret);
                
                //Grava HistRetorno
                if (status != 0)
                {
                    // Each non-empty field becomes one name/value row. The first failed write
                    // returns false before the status is stored on the MDF-e.
                    if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe,
                        idret,
                        Genericos.retSQLString("cStat"),
                        Genericos.retSQLString(status.ToString())))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }
                }
                if (motivo != "")
                {
                    if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe,
                        idret,
                        Genericos.retSQLString("xMotivo"),
                        Genericos.retSQLString(motivo.ToString())))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }
                }
                if (chNFe != "")
                {
                    if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe,
                        idret,
                        Genericos.retSQLString("chMDFe"),
                        Genericos.retSQLString(chNFe)))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }
                }
                if (dhRecbto != "")
                {
                    if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe,
                        idret,
                        Genericos.retSQLString("dhRecbto"),
                        Genericos.retSQLString(dhRecbto)))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }
                }
                if (nProt != "")
                {
                    if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe,
                        idret,
                        Genericos.retSQLString("nProt"),
                        Genericos.retSQLString(nProt)))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }
                }
                if (digVal != "")
                {
                    if (!EmissorMDFe.Entidades.TmdfeHistRetorno.GravaHistRetorno(idMDFe,
                        idret,
                        Genericos.retSQLString("digVal"),
                        Genericos.retSQLString(digVal)))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }
                }

            }//Fim grava historico

            // The status is stored on the MDF-e only for a positive mapped id.
            if (pidStatus > 0)
            {
                EmissorMDFe.Entidades.Tmdfe.GravaStatus(idMDFe, pidStatus);

                // Internal status 4 also stores the whole reply XML as the protocol.
                if (pidStatus == 4)
                {
                    EmissorMDFe.Entidades.TmdfeXml.GravaXmlProt(idMDFe, resposta.OuterXml);
                }
                // For example, pidStatus 4, cStat 100 and motivo "X" give "Status MDF-e: 4 -
                // <description>", two line breaks, then "Status SEFAZ: 100 - X".
                psMensagem = "Status MDF-e: " + pidStatus + " - " + 
                    EmissorMDFe.Entidades.TmdfeStatus.RetornaDescricaoStatus(pidStatus) +
                    "\n\nStatus SEFAZ: " + status + " - " + motivo;
                return true;
            }
            else
                return false;
            }
        }
}
