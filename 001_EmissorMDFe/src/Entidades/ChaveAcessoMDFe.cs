/*
 * Builds and checks 44-character access keys. GerachaveAcesso pads or cuts each part to its fixed
 * width (2+4+14+2+3+9+1+8 = 43 characters) and appends a modulo-11 check digit computed over them.
 * ValidaChaveAcesso recomputes that digit from the first 43 characters and compares it with the
 * 44th.
 */
using System;
using System.Text;

namespace EmissorMDFe.Entidades
{
    public class ChaveAcessoMDFe
    {
        public static string GerachaveAcesso(string cUF, string dataAAMM, string cnpj, string modelo, string serie, string numero, string tpEmis, string codNumerico)
        {
            StringBuilder chavenfe = new StringBuilder();

            chavenfe.Append(lpadTo(cUF, 2, '0'));
            chavenfe.Append(lpadTo(dataAAMM, 4, '0'));
            chavenfe.Append(lpadTo(cnpj, 14, '0'));
            chavenfe.Append(lpadTo(modelo, 2, '0'));
            chavenfe.Append(lpadTo(serie, 3, '0'));
            chavenfe.Append(lpadTo(numero, 9, '0'));
            chavenfe.Append(lpadTo(tpEmis, 1, '0'));
            chavenfe.Append(lpadTo(codNumerico, 8, '0'));
            chavenfe.Append(RetornaDV(chavenfe.ToString()));

            return chavenfe.ToString();
        }

        public static string lpadTo(string input, int width, char ch)
        {
            string retorno = "";
            StringBuilder entrada = new StringBuilder(input.Trim());
            while (entrada.Length < width)
                entrada.Insert(0, ch);
            retorno = entrada.ToString();
            // Zeros are added on the left after trimming, and longer input keeps its leftmost
            // characters. For example, " 7" at width 2 gives "07" and "12345" at width 3 gives
            // "123". A null input throws at Trim.
            if (retorno.Length > width)
            { retorno = retorno.Substring(0, width); }
            return retorno;
        }

        public static int RetornaDV(String chave)
        {
            int soma = 0;
            // Weights run from 2 to 9 starting at the rightmost digit, then restart at 2. For
            // "12": 2×2 + 1×3 = 7.
            int peso = 2;
            for (int i = 0; i < chave.Length; i++)
            {
                soma = soma + (chave[chave.Length - 1 - i] - 48) * peso;
                peso++;
                if (peso == 10)
                    peso = 2;
            }

            int resto = soma % 11;

            int retorno;

            // Remainders 0 and 1 give 0 and any other gives 11 − remainder, so the digit is always
            // 0–9. For the sum 7 above, 7 % 11 = 7 and the digit is 4.
            switch (resto)
            {
                case 0:
                    retorno = 0;
                    break;
                case 1:
                    retorno = 0;
                    break;
                default:
                    retorno = 11 - resto;
                    break;
            }
            return retorno;
        }

        public static bool ValidaChaveAcesso(string chave)
        {
            // Only the first 44 characters matter. A 44th character that is not a digit makes
            // Convert.ToInt32 throw.
            if (chave.Length < 44)
                return false;
            string chave43 = chave.Substring(0, 43);
            int dv = Convert.ToInt32(chave.Substring(43, 1));
            if (RetornaDV(chave43).Equals(dv))
                return true;
            else return false;
        }
    }
}
