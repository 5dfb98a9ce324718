// STAND-IN: substitui o servidor da Web API do WeltaVio (rotas /api/{Tipo} que o RequestClass monta) e os
// serviços WCF REST clientesweltavioRESTful/*.svc/FindFirstWithFilter, que não estão disponíveis aqui.
// Guarda os registros em memória como objetos JSON, por nome de tipo; pode carregá-los de um arquivo JSON
// no formato { "Tipo": [ { ... }, ... ] }.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace WeltaVio.Stub
{
    public static class ServidorWeltaVio
    {
        public static WebApplication Criar(string url, string arquivoDados)
        {
            var registros = new Registros();
            if (!string.IsNullOrEmpty(arquivoDados))
                foreach (var tipo in JsonNode.Parse(File.ReadAllText(arquivoDados)).AsObject())
                    foreach (var registro in tipo.Value.AsArray())
                        registros.Salvar(tipo.Key, registro.DeepClone().AsObject());

            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls(url);
            builder.Logging.ClearProviders();
            var app = builder.Build();

            app.MapGet("/api/{tipo}", (string tipo) => Json(registros.Onde(tipo, new string[0])));

            // /api/{Tipo}/{id}  ou  /api/{Tipo}/{where}/.../where
            app.MapGet("/api/{tipo}/{**caminho}", (string tipo, string caminho) =>
            {
                var partes = caminho.Split('/');
                if (partes.Length == 1 && int.TryParse(partes[0], out var id))
                {
                    var registro = registros.Um(tipo, id);
                    return registro == null ? Results.NotFound() : Json(registro);
                }
                if (partes.Length > 1 && partes.Last() == "where")
                    return Json(registros.Onde(tipo, partes.Take(partes.Length - 1)));
                return Results.NotFound();
            });

            app.MapPost("/api/{tipo}", async (string tipo, HttpRequest request) =>
                Json(registros.Salvar(tipo, (await LerCorpo(request)).AsObject())));

            app.MapPost("/api/{tipo}/{metodo}", async (string tipo, string metodo, HttpRequest request) =>
                metodo == "where" ? Json(registros.Iguais(tipo, (await LerCorpo(request)).AsObject())) : Results.NotFound());

            app.MapDelete("/api/{tipo}/{id:int}", (string tipo, int id) =>
                registros.Excluir(tipo, id) ? Results.Ok() : Results.NotFound());

            app.MapGet("/clientesweltavioRESTful/serviceconfiguracoesrestful.svc/FindFirstWithFilter", (string where) =>
                Json(registros.Onde("Configuracoes", new[] { where }).FirstOrDefault()));

            app.MapGet("/clientesweltavioRESTful/serviceclienterestful.svc/FindFirstWithFilter", (string where) =>
                Json(registros.Onde("Cliente", new[] { where }).FirstOrDefault()));

            return app;
        }

        private static IResult Json(JsonNode node)
        {
            return Results.Text(node == null ? "null" : node.ToJsonString(), "application/json");
        }

        private static async Task<JsonNode> LerCorpo(HttpRequest request)
        {
            using (var leitor = new StreamReader(request.Body))
                return JsonNode.Parse(await leitor.ReadToEndAsync());
        }
    }

    internal class Registros
    {
        private readonly Dictionary<string, List<JsonObject>> _porTipo = new Dictionary<string, List<JsonObject>>(StringComparer.OrdinalIgnoreCase);

        private List<JsonObject> Lista(string tipo)
        {
            if (!_porTipo.TryGetValue(tipo, out var lista))
                _porTipo[tipo] = lista = new List<JsonObject>();
            return lista;
        }

        private static int Id(JsonObject registro)
        {
            return int.TryParse(Texto(Campo(registro, "Id")), out var id) ? id : 0;
        }

        public JsonObject Um(string tipo, int id)
        {
            lock (_porTipo)
                return (JsonObject)Lista(tipo).FirstOrDefault(r => Id(r) == id)?.DeepClone();
        }

        /// <summary>Novo Id quando 0 ou ausente; com Id existente substitui o registro.</summary>
        public JsonObject Salvar(string tipo, JsonObject registro)
        {
            lock (_porTipo)
            {
                var lista = Lista(tipo);
                var id = Id(registro);
                if (id == 0)
                    id = lista.Select(Id).DefaultIfEmpty(0).Max() + 1;
                registro["Id"] = id;
                lista.RemoveAll(r => Id(r) == id);
                lista.Add(registro);
                return (JsonObject)registro.DeepClone();
            }
        }

        public bool Excluir(string tipo, int id)
        {
            lock (_porTipo)
                return Lista(tipo).RemoveAll(r => Id(r) == id) > 0;
        }

        /// <summary>Registros que atendem a todos os wheres ("Campo = valor and Campo2 = 'valor'"; "-1" = todos).</summary>
        public JsonArray Onde(string tipo, IEnumerable<string> wheres)
        {
            var termos = wheres.Where(w => w.Trim() != "-1")
                               .SelectMany(w => Regex.Split(w, @"\s+and\s+", RegexOptions.IgnoreCase))
                               .Select(t => t.Split(new[] { '=' }, 2))
                               .ToList();
            lock (_porTipo)
                return Copia(Lista(tipo).Where(r => termos.All(t => t.Length == 2 && Igual(Campo(r, t[0].Trim()), t[1].Trim().Trim('\'', '"')))));
        }

        /// <summary>Registros cujos campos são iguais aos do exemplo.</summary>
        public JsonArray Iguais(string tipo, JsonObject exemplo)
        {
            lock (_porTipo)
                return Copia(Lista(tipo).Where(r => exemplo.All(p => Igual(Campo(r, p.Key), Texto(p.Value)))));
        }

        private static JsonArray Copia(IEnumerable<JsonObject> registros)
        {
            return new JsonArray(registros.Select(r => (JsonNode)r.DeepClone()).ToArray());
        }

        private static JsonNode Campo(JsonObject registro, string nome)
        {
            return registro.FirstOrDefault(p => string.Equals(p.Key, nome, StringComparison.OrdinalIgnoreCase)).Value;
        }

        private static string Texto(JsonNode valor)
        {
            if (valor == null)
                return "null";
            return valor is JsonValue v && v.TryGetValue(out string texto) ? texto : valor.ToJsonString();
        }

        private static bool Igual(JsonNode campo, string valor)
        {
            var texto = Texto(campo);
            if (decimal.TryParse(texto, NumberStyles.Number, CultureInfo.InvariantCulture, out var a) &&
                decimal.TryParse(valor, NumberStyles.Number, CultureInfo.InvariantCulture, out var b))
                return a == b;
            return string.Equals(texto, valor, StringComparison.OrdinalIgnoreCase);
        }
    }
}
