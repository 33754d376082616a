using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography.Xml;

namespace AssinaXML
{
    /// <summary>
    /// Signs XML documents with an X509 certificate and loads that certificate from the user's
    /// store or from a password-protected file.
    /// </summary>
    public class AssinadorXml
    {
        /// <summary>
        /// Cache of the last store certificate found while logging is on; a later request for the
        /// same serial returns it unchanged.
        /// </summary>
        static X509Certificate2 CertificadoCarregado = null;


        /// <summary>
        /// Signs every element named tagAssinar, each with its own signature appended to that
        /// element's parent. The id attribute named idRef must exist on every match, or building
        /// the reference throws.
        /// </summary>
        public static void AssinaXML_N(X509Certificate2 certificado, string tagAssinar, string idRef, ref XmlDocument doc)
        {
            XmlNodeList nodeAssinar = null;
            SignedXmlWithId signedXml = null;
            Reference reference = null;
            KeyInfo keyInfo = null;
            XmlElement xmlDigitalSignature = null;

            //Pega o nó que sera assinado
            nodeAssinar = doc.GetElementsByTagName(tagAssinar, "*");

            for (int i = 0; i < nodeAssinar.Count; i++)
            {
                signedXml = new SignedXmlWithId((XmlElement)nodeAssinar[i]);
                // Define a chave privada usada para assinar o XML.
                signedXml.SigningKey = certificado.PrivateKey;
                // This lookup uses the plain tag name, not the "*" namespace form, so it may find
                // nothing when the elements carry a namespace; then ElementoId stays null. Else the
                // fallback is the element this signature covers.
                XmlNodeList nodeCont = doc.GetElementsByTagName(tagAssinar);
                if (nodeCont != null && nodeCont.Count > 0)
                {
                    signedXml.ElementoId = (XmlElement)nodeAssinar[i];
                }

                //Cria a referência ao objeto que será assinado.  O parâmetro
                //da classe Reference contém a URI que leva ao objeito 
                //a ser assinado. Para o caso, uma referência ao XmlDocumento 
                reference = new Reference("#" + nodeAssinar[i].Attributes[idRef].Value);

                //Adiciona os tranforms utilizados para a criação assinatura
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
                // Enveloped then C14N: the signature is removed from the digest before
                // canonicalization, so appending it afterwards does not change the digest.
                reference.AddTransform(new XmlDsigC14NTransform());

                signedXml.AddReference(reference);

                //Cria o objeto KeyInfo carregado com os dados do certificado
                keyInfo = new KeyInfo();
                keyInfo.AddClause(new KeyInfoX509Data(certificado));
                //Assinatura usa o KeyInfo
                signedXml.KeyInfo = keyInfo;

                //Constrói a Signature
                signedXml.ComputeSignature();
                xmlDigitalSignature = signedXml.GetXml();

                //Adiciona esta Signature ao documento
                doc.GetElementsByTagName(tagAssinar, "*")[i].ParentNode.AppendChild(xmlDigitalSignature);
            }
        }

        /// <summary>
        /// Signs one element, or the whole document when tagAssinar is null. On a missing private
        /// key it returns with sErro set and leaves doc unchanged.
        /// </summary>
        public static void AssinaXML(X509Certificate2 certificado, string tagAssinar, string idRef, string tagAssinatura, ref XmlDocument doc, ref string sErro)
        {
            XmlNodeList nodeAssinar = null;
            SignedXmlWithId signedXml = null;
            Reference reference = null;
            KeyInfo keyInfo = null;
            XmlElement xmlDigitalSignature = null;
            int i = 0;

            // With more than one matching element and no separate signature tag, signing moves to
            // AssinaXML_N so that each element gets its own signature.
            if (tagAssinar != null && idRef != null && tagAssinatura == null)
            {
                nodeAssinar = doc.GetElementsByTagName(tagAssinar, "*");
                if (nodeAssinar.Count > 1)
                {
                    AssinaXML_N(certificado, tagAssinar, idRef, ref doc);
                    return;
                }
            }

            if (tagAssinar != null)
            {
                //Pega o nó que sera assinado
                nodeAssinar = doc.GetElementsByTagName(tagAssinar, "*");

                // Picks the first element that carries the idRef attribute. If none has it, i
                // stays 0 and the first match is signed.
                if (idRef != null)
                {
                    for (int j = 0; j < nodeAssinar.Count; j++)
                    {
                        if (nodeAssinar[j].Attributes != null && nodeAssinar[j].Attributes[idRef] != null)
                        {
                            i = j;
                            break;
                        }
                    }
                }
                // Throws when no element has the tag name, because nodeAssinar[0] is then null.
                signedXml = new SignedXmlWithId((XmlElement)nodeAssinar[i]);
            }
            else
                signedXml = new SignedXmlWithId(doc);
            try
            {
                // Define a chave privada usada para assinar o XML.
                signedXml.SigningKey = certificado.PrivateKey;
            }
            catch (NullReferenceException erro)
            {
                EmissorMDFe.Genericos.log.WriteLine("Erro (signedXml.SigningKey):" + erro.Message);
                sErro = "Certificado não encontrado.\nVerifique se o certificado está instalado.\n";
                return;
            }

            if (tagAssinar != null && idRef != null)
            {
                XmlNodeList nodeId = doc.GetElementsByTagName(tagAssinar);
                if (nodeId != null && nodeId.Count > 0)
                {
                    signedXml.ElementoId = (XmlElement)nodeId[0];
                    // The second assignment overrides the first, so the fallback element is always
                    // the one being signed.
                    signedXml.ElementoId = (XmlElement)nodeAssinar[i];
                }

                //Cria a referência ao objeto que será assinado.  O parâmetro
                //da classe Reference contém a URI que leva ao objeito 
                //a ser assinado. Para o caso, uma referência ao XmlDocumento 
                reference = new Reference("#" + nodeAssinar[i].Attributes[idRef].Value);
            }
            else
            {
                // An empty URI references the whole document, which pairs with the enveloped
                // transform.
                reference = new Reference();
                reference.Uri = "";
            }

            //Adiciona os tranforms utilizados para a criação assinatura
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform(false));
            reference.AddTransform(new XmlDsigC14NTransform());

            signedXml.AddReference(reference);

            //Cria o objeto KeyInfo carregado com os dados do certificado
            keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificado));
            //Assinatura usa o KeyInfo
            signedXml.KeyInfo = keyInfo;

            //Constrói a Signature
            signedXml.ComputeSignature();
            xmlDigitalSignature = signedXml.GetXml();


            // The signature is appended to the signed element's parent, or under the first
            // tagAssinatura element's parent when one is given. For a whole-document signature it
            // is imported and appended to the root.
            if (tagAssinar != null)
            {
                if (tagAssinatura == null)
                    doc.GetElementsByTagName(tagAssinar, "*")[i].ParentNode.AppendChild(xmlDigitalSignature);
                else
                    doc.GetElementsByTagName(tagAssinatura, "*")[0].ParentNode.AppendChild(xmlDigitalSignature);

            }
            else
                doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));
        }

        /// <summary>
        /// serialNumber is either a store serial or, when it starts with a backslash,
        /// "path;password" for a PFX file. A null argument throws at StartsWith.
        /// </summary>
        public static X509Certificate2 CarregaCertificado(string serialNumber)
        {
            if (EmissorMDFe.Genericos.log != null)
            {
                // Only the text before ';' is logged, so the file password never reaches the log.
                string serialLog = (serialNumber != null && serialNumber.IndexOf(';') >= 0) ? serialNumber.Substring(0, serialNumber.IndexOf(';')) : serialNumber;
                EmissorMDFe.Genericos.log.WriteLine("Carrega certificado: " + serialLog);
                EmissorMDFe.Genericos.log.Flush();
            }

            if (CertificadoCarregado != null && CertificadoCarregado.SerialNumber.Trim().ToUpper().Equals(serialNumber.Trim().ToUpper()))
                return CertificadoCarregado;

            X509Certificate2 x509 = null;
            X509Certificate2Collection collection = null;
            X509Store store = null;

            // Store serials are matched ignoring case and surrounding spaces.
            if (!serialNumber.StartsWith("\\"))
            {
                store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                collection = store.Certificates;

                foreach (X509Certificate2 cert in collection)
                {
                    if (cert.SerialNumber.Trim().ToUpper().Equals(serialNumber.Trim().ToUpper()))
                    {
                        x509 = cert;
                        if (EmissorMDFe.Genericos.log != null)
                        {
                            EmissorMDFe.Genericos.log.WriteLine("Certificado encontrado: " + x509.Subject);
                            CertificadoCarregado = x509;

                            EmissorMDFe.Genericos.log.Flush();
                        }

                        break;
                    }
                }

                store.Close();
            }
            else
            {
                collection = new X509Certificate2Collection();
                string[] sArq = serialNumber.Split(';');
                // Without a ';' in the argument, sArq[1] is out of range and Import throws.
                collection.Import(sArq[0], sArq[1], X509KeyStorageFlags.PersistKeySet);
                if (collection.Count > 0)
                {
                    // A file certificate is never cached, so each call reimports the file.
                    x509 = collection[0];
                }
            }

            if (x509 == null)
            {
                if (EmissorMDFe.Genericos.log != null)
                {
                    EmissorMDFe.Genericos.log.WriteLine("Certificado não encontrado");
                    EmissorMDFe.Genericos.log.Flush();
                }
            }

            return x509;
        }

        /// <summary>
        /// Returns the leaf certificate from a PFX: the first one that is not the issuer of any
        /// certificate in the file. An empty password, a missing file or any exception gives null.
        /// </summary>
        public static X509Certificate2 CarregaCertificado(string arquivo, string senha)
        {
            // The install folder's certificados\ is under the user's home off Windows.
            arquivo = EmissorMDFe.Genericos.MapeiaPasta(arquivo);
            try
            {
                if (senha.Trim().Length == 0)
                {
                    EmissorMDFe.Genericos.log.WriteLine("Senha do certificado vazia.");
                    return null;
                }

                EmissorMDFe.Genericos.log.WriteLine("Carregando certificado: " + arquivo);

                if (System.IO.File.Exists(arquivo.Trim()))
                {
                    EmissorMDFe.Genericos.log.WriteLine("Certificado encontrado: " + arquivo);
                }
                else
                {
                    EmissorMDFe.Genericos.log.WriteLine("Certificado nao encontrado: " + arquivo);
                    return null;
                }

                X509Certificate2Collection certificateCollection = new X509Certificate2Collection();
                // The key is persisted in the machine key store; that store may need more rights
                // than the user store.
                X509KeyStorageFlags keyStorageFlag = (X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
                certificateCollection.Import(arquivo, senha, keyStorageFlag);
                foreach (X509Certificate2 certificate in certificateCollection)
                {
                    string subjectName = certificate.GetName();
                    bool isIssuer = false;
                    foreach (X509Certificate2 cert in certificateCollection)
                    {
                        string issuerName = cert.GetIssuerName();
                        if (issuerName.Equals(subjectName))
                        {
                            isIssuer = true;
                            break;
                        }
                    }
                    if (!isIssuer)
                    {
                        return certificate;
                    }
                }

                return null;
            }
            catch (Exception erro)
            {
                EmissorMDFe.Genericos.log.WriteLine("ERRO ao carregar certificado: " + arquivo);
                EmissorMDFe.Genericos.log.WriteLine("  " + erro.ToString());
                return null;
            }
        }
    }
}
