// Stand-in for a class the PDF library port (iTextSharp.LGPLv2.Core) lacks: BarcodeQRCode. The QR
// matrix comes from the QRCoder package.
using System.Collections;
using QRCoder;

namespace iTextSharp.text.pdf
{
    /// <summary>
    /// A QR code of the given text as a black and white image of largura by altura points.
    /// </summary>
    public class BarcodeQRCode
    {
        private readonly string texto;
        private readonly int largura;
        private readonly int altura;

        // The encoding hints are not used: QRCoder picks the mode and version from the text.
        public BarcodeQRCode(string texto, int largura, int altura, IDictionary dicas)
        {
            this.texto = texto;
            this.largura = largura;
            this.altura = altura;
        }

        /// <summary>
        /// One pixel a module, quiet zone included, 1 bit a pixel (0 is black), scaled to the
        /// requested size.
        /// </summary>
        public Image GetImage()
        {
            using (QRCodeGenerator gerador = new QRCodeGenerator())
            using (QRCodeData dados = gerador.CreateQrCode(texto, QRCodeGenerator.ECCLevel.M))
            {
                int lado = dados.ModuleMatrix.Count;
                int bytesLinha = (lado + 7) / 8;
                byte[] pixels = new byte[bytesLinha * lado];
                for (int y = 0; y < lado; y++)
                    for (int x = 0; x < lado; x++)
                        if (!dados.ModuleMatrix[y][x])
                            pixels[y * bytesLinha + x / 8] |= (byte)(0x80 >> (x % 8));
                Image imagem = Image.GetInstance(lado, lado, 1, 1, pixels);
                imagem.ScaleAbsolute(largura, altura);
                return imagem;
            }
        }
    }
}
