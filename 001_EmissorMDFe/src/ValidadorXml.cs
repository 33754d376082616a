using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace EmissorMDFe
{
    /// <summary>
    /// Validates an XML document against one of the MDF-e schemas shipped in the schemas folder
    /// beside the program.
    /// </summary>
    public static class ValidadorXml
    {
        /// <summary>
        /// Throws with every validation error found when doc does not conform to the schema file
        /// xsdFile of namespace ns; returns quietly when it does.
        /// </summary>
        public static void ValidaXML(string ns, string xsdFile, XmlDocument doc)
        {
            string arquivo = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schemas"), xsdFile);
            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.Add(ns, arquivo);

            StringBuilder erros = new StringBuilder();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = schemas;
            // Warnings included: an element the schema does not declare (a wrong root) is only a
            // warning otherwise.
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.ValidationEventHandler += delegate(object sender, ValidationEventArgs e)
            {
                erros.AppendLine(e.Message);
            };

            using (XmlReader reader = XmlReader.Create(new StringReader(doc.OuterXml), settings))
            {
                while (reader.Read())
                {
                }
            }

            if (erros.Length > 0)
                throw new XmlSchemaValidationException("XML inválido (" + xsdFile + "):\n" + erros.ToString());
        }
    }
}
