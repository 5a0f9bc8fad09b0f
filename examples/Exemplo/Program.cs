/*
 * Demo run that builds a two-site configuration and prints the site list. It then prints a date, a
 * money value, an address and a parameterised query, each produced by the NavegadorCytano string
 * extensions under the pt-BR culture set below.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using NavegadorCytano.Dto;

// As regras da biblioteca supõem a cultura pt-BR.
CultureInfo.CurrentCulture = new CultureInfo("pt-BR");

var configuracao = new ConfiguracaoDto();
configuracao.Sites.Add(new SiteConfiguracao { Nome = "Portal", Url = "https://portal.exemplo.com.br" });
configuracao.Sites.Add(new SiteConfiguracao { Nome = "Qualquer site", Url = "*" });

// Lista os sites como um seletor de sites os mostraria.
Console.WriteLine("Sites:");
for (int i = 0; i < configuracao.Sites.Count; i++)
{
    // The bracketed text is the site's ToString, which the tests expect to be the URL, or empty
    // for the "*" entry.
    Console.WriteLine($"  {i}: {configuracao.Sites[i].Nome} [{configuracao.Sites[i]}]");
}

Console.WriteLine($"Data do calendário: {"2024-03-15".ToDataString()}");
Console.WriteLine($"Valor: R$ {"R$ 1.234,5".ToStringDouble()}");
Console.WriteLine($"Endereço: {StringExtensions.MontarEndereco("Rua das Flores", 100, "ap 12", null, "Boa Vista", "Recife", "PE", "50050000")}");

var parametros = new Dictionary<string, string> { { "nome", "Ana" }, { "inicio", "01/02/2024" } };
// No uf key is supplied, so the uf filter is expected to drop out of the query along with the and
// before it.
Console.WriteLine("Consulta: " + "select * from cliente where {nome:like:nome:S} and {criado:>=:inicio:D} and {uf:=:uf:S}".AplicarParametrosQuery(parametros));
