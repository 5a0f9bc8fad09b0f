/*
 * xUnit tests that pin down the behaviour of the NavegadorCytano string extensions and of the site
 * list's ToString, including which exception each kind of bad input raises. xUnit builds a new
 * StringExtensionsTests instance for every test, so its constructor sets pt-BR before each one.
 * Expected texts with comma decimals, dot thousand separators and Portuguese month names depend on
 * that culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using NavegadorCytano.Dto;
using Xunit;

namespace NavegadorCytano.Tests
{
    public class ConfiguracaoDtoTests
    {
        [Fact]
        public void ListaDeSites_MostraUrlEAsteriscoVazio()
        {
            var configuracao = new ConfiguracaoDto();
            configuracao.Sites.Add(new SiteConfiguracao { Nome = "Portal", Url = "https://portal.exemplo" });
            configuracao.Sites.Add(new SiteConfiguracao { Nome = "Qualquer", Url = "*" });

            Assert.Equal("https://portal.exemplo", configuracao.Sites[0].ToString());
            // The "*" wildcard URL shows as an empty string, not as the asterisk.
            Assert.Equal("", configuracao.Sites[1].ToString());
        }
    }

    public class StringExtensionsTests
    {
        public StringExtensionsTests()
        {
            // As regras da biblioteca supõem a cultura pt-BR (vírgula decimal, meses em português).
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
        }

        [Fact]
        public void IsValidEmail_AceitaEnderecoERecusaSemDominio()
        {
            // A plus sign and a dotted local part are accepted, but a domain without a dot is
            // rejected.
            Assert.True("fulano.silva+x@empresa.com.br".IsValidEmail());
            Assert.False("fulano@empresa".IsValidEmail());
        }

        [Fact]
        public void HtmlEscapado_ViraTextoSemTags()
        {
            string escapado = @"\u003Cp class=\u0022a\u0022\u003EOl\u0027a\u003C/p\u003E\n";

            Assert.Equal("<p class=\"a\">Ol'a</p>\n", escapado.DecodeEscapedHtml());
            Assert.Equal("a x c", "a <b>x</b> c".RemoveHtmlTags());
            // ProcessEscapedHtml gives the same result as decoding and then removing tags, and it
            // keeps the decoded newline.
            Assert.Equal("Ol'a\n", escapado.ProcessEscapedHtml());
        }

        [Fact]
        public void Datas_NumericasPorExtensoEComPadrao()
        {
            Assert.Equal(new DateTime(2024, 3, 15), "2024-03-15".ToData());
            Assert.Equal("15/03/2024", "2024-03-15".ToDataString());
            // The same date in month/day/year order.
            Assert.Equal("03/15/2024", "2024-03-15".ToDataString(usarFormatoAmericano: true));
            Assert.Equal(new DateTime(2024, 3, 15), "15/03/2024".ToDate());
            // Year-first input with a custom separator.
            Assert.Equal(new DateTime(2024, 3, 15), "2024.03.15".ToDate(formatoAnoMesDia: true, separador: '.'));
            Assert.Equal(new DateTime(2024, 3, 15), "15 de março de 2024".ToDate(dataEstahEmExtenso: true));

            var padrao = new DateTime(2000, 1, 1);
            // With a default, eight digits are read as ddMMyyyy, so 15032024 gives 15 March 2024,
            // and an empty string returns the default.
            Assert.Equal(new DateTime(2024, 3, 15), StringExtensions.ToData("15032024", padrao));
            Assert.Equal(padrao, StringExtensions.ToData("", padrao));
        }

        [Fact]
        public void Datas_EntradaInvalidaLancaExcecao()
        {
            // An unknown month name raises ArgumentOutOfRangeException and a date with only two
            // parts raises IndexOutOfRangeException. A four-digit string passed to ToData throws
            // instead of returning the default.
            Assert.Throws<ArgumentOutOfRangeException>(() => "15 de brumario de 2024".ToDate(dataEstahEmExtenso: true));
            Assert.Throws<IndexOutOfRangeException>(() => "15/03".ToDate());
            Assert.Throws<ArgumentOutOfRangeException>(() => StringExtensions.ToData("1503", DateTime.MinValue));
        }

        [Fact]
        public void Dinheiro_FormataEConverteValores()
        {
            // The R$ prefix is dropped and 1.234,5 is padded to two decimals, while empty input
            // gives 0,00.
            Assert.Equal("1.234,50", "R$ 1.234,5".ToStringDouble());
            Assert.Equal("0,00", "".ToStringDouble());
            Assert.Equal(1234.56, "1.234,56".ToDouble());
            Assert.Equal(0, "".ToDouble());
            Assert.Equal(1234.56, StringExtensions.ToDecimal("1.234,56"));
            // A null input to ToDecimal gives 0.
            Assert.Equal(0, StringExtensions.ToDecimal(null));
            // Thousand separators are removed and the integer part is left-padded to the width of
            // 8, so 1234 gets four spaces. Then ,56 is appended unless retornarComDecimal is
            // false, and an R$ prefix is ignored.
            Assert.Equal("    1234,56", "1.234,56".ToStringDoubleComMascara(8));
            Assert.Equal("    1234", "1.234,56".ToStringDoubleComMascara(8, retornarComDecimal: false));
            Assert.Equal("    1234,56", "R$ 1.234,56".ToStringDoubleComMascara(8));
        }

        [Fact]
        public void Dinheiro_MascaraSemVirgulaOuCurtaLancaExcecao()
        {
            // Input with no decimal comma raises IndexOutOfRangeException. A width of 2, smaller
            // than the four integer digits, raises ArgumentOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => "1234".ToStringDoubleComMascara(8));
            Assert.Throws<ArgumentOutOfRangeException>(() => "1.234,56".ToStringDoubleComMascara(2));
        }

        [Fact]
        public void QuebrasDeLinhaEEspacos()
        {
            // By default each \r\n, \n or tab becomes one space. With substituirPorEspaco false
            // the line break disappears, and the output also shows the double space reduced to
            // one.
            Assert.Equal("a b c", "a\r\nb\n\tc".RemoverQuebraLinha());
            Assert.Equal("ab c", "a\r\nb  c".RemoverQuebraLinha(substituirPorEspaco: false));
            // Trims both ends and collapses runs of spaces, tabs and newlines into one space.
            Assert.Equal("a b", "  a \t\n b  ".RemoverEspacosEntrePalavras());
        }

        [Fact]
        public void Xml_EscapaEDesescapa()
        {
            Assert.Equal("&lt;a &amp; &apos;b&apos; &quot;c&quot;&gt;", "<a & 'b' \"c\">".EscapeXMLValue());
            Assert.Equal("<a & 'b' \"c\">", "&lt;a &amp; &apos;b&apos; &quot;c&quot;&gt;".UnescapeXMLValue());
            // Unescaping is a single pass, so &amp;lt; becomes &lt; and not <.
            Assert.Equal("&lt;", "&amp;lt;".UnescapeXMLValue());
            // A null input to EscapeXMLValue raises ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ((string)null).EscapeXMLValue());
        }

        [Fact]
        public void FiltrosDeCaracteres()
        {
            Assert.Equal("123", "12/ab3".SomenteNumeros());
            // SomenteLetras keeps spaces as well as letters.
            Assert.Equal("a b c", "1a2b c3".SomenteLetras());
            Assert.Equal("acao e pe", "ação é pé".RemoverAcentos());
            // Dots, dashes and parentheses are dropped, the inner space is kept and the ends are
            // trimmed, while null gives an empty string.
            Assert.Equal("12345678 9", " 123.456-78 (9) ".RemoverCaracteresEspeciais());
            Assert.Equal("", ((string)null).RemoverCaracteresEspeciais());
            // Portuguese number words become digits, so Um dois três zero gives 1230.
            Assert.Equal("1230", "Um dois três zero".ToNumeros());
        }

        [Fact]
        public void AparaECorta()
        {
            // The text is removed repeatedly and regardless of case: from AaAb go A, a and A,
            // leaving b. Likewise xAbab loses ab and then Ab, and an empty trim text changes
            // nothing.
            Assert.Equal("b", "AaAb".TrimStart("a"));
            Assert.Equal("x", "xAbab".TrimEnd("ab"));
            Assert.Equal("a", "--a--".Trim("-"));
            Assert.Equal("abc", "abc".Trim(""));

            // Left and Right trim the input first, so the count applies to abcdef. A count past
            // the trimmed length returns all of it, null gives empty and a negative count throws.
            Assert.Equal("abc", "  abcdef ".Left(3));
            Assert.Equal("ab", " ab ".Left(5));
            Assert.Equal("", ((string)null).Left(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => "abc".Left(-1));

            Assert.Equal("ef", " abcdef ".Right(2));
            Assert.Equal("ab", " ab ".Right(5));
            Assert.Equal("", "abc".Right(0));
        }

        [Fact]
        public void MascarasEMontagemDeTexto()
        {
            // Each mask digit is the length of one group, so 1, 2, 2 and 6 split the eleven digits
            // with dots. An empty mask returns an error text, and a mask whose groups add up to
            // more than the input throws.
            Assert.Equal("1.23.13.121451", StringExtensions.MontaMascara("12313121451", "1226"));
            Assert.Equal("Erro Formato CC", StringExtensions.MontaMascara("123", ""));
            Assert.Throws<ArgumentOutOfRangeException>(() => StringExtensions.MontaMascara("123", "22"));

            Assert.Equal("***", StringExtensions.Replicar('*', 3));
            Assert.Equal("cba", StringExtensions.Inverter("abc"));
            // Only the first match is replaced, and text with no match comes back unchanged.
            Assert.Equal("a+b-c", StringExtensions.ReplaceSingle("a-b-c", "-", "+"));
            Assert.Equal("abc", StringExtensions.ReplaceSingle("abc", "-", "+"));

            // Passing true prefixes a spaced dash and the default prefixes a bare dash. A custom
            // separator with false is prefixed bare, and blank text yields an empty string.
            Assert.Equal(" - abc", StringExtensions.ConcatenarTextoSeparador("abc", true));
            Assert.Equal("-abc", StringExtensions.ConcatenarTextoSeparador("abc"));
            Assert.Equal("/abc", StringExtensions.ConcatenarTextoSeparador("abc", "/", false));
            Assert.Equal("", StringExtensions.ConcatenarTextoSeparador("  "));

            // Arguments are formatted in pt-BR, so 2.5 prints as 2,5; Capitular capitalises every
            // word, including da.
            Assert.Equal("1-2,5", "{0}-{1}".FormatString(1, 2.5));
            Assert.Equal("João Da Silva", "joão da silva".Capitular());
        }

        [Fact]
        public void MontarEndereco_CompletoIncompletoVazioECepInvalido()
        {
            // The seven-digit CEP 1234567 is left-padded to 01234567 and shown as 01234-567,
            // followed by city and state.
            Assert.Equal("Rua A 10 ap 2, perto da praça, Centro. CEP 01234-567. Recife, PE.",
                StringExtensions.MontarEndereco("Rua A", 10, "ap 2", "perto da praça", "Centro", "Recife", "PE", "1234567"));
            // Null or empty parts are skipped with their punctuation, and input that is entirely
            // null returns null.
            Assert.Equal("Rua A, Centro. PE.",
                StringExtensions.MontarEndereco("Rua A", null, "", null, "Centro", "", "PE", null));
            Assert.Null(StringExtensions.MontarEndereco(null, null, null, null, null, null, null, null));

            // A CEP containing punctuation is rejected with a plain Exception whose message quotes
            // it.
            var erro = Assert.Throws<Exception>(() => StringExtensions.MontarEndereco("Rua A", null, null, null, null, null, null, "50.000-000"));
            Assert.Contains("CEP inválido: 50.000-000", erro.Message);
        }

        [Fact]
        public void ToTempo_EscreveDiasHorasEMinutos()
        {
            // Seconds are ignored, units are singular at 1 and the last part is joined with e.
            // Anything under one minute, or null, gives 0.
            Assert.Equal("1 dia, 2 horas e 5 minutos", StringExtensions.ToTempo(new TimeSpan(1, 2, 5, 0)));
            Assert.Equal("2 dias e 1 minuto", StringExtensions.ToTempo(new TimeSpan(2, 0, 1, 30)));
            Assert.Equal("3 horas", StringExtensions.ToTempo(TimeSpan.FromHours(3)));
            Assert.Equal("0", StringExtensions.ToTempo(TimeSpan.FromSeconds(59)));
            Assert.Equal("0", StringExtensions.ToTempo(null));
        }

        [Fact]
        public void AplicarParametrosQuery_TrocaShortcodesPorFiltros()
        {
            // Shortcodes read {column:operator:parameter:type}, and Nome finds the nome key
            // despite the capital. S quotes values and doubles apostrophes, like wraps the value
            // in %, and D turns dd/MM/yyyy into yyyy-MM-dd. N inserts 1.5 bare but quotes A1.
            string query = "select * from t where {nome:=:Nome:S} and {obs:like:obs:S} and {dt:>=:data:D} and {v:=:valor:N} and {c:=:codigo:N} and {s:=:serie:S}";
            var parametros = new Dictionary<string, string>
            {
                { "nome", "D'Ávila" }, { "obs", "abc" }, { "data", "15/03/2024" }, { "valor", "1.5" }, { "codigo", "A1" }, { "serie", "1/2" }
            };

            Assert.Equal("select * from t where nome = 'D''Ávila' and obs LIKE '%abc%' and dt >= '2024-03-15' and v = 1.5 and c = 'A1' and s = '1/2'",
                query.AplicarParametrosQuery(parametros));
        }

        [Fact]
        public void AplicarParametrosQuery_FiltroSemValorSaiDaQuery()
        {
            var vazio = new Dictionary<string, string>();

            // A missing parameter removes the shortcode together with the or or AND before it,
            // leaving the trailing space. A lone filter becomes (1=1) so the where clause still
            // parses, and braces without four parts stay untouched.
            Assert.Equal("select * from t where a = 1 ", "select * from t where a = 1 or {x:=:falta:N}".AplicarParametrosQuery(vazio));
            Assert.Equal("select * from t where a = 1 ", "select * from t where a = 1 AND {x:=:falta:N}".AplicarParametrosQuery(vazio));
            Assert.Equal("select * from t where (1=1)", "select * from t where {x:=:falta:N}".AplicarParametrosQuery(vazio));
            Assert.Equal("select {a:b}", "select {a:b}".AplicarParametrosQuery(vazio));
        }

        [Fact]
        public void VerificacoesEConversoes()
        {
            // Match tests a regular expression, and IntToParse accepts a leading minus but rejects
            // letters.
            Assert.True("abc123".Match(@"\d{3}$"));
            Assert.False("abc".Match(@"\d"));
            Assert.True(StringExtensions.IntToParse("-12"));
            Assert.False(StringExtensions.IntToParse("1a"));
            // ToEnum needs the enum's own member name, and an unknown name raises
            // ArgumentException.
            Assert.Equal(DayOfWeek.Monday, "Monday".ToEnum<DayOfWeek>());
            Assert.Throws<ArgumentException>(() => "Segunda".ToEnum<DayOfWeek>());
        }
    }
}
