using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EmissorMDFe
{
    /// <summary>
    /// Reads and writes keys of an INI file ([SECAO] then Chave=Valor lines) in managed code. The
    /// folder goes through Genericos.MapeiaPasta, so the fixed install folder also works off
    /// Windows. A missing file, section or key gives the default.
    /// </summary>
    public class IniFile
    {
        private readonly string arquivo;

        public IniFile(string pasta, string nomeArquivo)
        {
            arquivo = Path.Combine(Genericos.MapeiaPasta(pasta.TrimEnd('\\') + "\\"), nomeArquivo);
        }

        public string IniReadString(string secao, string chave, string padrao)
        {
            List<string> linhas = LeLinhas();
            int i = PosicaoChave(linhas, secao, chave);
            if (i < 0)
                return padrao;
            return linhas[i].Substring(linhas[i].IndexOf('=') + 1).Trim();
        }

        public int IniReadInt(string secao, string chave, int padrao)
        {
            int valor;
            return int.TryParse(IniReadString(secao, chave, ""), out valor) ? valor : padrao;
        }

        public void IniWriteString(string secao, string chave, string valor)
        {
            List<string> linhas = LeLinhas();
            int i = PosicaoChave(linhas, secao, chave);
            string linha = chave + "=" + valor;
            if (i >= 0)
                linhas[i] = linha;
            else
            {
                int s = linhas.FindIndex(l => l.Trim().Equals("[" + secao + "]", StringComparison.OrdinalIgnoreCase));
                if (s < 0)
                {
                    linhas.Add("[" + secao + "]");
                    linhas.Add(linha);
                }
                else
                {
                    // the new key goes after the last key of its section
                    int fim = s + 1;
                    while (fim < linhas.Count && !linhas[fim].Trim().StartsWith("["))
                        fim++;
                    while (fim > s + 1 && linhas[fim - 1].Trim() == "")
                        fim--;
                    linhas.Insert(fim, linha);
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
            File.WriteAllLines(arquivo, linhas.ToArray(), Encoding.Default);
        }

        public void IniWriteInt(string secao, string chave, int valor)
        {
            IniWriteString(secao, chave, valor.ToString());
        }

        private List<string> LeLinhas()
        {
            if (!File.Exists(arquivo))
                return new List<string>();
            return new List<string>(File.ReadAllLines(arquivo, Encoding.Default));
        }

        /// <summary>
        /// Index of the line holding the key inside the section, or -1.
        /// </summary>
        private static int PosicaoChave(List<string> linhas, string secao, string chave)
        {
            bool naSecao = false;
            for (int i = 0; i < linhas.Count; i++)
            {
                string l = linhas[i].Trim();
                if (l.StartsWith("["))
                    naSecao = l.Equals("[" + secao + "]", StringComparison.OrdinalIgnoreCase);
                else if (naSecao && l.IndexOf('=') > 0 && l.Substring(0, l.IndexOf('=')).Trim().Equals(chave, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
