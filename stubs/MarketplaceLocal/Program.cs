// Stand-in for the marketplace/e-commerce REST API whose base address is the company parameter
// parametros.p_apiadress (token: empresa.emp_token for NG_Hubsell, parametros.p_access for
// Frm_EnviaProdutoMarketplace). It keeps in memory what it is sent and answers from it, only on
// the routes the program calls:
//   NEGOCIO.NG_Hubsell:   POST categorias, PUT categorias/<Codigo>, POST marcas, PUT marcas/<codigo>,
//                         POST produtos, PUT produtos/<codigo>, POST produtos/<codigo>/skus
//   Frm_EnviaProdutoMarketplace: POST products, PUT products/<sku>, POST products/announcements
// A POST answers 201 with the record (409 when its key is already there; 422 when the parent
// category, brand or category it names was never sent), a PUT 200 (404 when the key was never
// POSTed), a SKU or announcement for a product never sent 404, no token 401.
// Usage: mono MarketplaceLocal.exe <port>   (then set parametros.p_apiadress='http://127.0.0.1:<port>/').
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace MarketplaceLocal
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("uso: MarketplaceLocal <porta>");
                return 1;
            }
            var s = new Servidor(int.Parse(args[0]));
            s.Inicia();
            Console.WriteLine("Marketplace local em " + s.Endereco);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    public class Servidor
    {
        // Records received, by collection ("categorias", "produtos/<cod>/skus", "products", ...) and key.
        public readonly Dictionary<string, Dictionary<string, JObject>> Dados = new Dictionary<string, Dictionary<string, JObject>>();
        // Field holding each collection's key in a POST body.
        static readonly Dictionary<string, string> Chaves = new Dictionary<string, string>
        {
            { "categorias", "Codigo" }, { "marcas", "codigo" }, { "produtos", "codigo" }, { "skus", "codigo" }, { "products", "sku" }
        };
        readonly HttpListener listener = new HttpListener();
        public string Endereco { get; private set; }

        public Servidor(int porta)
        {
            Endereco = "http://127.0.0.1:" + porta + "/";
            listener.Prefixes.Add(Endereco);
        }

        public void Inicia()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { break; }
                    Atende(ctx);
                }
            }) { IsBackground = true }.Start();
        }

        public void Para() { listener.Close(); }

        public JObject Busca(string colecao, string chave)
        {
            lock (Dados)
                return Dados.TryGetValue(colecao, out var c) && c.TryGetValue(chave, out var o) ? o : null;
        }

        void Atende(HttpListenerContext ctx)
        {
            string metodo = ctx.Request.HttpMethod, caminho = ctx.Request.Url.AbsolutePath.Trim('/');
            string corpo = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            int status;
            string resposta;
            try
            {
                string auth = ctx.Request.Headers["Authorization"] ?? "";
                if (auth.Trim().IndexOf(' ') < 0)
                {
                    status = 401; resposta = Erro("token não informado");
                }
                else
                {
                    lock (Dados) status = Rota(metodo, caminho, corpo, out resposta);
                }
            }
            catch (Exception ex)
            {
                status = 400; resposta = Erro("JSON inválido: " + ex.Message);
            }
            Console.WriteLine(metodo + " /" + caminho + " -> " + status + " " + corpo);
            byte[] b = Encoding.UTF8.GetBytes(resposta);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }

        static string Erro(string msg) { return new JObject { ["mensagem"] = msg }.ToString(); }

        static string Texto(JObject o, string campo)
        {
            JToken t = o.GetValue(campo, StringComparison.OrdinalIgnoreCase);
            return t == null || t.Type == JTokenType.Null ? null : t.ToString();
        }

        Dictionary<string, JObject> Colecao(string nome)
        {
            if (!Dados.TryGetValue(nome, out var c)) Dados[nome] = c = new Dictionary<string, JObject>();
            return c;
        }

        int Rota(string metodo, string caminho, string corpo, out string resposta)
        {
            string[] p = caminho.Split('/');
            if (metodo == "POST" && caminho == "products/announcements")
            {
                JObject a = JObject.Parse(corpo);
                var lista = (a["announcements"] as JArray ?? new JArray()).OfType<JObject>().ToList();
                string falta = lista.Select(x => Texto(x, "sku")).FirstOrDefault(s => Busca("products", s ?? "") == null);
                if (lista.Count == 0 || falta != null)
                {
                    resposta = Erro(lista.Count == 0 ? "nenhum anúncio" : "produto não cadastrado: " + falta);
                    return lista.Count == 0 ? 422 : 404;
                }
                foreach (JObject x in lista)
                    Colecao(caminho)[Texto(a, "saleChannel") + "/" + Texto(x, "sku")] = x;
                resposta = a.ToString();
                return 201;
            }
            if (metodo == "POST" && (p.Length == 1 || (p.Length == 3 && p[0] == "produtos" && p[2] == "skus")) && Chaves.ContainsKey(p.Last()))
            {
                if (p.Length == 3 && Busca("produtos", p[1]) == null)
                {
                    resposta = Erro("produto não cadastrado: " + p[1]);
                    return 404;
                }
                JObject o = JObject.Parse(corpo);
                string chave = Texto(o, Chaves[p.Last()]);
                string refFalta = null;
                if (p[0] == "categorias" && Texto(o, "CategoriaPai") != null && Busca("categorias", Texto(o, "CategoriaPai")) == null)
                    refFalta = "categoria pai " + Texto(o, "CategoriaPai");
                if (caminho == "produtos" && Busca("categorias", Texto(o, "codigoCategoria") ?? "") == null)
                    refFalta = "categoria " + Texto(o, "codigoCategoria");
                if (caminho == "produtos" && Texto(o, "codigoMarca") != null && Busca("marcas", Texto(o, "codigoMarca")) == null)
                    refFalta = "marca " + Texto(o, "codigoMarca");
                if (string.IsNullOrEmpty(chave) || refFalta != null)
                {
                    resposta = Erro(refFalta == null ? "campo " + Chaves[p.Last()] + " não informado" : refFalta + " não cadastrada");
                    return 422;
                }
                if (Busca(caminho, chave) != null)
                {
                    resposta = Erro("já cadastrado: " + chave);
                    return 409;
                }
                Colecao(caminho)[chave] = o;
                resposta = o.ToString();
                return 201;
            }
            if (metodo == "PUT" && p.Length == 2 && Chaves.ContainsKey(p[0]) && p[0] != "skus")
            {
                if (Busca(p[0], p[1]) == null)
                {
                    resposta = Erro("não cadastrado: " + p[1]);
                    return 404;
                }
                JObject o = JObject.Parse(corpo);
                Colecao(p[0])[p[1]] = o;
                resposta = o.ToString();
                return 200;
            }
            resposta = Erro("rota não encontrada: " + metodo + " /" + caminho);
            return 404;
        }
    }
}
