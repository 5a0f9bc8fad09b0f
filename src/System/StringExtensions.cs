using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System
{
    public static class StringExtensions
    {
        public static bool IsValidEmail(this String email)
        {
            string pattern = @"^[a-zA-Z0-9_.+-]+@[a-zA-Z0-9-]+\.[a-zA-Z0-9-.]+$";
            return Regex.IsMatch(email, pattern);
        }
        
        /// <summary>
        /// Replaces literal six-character text such as backslash-u003C, not real characters, and
        /// only in these exact uppercase forms, because String.Replace is ordinal; a lowercase
        /// backslash-u003c is left as it is.
        /// </summary>
        public static string DecodeEscapedHtml(this string escapedHtml)
        {
            // Substituir sequências escapadas pelos seus equivalentes normais
            string html = escapedHtml.Replace("\\u003C", "<")
                                     .Replace("\\u003E", ">")
                                     .Replace("\\u0022", "\"")
                                     .Replace("\\u0027", "'")
                                     .Replace("\\n", "\n")
                                     .Replace("\\t", "\t");

            return html;
        }

        /// <summary>
        /// The lazy .*? stops at the nearest '&gt;', so "&lt;b&gt;hi&lt;/b&gt;" gives "hi"; '.'
        /// does not match a newline, so a tag split across lines survives, and a '&lt;' with no
        /// later '&gt;' is kept.
        /// </summary>
        public static string RemoveHtmlTags(this string input)
        {
            // Expressão regular para localizar tags HTML
            return Regex.Replace(input, @"<.*?>", string.Empty);
        }

        public static string ProcessEscapedHtml(this string escapedHtml)
        {
            // Decoding must run first so escaped tags become real '<' and '>' that the tag removal
            // can see; for example backslash-u003Cp backslash-u003Ex becomes "<p>x" and then "x".
            string decodedHtml = escapedHtml.DecodeEscapedHtml();
            return decodedHtml.RemoveHtmlTags();
        }

        /// <summary>
        /// Recebe o valor da data vindo do calendario e transforma em uma data valida
        /// </summary>
        public static DateTime ToData(this String dataAnoMesDia)
        {
            // Expects year, month and day separated by hyphens, in the order the first split part
            // is the year; fewer than three parts or non-numeric parts throw inside ToDate.
            DateTime data = dataAnoMesDia.ToDate(formatoAnoMesDia: true, separador: '-');

            return data;
        }

        public static string ToDataString(this String dataAnoMesDia, bool usarFormatoAmericano = false)
        {
            // In a custom DateTime format '/' is the culture's date separator, not a literal
            // slash, so the output follows the current culture's separator.
            string formato = "dd/MM/yyyy";

            if (usarFormatoAmericano)
            {
                formato = "MM/dd/yyyy";
            }

            string data = dataAnoMesDia.ToData().ToString(formato);

            return data;
        }

        public static string ToStringDoubleComMascara(this string texto, int tamanhoMascara, bool retornarComDecimal = true)
        {
            //verificando se possui R$
            string[] aux = texto.Replace("R$", "").Replace(".", "").Replace("$", "").Trim().Split(',');

            // Left-pads the integer part with spaces to tamanhoMascara; for "R$ 1.234,56" with 8
            // the parts are "1234" and "56", giving four spaces, "1234" and then ",56". An integer
            // part longer than the mask makes the negative count throw
            // ArgumentOutOfRangeException.
            texto = new string(' ', tamanhoMascara - aux[0].Trim().Length) + aux[0].Trim();

            if (retornarComDecimal)
            {
                // Requires a comma in the input; without one there is no second part and this
                // index throws IndexOutOfRangeException.
                texto = texto + "," + aux[1];
            }

            return texto;
        }

        /// <summary>
        /// Funcao para formatar variavel string para Double
        /// </summary>
        ///<returns>String</returns>
        public static string ToStringDouble(this string texto)
        {
            string retorno = "0";

            if (string.IsNullOrEmpty(texto))
            {
                // Recurses once with "0", which is non-empty, so empty input yields zero formatted
                // with two decimals in the current culture.
                return retorno.ToStringDouble();
            }

            //verificando se possui R$
            texto = texto.ToLowerInvariant().Replace("r$", "").Trim();
            //verificando se possui .($)
            texto = texto.ToLowerInvariant().Replace(".", "").Replace("$", "").Trim();

            //convertendo para valor
            retorno = Convert.ToDouble(texto).ToString("n2");

            return retorno;
        }

        /// <summary>
        /// Funcao para formatar variavel string para Double
        /// </summary>
        ///<returns>Double</returns>
        public static double ToDouble(this String texto)
        {
            double valor = 0;

            if (string.IsNullOrEmpty(texto))
            {
                return valor;
            }

            // Going through ToStringDouble rounds to two decimals first, so "1,239" under a
            // comma-decimal culture ends as 1.24; the group separators that "n2" adds are accepted
            // when parsing back under the same culture.
            texto = texto.ToStringDouble();

            valor = Convert.ToDouble(texto);

            return valor;
        }

        public static DateTime ToDate(this String texto, bool formatoAnoMesDia = false, char separador = '/', bool dataEstahEmExtenso = false)
        {
            DateTime date = DateTime.Now;
            int dia = date.Day;
            int mes = date.Month;
            int ano = date.Year;

            if (dataEstahEmExtenso)
            {
                // Written-out dates look like "<day> de <month name> de <year>"; splitting on " de
                // " after lowercasing gives day, month name and year parts.
                string[] stringDecomposta = texto.ToLowerInvariant().Split(new string[] { " de " }, StringSplitOptions.RemoveEmptyEntries);
                // SomenteNumeros keeps only digits, so an ordinal such as "1º" still reads as day
                // 1.
                dia = Convert.ToInt32(SomenteNumeros(stringDecomposta[0].Trim()));
                // Both the culture's month names and the input have accents removed and are
                // lowercased, so "marco" matches "março" under a Portuguese culture; an unknown
                // name gives IndexOf -1, month 0, and the DateTime constructor then throws.
                mes = System.Globalization.DateTimeFormatInfo.CurrentInfo.MonthNames.Select(m => RemoverAcentos(m.ToLowerInvariant())).ToList().IndexOf(RemoverAcentos(stringDecomposta[1].ToLowerInvariant()).Trim()) + 1; // Sum 1 (iff dec = 0 then Jan else if dec = 1 then Feb...)
                ano = Convert.ToInt32(SomenteNumeros(stringDecomposta[2].Trim()));
            }
            else
            {
                // Fewer than three parts throws IndexOutOfRangeException and non-numeric parts
                // throw FormatException.
                string[] s = texto.Split(separador);

                if (formatoAnoMesDia)
                {
                    ano = Convert.ToInt32(s[0]);
                    mes = Convert.ToInt32(s[1]);
                    dia = Convert.ToInt32(s[2]);
                }
                else
                {
                    dia = Convert.ToInt32(s[0]);
                    mes = Convert.ToInt32(s[1]);
                    ano = Convert.ToInt32(s[2]);
                }
            }

            // An impossible combination, such as day 31 in a 30-day month, throws
            // ArgumentOutOfRangeException here.
            date = new DateTime(ano, mes, dia);

            return date;
        }

        /// <summary>
        /// Funcao para remover quebra de linha em string
        /// </summary>
        public static string RemoverQuebraLinha(this String texto, bool? substituirPorEspaco = true)
        {
            if (string.IsNullOrEmpty(texto))
            {
                return texto;
            }

            string quebra = "";

            // A null flag counts as false, so line breaks are removed with nothing put in their
            // place.
            if (substituirPorEspaco != null && substituirPorEspaco.Value)
            {
                quebra = " ";
            }

            // "\r\n" is replaced before the single characters so a Windows break becomes one
            // separator, not two.
            texto = texto.Replace("\r\n", quebra).
                           Replace("\n", quebra).
                           Replace("\r", quebra);
            // Collapses every whitespace run, tabs included, to one space and trims, so "a\r\nb"
            // gives "a b" with the flag on and "ab" with it off.
            texto = texto.RemoverEspacosEntrePalavras(caracterEntrePalavras: " ");

            return texto;
        }

        /// <summary>
        /// Recebe um texto e converte os caracteres reservados para HTML em Caracter
        /// Exemplo: &amp; => &
        /// </summary>
        public static string UnescapeXMLValue(this string xmlString)
        {
            if (xmlString == null) throw new ArgumentNullException("xmlString");
            // "&amp;" is replaced last, so "&amp;lt;" becomes "&lt;" and not "<".
            return xmlString.Replace("&apos;", "'").
                             Replace("&quot;", "\"").
                             Replace("&gt;", ">").
                             Replace("&lt;", "<").
                             Replace("&amp;", "&");
        }

        /// <summary>
        /// Recebe um texto e coloca caracteres reservados para HTML
        /// Exemplo: & => &amp;
        /// </summary>
        public static string EscapeXMLValue(this string xmlString)
        {
            if (xmlString == null) throw new ArgumentNullException("xmlString");
            // '&' is escaped first so the ampersands added by later replacements are not escaped
            // again; "<" becomes "&lt;", not "&amp;lt;".
            return xmlString.Replace("&", "&amp;").
                             Replace("'", "&apos;").
                             Replace("\"", "&quot;").
                             Replace(">", "&gt;").
                             Replace("<", "&lt;");
        }

        public static string SomenteNumeros(this string texto)
        {
            // Each run of non-digits becomes a space, and those spaces are then collapsed to
            // nothing, so "(11) 98-7" gives "11987"; null input makes Regex.Replace throw.
            return Regex.Replace(texto, "[^0-9]+", " ", RegexOptions.Compiled).RemoverEspacosEntrePalavras(caracterEntrePalavras: "");
        }

        public static string SomenteLetras(this String texto)
        {
            // Only ASCII letters count, so accented letters become separators: "São Paulo!" gives
            // "S o Paulo".
            return Regex.Replace(texto, "[^a-zA-Z]+", " ", RegexOptions.Compiled).Trim();
        }

        public static string TrimStart(this string inputText, string value, StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase)
        {
            // An empty value is skipped because StartsWith("") is always true and removing zero
            // characters would loop forever.
            if (!string.IsNullOrEmpty(value))
            {
                // Strips repeated prefixes, ignoring case by default, so "abABx" with "ab" gives
                // "x".
                while (!string.IsNullOrEmpty(inputText) && inputText.StartsWith(value, comparisonType))
                    inputText = inputText.Substring(value.Length);
            }

            return inputText;
        }

        public static string TrimEnd(this String inputText, string value, StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Mirrors TrimStart at the end: each pass cuts value.Length characters while the
                // text still ends with value.
                while (!string.IsNullOrEmpty(inputText) && inputText.EndsWith(value, comparisonType))
                    inputText = inputText.Substring(0, inputText.Length - value.Length);
            }
            return inputText;

        }

        public static string Trim(this String inputText, string value, StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase)
        {
            // Trims the end and then the start, so "xxaxx" with "x" gives "a".
            return inputText.TrimEnd(value, comparisonType).TrimStart(value, comparisonType);
        }

        public static string FormatString(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static bool Match(this string value, string pattern)
        {
            // Builds and parses a new Regex on every call; an invalid pattern throws
            // ArgumentException.
            Regex reg = new Regex(pattern);
            return reg.IsMatch(value);
        }

        public static string Capitular(this string texto)
        {
            // Uses the current culture, and ToTitleCase leaves words written fully in uppercase
            // unchanged.
            string sRetorno = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(texto);
            return sRetorno;
        }

        public static string RemoverAcentos(this string texto)
        {
            // FormD splits "ã" into "a" plus a combining tilde; dropping NonSpacingMark characters
            // removes the accent, and FormC recombines the rest, so "ação" gives "acao".
            return new string(texto.Normalize(System.Text.NormalizationForm.FormD)
            .Where(ch => System.Globalization.CharUnicodeInfo.GetUnicodeCategory(ch)
                           != System.Globalization.UnicodeCategory.NonSpacingMark).ToArray()
          ).Normalize(System.Text.NormalizationForm.FormC);
        }

        public static bool IntToParse(string value)
        {
            int number;
            // Parses with the current culture and allows surrounding whitespace, so " 42 " is true
            // while "4.2" and values outside the Int32 range are false.
            bool result = Int32.TryParse(value, out number);
            if (result)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Converter string para um tipo Enum.
        /// </summary>
        /// <typeparam name="TEnum">Tipo do Enum</typeparam>
        /// <param name="value">Texto</param>
        /// <returns>Enum</returns>
        public static TEnum ToEnum<TEnum>(this string value)
        {
            // Enum.Parse is case-sensitive here, accepts a member name or numeric text, and throws
            // ArgumentException for an unknown name or when TEnum is not an enum.
            return (TEnum)Enum.Parse(typeof(TEnum), value);
        }

        /// <summary>
        /// Recebe um conta + formato e monta a mascara. Exemplo: conta = 12313121451, formato = 1.2.2.6 vai retornar: 1.23.13.121451
        /// </summary>
        public static string MontaMascara(string Conta, string Formato)
        {
            string strRetorno = "Erro Formato CC";
            int Soma = 0;
            int Jump;

            if (Formato != "")
            {
                strRetorno = "";
                for (int i = 0; i < Formato.Trim().Length; i++)
                {
                    // Each character of Formato is one group length, and Soma is the running start
                    // offset, the sum of the earlier lengths. With Conta "12313121451" and Formato
                    // "1226" the groups start at 0, 1, 3 and 5, giving "1.23.13.121451".
                    Jump = Convert.ToInt16(Formato.Substring(i, 1));
                    if (i != 0)
                    {
                        Soma = Soma + Convert.ToInt16(Formato.Substring(i - 1, 1));
                    }

                    // Throws ArgumentOutOfRangeException when Conta is shorter than the total of
                    // the group lengths.
                    strRetorno = strRetorno + Conta.Substring(Soma, Jump) + ".";
                }

                // Drops the dot appended after the last group.
                strRetorno = strRetorno.Substring(0, strRetorno.Trim().Length - 1);
            }

            return strRetorno;
        }

        public static string MontaMascaraPl(string Conta, string Formato)
        {
            // Repeats the steps of MontaMascara, so the same input gives the same result.
            string strRetorno = "Erro Formato CC";
            int Soma = 0;
            int Jump;

            if (Formato != "")
            {
                strRetorno = "";
                for (int i = 0; i < Formato.Trim().Length; i++)
                {
                    Jump = Convert.ToInt16(Formato.Substring(i, 1));
                    if (i != 0)
                    {
                        Soma = Soma + Convert.ToInt16(Formato.Substring(i - 1, 1));
                    }

                    strRetorno = strRetorno + Conta.Substring(Soma, Jump) + ".";
                }

                strRetorno = strRetorno.Substring(0, strRetorno.Trim().Length - 1);
            }

            return strRetorno;
        }
        //replicando texto
        public static string Replicar(char caracter, int tamanho)
        {
            string sRetorno = "";
            // Zero or negative tamanho returns ""; ('0', 3) gives "000".
            for (int i = 1; i <= tamanho; i++)
                sRetorno += caracter.ToString();
            return sRetorno;
        }

        //invertendo string
        public static string Inverter(string s)
        {
            // Reverses UTF-16 code units one by one, so "abc" gives "cba".
            char[] arr = s.ToCharArray();

            Array.Reverse(arr);

            return new string(arr);


        }

        public static double ToDecimal(string texto)
        {
            if (string.IsNullOrEmpty(texto))
            {
                return 0;
            }

            // Both separators are removed and the result is divided by 100, so the last two digits
            // are always read as decimals: "1.234,56" gives 1234.56 and "12" gives 0.12.
            string texto1 = texto.Trim().Replace(",", "");
            texto1 = texto1.Replace(".", "");
            double d = Convert.ToDouble(texto1) / 100;
            return d;
        }

        public static DateTime ToData(string Texto, DateTime Padrao)
        {
            if (string.IsNullOrEmpty(Texto))
            {
                return Padrao;
            }

            // Reads fixed positions, day at 0-1, month at 2-3 and year at 4-7 (ddMMyyyy with no
            // separators); shorter text throws ArgumentOutOfRangeException.
            DateTime d = new DateTime(Convert.ToInt32(Texto.Substring(4, 4)), Convert.ToInt32(Texto.Substring(2, 2)),
                          Convert.ToInt32(Texto.Substring(0, 2)));
            // ToOADate is zero only on the OLE Automation epoch day, which then also yields
            // Padrao.
            return d.ToOADate() == 0 ? Padrao : d;
        }

        public static String RemoverCaracteresEspeciais(this String texto)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (!String.IsNullOrEmpty(texto))
            {
                texto = texto.Trim();
                // Spaces, letters, digits and punctuation not listed, such as ',' or '@', are
                // kept; "123.456.789-00" gives "12345678900".
                char[] chars = new char[] { '-', '.', '/', '\\', '_', '–', '—', ':', '%', ';', ':', '+', '(', ')', '{', '}' };

                foreach (char c in texto)
                {
                    if (Array.IndexOf(chars, c) < 0)
                    {
                        sb.Append(c);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Joins with the connector only when both sides are non-empty, and only that joined case
        /// is trimmed: ("Rua A", "10", " ") gives "Rua A 10" and ("", "10", " ") gives "10".
        /// </summary>
        private static string JuntarParteEndereco(string Anterior, string Posterior, string Conector)
        {
            bool podeUsarAnterior = !String.IsNullOrEmpty(Anterior);
            bool podeUsarPosterior = !String.IsNullOrEmpty(Posterior);
            if (podeUsarAnterior && podeUsarPosterior)
            {
                return String.Format("{0}{1}{2}", Anterior, Conector, Posterior).Trim();
            }
            else if (podeUsarAnterior)
            {
                return Anterior;
            }
            else if (podeUsarPosterior)
            {
                return Posterior;
            }
            return String.Empty;
        }

        public static String MontarEndereco(Object Logradouro, Object Numero, Object Complemento, Object PontoReferencia, Object Bairro, Object Cidade, Object UF, Object CEP)
        {
            String enderecoMontado = Convert.ToString(Logradouro);
            // Convert.ToString turns a null object into "", so missing parts are skipped when
            // joined; City and UF are first joined as "City, UF".
            string[] partesEndereco = new string[] {
                Convert.ToString(Numero),
                Convert.ToString(Complemento),
                Convert.ToString(PontoReferencia),
                Convert.ToString(Bairro),
                Convert.ToString(CEP),
                JuntarParteEndereco(Convert.ToString(Cidade), Convert.ToString(UF), ", ")
            };
            if (!String.IsNullOrEmpty(partesEndereco[4]))
            {
                try
                {
                    // The CEP goes through Int32 so the custom format can restore a dropped
                    // leading zero and insert the hyphen: "12345678" gives "CEP 12345-678" and
                    // "01234567" gives "CEP 01234-567"; text already holding a hyphen fails
                    // Convert.ToInt32.
                    partesEndereco[4] = String.Format("CEP {0:0####-##0}", Convert.ToInt32(partesEndereco[4]));
                }
                catch (Exception error)
                {
                    throw new Exception(String.Format("{0}: {1}\nCEP inválido: {2}", error.GetType(), error.Message, CEP));
                }
            }
            // Connectors match partesEndereco by position: spaces before number and complement,
            // commas before reference point and district, and ". " before CEP and city.
            string[] conectoresPartes = new string[] { " ", " ", ", ", ", ", ". ", ". " };
            for (int i = 0; i < partesEndereco.Length; i++)
            {
                enderecoMontado = JuntarParteEndereco(enderecoMontado, partesEndereco[i], conectoresPartes[i]);
            }
            // With Logradouro "Rua A", Numero "10", Bairro "Centro", Cidade "X" and UF "SP" the
            // result is "Rua A 10, Centro. X, SP."; when every part is empty it returns null.
            return enderecoMontado != String.Empty ? String.Format("{0}.", enderecoMontado) : null;
        }

        private static String ComponenteTempo(Int32 Valor, String Componente)
        {
            // Values above one get a plural "s" (2, "hora" gives "2 horas"); zero or negative
            // returns null so ToTempo's RemoveAll drops that unit.
            if (Valor > 1)
            {
                return String.Format("{0} {1}s", Valor, Componente);
            }
            else if (Valor == 1)
            {
                return String.Format("1 {0}", Componente);
            }
            return null;
        }

        public static Object ToTempo(Object Tempo)
        {
            string sRetorno = "0";
            if (Tempo != null)
            {
                // Tempo must be a boxed TimeSpan; any other type throws InvalidCastException.
                TimeSpan time = (TimeSpan)Tempo;
                // Durations under one minute, negative ones included, stay "0"; seconds are never
                // shown.
                if (time.TotalSeconds >= 60)
                {
                    List<String> componentes = new List<string>();
                    componentes.Add(ComponenteTempo(time.Days, "dia"));
                    componentes.Add(ComponenteTempo(time.Hours, "hora"));
                    componentes.Add(ComponenteTempo(time.Minutes, "minuto"));
                    componentes.RemoveAll(String.IsNullOrEmpty);
                    if (componentes.Count > 1)
                    {
                        // The last two units are joined with " e ", so one day and two hours gives
                        // "1 dia e 2 horas".
                        sRetorno = String.Format("{0} e {1}", componentes[componentes.Count - 2], componentes[componentes.Count - 1]);
                        for (int i = componentes.Count - 2; i > 0; i--)
                        {
                            sRetorno = String.Format("{0}, {1}", componentes[--i], sRetorno);
                        }
                    }
                    else if (componentes.Count == 1)
                    {
                        sRetorno = componentes[0];
                    }
                }
            }
            return sRetorno;
        }

        public static string Left(this string text, int length)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            // The text is trimmed before length is compared, so ("  abc", 2) gives "ab"; null or
            // empty input returns "" before the negative-length check.
            text = text.Trim();
            if (length < 0) throw new ArgumentOutOfRangeException("length", length, "length must be > 0");
            if (length == 0 || text.Length == 0) return "";
            if (text.Length <= length) return text;
            return text.Substring(0, length);
        }
        // Returns a specified number of characters from the right end of the string.
        public static string Right(this string s, int count)
        {
            // trim the incoming text
            s = s?.Trim();

            string sTmp = string.Empty;
            if (s != null && count > 0)
            {
                int strLen = s.Length - count;
                if (strLen > 0) sTmp = s.Substring(strLen, count); else sTmp = s;
            }
            return sTmp;

        }

        public static string ToNumeros(this string sentenca)
        {
            string paraTratar = sentenca;
            paraTratar = paraTratar.ToLowerInvariant();
            // Replacements match anywhere inside words, "um" first; only the accented "três" is
            // handled, and the spaces are removed at the end, so "dois três" gives "23".
            paraTratar = paraTratar.Replace("um", "1");
            paraTratar = paraTratar.Replace("dois", "2");
            paraTratar = paraTratar.Replace("três", "3");
            paraTratar = paraTratar.Replace("quatro", "4");
            paraTratar = paraTratar.Replace("cinco", "5");
            paraTratar = paraTratar.Replace("seis", "6");
            paraTratar = paraTratar.Replace("sete", "7");
            paraTratar = paraTratar.Replace("oito", "8");
            paraTratar = paraTratar.Replace("nove", "9");
            paraTratar = paraTratar.Replace("zero", "0");
            paraTratar = paraTratar.Replace(" ", "");

            return paraTratar;       

        }

        public static string ReplaceSingle(string source, string toReplace, string newChar)
        {
            int index;

            // Get index of item to replace.
            index = source.IndexOf(toReplace);

            // If the string to replace was not found
            if (index < 0) return source;

            // Create string.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < source.Length; i++)
            {
                // If this is the index, append the new text instead of
                // the whole matched text.
                if (i == index) { sb.Append(newChar); i += toReplace.Length - 1; }
                else sb.Append(source[i]);
            }

            // Return string.
            return sb.ToString();
        }

        public static String ConcatenarTextoSeparador(Object texto, bool considerarEspacoSeparador)
        {
            return ConcatenarTextoSeparador(texto, "-", considerarEspacoSeparador);
        }

        public static String ConcatenarTextoSeparador(Object texto)
        {
            return ConcatenarTextoSeparador(texto, "-", false);
        }

        public static String ConcatenarTextoSeparador(Object texto, String separador, bool considerarEspacoSeparador)
        {
            if (texto == null || texto.ToString().Trim() == "")
            {
                return "";
            }
            String espaco = considerarEspacoSeparador ? " " : "";
            // Output is space, separator, space, then the text, so ("abc", true) gives " - abc"
            // and ("abc", false) gives "-abc"; null or blank text gives "".
            return string.Format("{0}{1}{0}{2}", espaco, separador, texto);
        }

        #region Funções para manipular Query

        /// <summary>
        /// Cria consulta parametrizada a partir de uma Query passada por parametro
        /// </summary>
        public static string AplicarParametrosQuery(this string queryOriginal, Dictionary<string, string> listaParametros)
        {
            string strSQLRetorno = queryOriginal;

            // Shortcodes have the form {campo:operador:parametro:tipo}; the text is split on
            // braces, and line breaks are dropped only for this split, not in the string that is
            // later searched.
            string[] listaShortCodeObrigatorio = strSQLRetorno.Replace("\r\n", "").Split(new char[] { '{', '}' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var shortCodeObrigatorio in listaShortCodeObrigatorio)
            {
                var clausula = shortCodeObrigatorio.Split(':');

                if (clausula.Length == 4)
                {
                    string clausulaExecutavel = "(1=1)";

                    string valorParametro;
                    // Keys are looked up lowercased, so the dictionary must hold lowercase names
                    // unless its comparer ignores case; a missing key leaves the value null and
                    // keeps the "(1=1)" placeholder.
                    listaParametros.TryGetValue(clausula[2].ToLowerInvariant(), out valorParametro);

                    if (!string.IsNullOrEmpty(valorParametro))
                    {
                        string campo = clausula[0];
                        string operador = clausula[1].ToUpper();

                        string tipo = clausula[3].ToUpper();

                        // S and D values are quoted as text, and only D values are read as dates.
                        // Anything else is emitted bare only if it parses as an invariant-culture
                        // number, and otherwise it is quoted.
                        if (tipo == "S" || tipo == "D")
                        {
                            if (operador == "LIKE")
                            {
                                // A LIKE value is wrapped for a contains match, so "ana" becomes
                                // "%ana%" before quoting.
                                valorParametro = string.Concat("%", valorParametro, "%");
                            }

                            DateTime valor;

                            // DateTime.TryParse uses the current culture, and a parsed date is
                            // written in yyyy-MM-dd form.
                            if (tipo == "D" && DateTime.TryParse(valorParametro, out valor))
                            {
                                valorParametro = "'" + valor.ToString("yyyy-MM-dd") + "'";
                            }
                            else
                            {
                                // Embedded single quotes are doubled, as SQL string literals
                                // require.
                                valorParametro = "'" + valorParametro.Replace("'", "''") + "'";
                            }
                        }
                        else
                        {
                            decimal numero;

                            if (decimal.TryParse(valorParametro, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out numero))
                            {
                                valorParametro = numero.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                valorParametro = "'" + valorParametro.Replace("'", "''") + "'";
                            }
                        }

                        // For example {nome:like:Nome:S} with "nome" set to "ana" becomes "nome
                        // LIKE '%ana%'".
                        clausulaExecutavel = $"{campo} {operador} {valorParametro}";
                    }

                    // Replaces every identical occurrence of this shortcode at once.
                    strSQLRetorno = strSQLRetorno.Replace("{" + shortCodeObrigatorio + "}", clausulaExecutavel);

                }
            }

            // Removes placeholders joined by "and " or "or " in any case, with exactly one space
            // before the parenthesis; a placeholder with no such prefix stays as "(1=1)", a
            // condition that is always true.
            strSQLRetorno = Regex.Replace(strSQLRetorno, @"and \(1=1\)", "", RegexOptions.IgnoreCase);
            strSQLRetorno = Regex.Replace(strSQLRetorno, @"or \(1=1\)", "", RegexOptions.IgnoreCase);

            return strSQLRetorno;
        }

        #endregion

        public static string RemoverEspacosEntrePalavras(this string texto, string caracterEntrePalavras = " ")
        {
            if(string.IsNullOrEmpty(texto))
            {
                return texto;
            }

            // \s+ covers tabs and line breaks too; after collapsing each run, Trim removes leading
            // and trailing whitespace, and null or empty input is returned unchanged.
            string parsedText = Regex.Replace(texto, @"\s+", caracterEntrePalavras).Trim();

            return parsedText;
        }
    }
}
