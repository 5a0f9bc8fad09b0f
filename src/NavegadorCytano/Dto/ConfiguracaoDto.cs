/*
 * Plain settable data classes: a list of site settings plus one integer default, where each site
 * holds address, port, certificate, password, folder and script strings, and prints as its Url.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace NavegadorCytano.Dto
{
    public class ConfiguracaoDto
    {
        /// <summary>
        /// Starts as an empty list, so a new instance can be enumerated without a null check.
        /// </summary>
        public List<SiteConfiguracao> Sites { get; set; } = new List<SiteConfiguracao>();
        public int SitePadrao { get; set; }
    }
    public class SiteConfiguracao
    {
        public string Nome { get; set; }
        public string Url { get; set; }
        public string UrlCertificado { get; set; }
        public string Senha { get; set; }
        public int Porta { get; set; }
        public X509Certificate2 Certificado { get; set; }
        public string PastaDownload { get; set; }
        public string SeletorEntrarGovBr { get; set; }
        public bool EntrarGovBrEmAngular { get; set; }
        public string NomeArquivoScript { get; set; }
        public override string ToString()
        {
            // A Url of exactly "*" prints as an empty string; any other value, including null, is
            // returned as is.
            if (Url == "*")
                return "";
            else
                return Url;
        }
    }
}
