// Stand-in for the delivery app's web API (CenterWeb at api.umov.me, reached through NG_Umov.URL,
// which conexao.ini's umov= line sets). It listens on http://127.0.0.1:<port>/CenterWeb/api/ and
// keeps, per token, the entities posted as "data=<entity>...</entity>" forms (serviceLocal,
// schedule, item, activityHistory...), each with an id of its own, and answers the lookups the
// program makes from what it holds:
//   POST <token>/<entity>.xml                                 create (alternativeIdentifier unique)
//   POST <token>/<entity>/alternativeIdentifier/<alt>.xml     update the one with that identifier
//   POST <token>/<entity>/<id>.xml                            update the one with that id
//   GET  <token>/<entity>.xml?<path>=<value>...               list (<result><size/><entries><entry id=""/>)
//        (initialDate/finalDate filter on the entity's <date>, 50 entries a page, paging.page)
//   GET  <token>/<entity>/<id>.xml                            the entity
//   GET  <token>/activityHistoryHierarchical/<id>.xml          a history with its whole schedule
// A history is what the field worker answered in the app; post it as the app would, e.g.
//   curl --data-urlencode 'data=<activityHistory><schedule><alternativeIdentifier>7</alternativeIdentifier></schedule>
//     <activity><alternativeIdentifier>EntregaRealizada</alternativeIdentifier></activity>
//     <field><alternativeIdentifier>NomeRecebedor</alternativeIdentifier><fieldHistory><valueForExibition>ANA</valueForExibition></fieldHistory></field>
//     </activityHistory>' http://127.0.0.1:8087/CenterWeb/api/<token>/activityHistory.xml
// Posting it ends the schedule: situation 50 and executionEndDate/Time (the history's, or now).
// With a folder, every entity is also kept as <folder>/<token>/<entity>/<id>.xml and read back at
// start, so a history file put there is served after a restart.
// Usage: mono UmovLocal.exe <port> [folder]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace UmovLocal
{
    public class Servidor
    {
        const int PorPagina = 50;
        readonly HttpListener listener = new HttpListener();
        readonly string pasta;
        // token/entity -> entities, in the order received
        readonly Dictionary<string, List<XElement>> dados = new Dictionary<string, List<XElement>>();
        int ultimoId;

        public Servidor(int porta, string pasta)
        {
            this.pasta = pasta;
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/CenterWeb/api/");
            if (pasta != null && Directory.Exists(pasta))
                foreach (string arq in Directory.GetFiles(pasta, "*.xml", SearchOption.AllDirectories).OrderBy(a => a))
                {
                    string ent = Path.GetDirectoryName(arq), token = Path.GetFileName(Path.GetDirectoryName(ent));
                    XElement e = XElement.Load(arq);
                    if ((string)e.Element("id") == null) e.AddFirst(new XElement("id", ++ultimoId));
                    ultimoId = Math.Max(ultimoId, (int)e.Element("id"));
                    Lista(token, Path.GetFileName(ent)).Add(e);
                }
        }

        /// <summary>Starts answering on a background thread.</summary>
        public void Iniciar()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    lock (dados) Atender(ctx);
                }
            }) { IsBackground = true }.Start();
        }

        public void Parar() { listener.Close(); }

        public static int Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("uso: UmovLocal <porta> [pasta]"); return 1; }
            string pasta = args.Length > 1 ? Path.GetFullPath(args[1]) : null;
            new Servidor(int.Parse(args[0]), pasta).Iniciar();
            Console.WriteLine("CenterWeb local em http://127.0.0.1:" + args[0] + "/CenterWeb/api/" + (pasta == null ? "" : " -> " + pasta));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        List<XElement> Lista(string token, string entidade)
        {
            List<XElement> l;
            if (!dados.TryGetValue(token + "/" + entidade, out l)) dados[token + "/" + entidade] = l = new List<XElement>();
            return l;
        }

        void Atender(HttpListenerContext ctx)
        {
            int status = 200;
            string resp;
            try
            {
                // path after /CenterWeb/api/: <token>/<entity>[/alternativeIdentifier/<alt> | /<id>].xml
                string[] seg = ctx.Request.Url.AbsolutePath.Substring("/CenterWeb/api/".Length).Split('/').Select(Uri.UnescapeDataString).ToArray();
                string ultimo = seg[seg.Length - 1];
                if (seg.Length < 2 || !ultimo.EndsWith(".xml")) throw new ArgumentException("404");
                seg[seg.Length - 1] = ultimo.Substring(0, ultimo.Length - 4);
                string token = seg[0], entidade = seg[1];
                Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery);
                if (ctx.Request.HttpMethod == "POST")
                {
                    string corpo = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    XElement novo = XElement.Parse(HttpUtility.ParseQueryString(corpo, Encoding.UTF8)["data"] ?? "");
                    if (novo.Name.LocalName != entidade) throw new ArgumentException("400 entidade " + novo.Name + " enviada a " + entidade);
                    if (seg.Length == 2) { status = 201; resp = Criar(token, entidade, novo); }
                    else
                    {
                        XElement e = seg.Length == 4 && seg[2] == "alternativeIdentifier"
                            ? Lista(token, entidade).FirstOrDefault(x => (string)x.Element("alternativeIdentifier") == seg[3])
                            : seg.Length == 3 ? PorId(token, entidade, seg[2]) : null;
                        if (e == null) throw new ArgumentException("404 " + entidade + " não encontrado");
                        foreach (XElement f in novo.Elements().Where(f => f.Name != "id").ToList())
                        {
                            e.Elements(f.Name).Remove();
                            e.Add(f);
                        }
                        Gravar(token, entidade, e);
                        resp = Resultado(entidade, (string)e.Element("id"));
                    }
                }
                else if (seg.Length == 2)
                    resp = Listar(token, entidade, ctx.Request.QueryString);
                else if (seg.Length == 3 && entidade == "activityHistoryHierarchical")
                    resp = Hierarquico(token, seg[2]);
                else if (seg.Length == 3)
                    resp = (PorId(token, entidade, seg[2]) ?? throw new ArgumentException("404 " + entidade + " não encontrado")).ToString();
                else throw new ArgumentException("404");
            }
            catch (Exception ex)
            {
                int s;
                status = ex is ArgumentException && int.TryParse(ex.Message.Split(' ')[0], out s) ? s : 400;
                resp = "<result><message>" + System.Security.SecurityElement.Escape(ex.Message) + "</message></result>";
            }
            byte[] b = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + resp);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/xml; charset=UTF-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }

        XElement PorId(string token, string entidade, string id)
        {
            return Lista(token, entidade).FirstOrDefault(x => (string)x.Element("id") == id);
        }

        string Criar(string token, string entidade, XElement novo)
        {
            string alt = (string)novo.Element("alternativeIdentifier");
            if (alt != null && Lista(token, entidade).Any(x => (string)x.Element("alternativeIdentifier") == alt))
                throw new ArgumentException("400 alternativeIdentifier " + alt + " já existe em " + entidade);
            if (entidade == "activityHistory")
            {
                // the worker's answer ends its schedule
                string ag = (string)novo.Element("schedule")?.Element("alternativeIdentifier");
                XElement agenda = Lista(token, "schedule").FirstOrDefault(x => (string)x.Element("alternativeIdentifier") == ag);
                if (agenda == null) throw new ArgumentException("400 schedule " + ag + " não encontrado");
                DateTime agora = DateTime.Now;
                if (novo.Element("executionEndDate") == null) novo.Add(new XElement("executionEndDate", agora.ToString("yyyy-MM-dd")));
                if (novo.Element("executionEndTime") == null) novo.Add(new XElement("executionEndTime", agora.ToString("HH:mm:ss")));
                agenda.Elements("situation").Remove();
                agenda.Elements("executionEndDate").Remove();
                agenda.Elements("executionEndTime").Remove();
                agenda.Add(new XElement("situation", new XElement("id", 50)), novo.Element("executionEndDate"), novo.Element("executionEndTime"));
                Gravar(token, "schedule", agenda);
            }
            novo.Elements("id").Remove();
            novo.AddFirst(new XElement("id", ++ultimoId));
            Lista(token, entidade).Add(novo);
            Gravar(token, entidade, novo);
            return Resultado(entidade, ultimoId.ToString());
        }

        static string Resultado(string entidade, string id)
        {
            return new XElement("result", new XElement("resourceName", entidade), new XElement("resourceId", id)).ToString();
        }

        void Gravar(string token, string entidade, XElement e)
        {
            if (pasta == null) return;
            string dir = Path.Combine(pasta, token, entidade);
            Directory.CreateDirectory(dir);
            e.Save(Path.Combine(dir, (string)e.Element("id") + ".xml"));
        }

        // Filters: each query key is a path of elements ("schedule.alternativeIdentifier"), except
        // initialDate/finalDate (on <date>) and paging.page.
        string Listar(string token, string entidade, System.Collections.Specialized.NameValueCollection q)
        {
            IEnumerable<XElement> l = Lista(token, entidade);
            foreach (string k in q.AllKeys.Where(k => k != null && k != "paging.page"))
            {
                string v = q[k];
                if (k == "initialDate" || k == "finalDate")
                {
                    DateTime lim = Data(v);
                    l = l.Where(x => x.Element("date") != null && (k == "initialDate" ? Data((string)x.Element("date")) >= lim : Data((string)x.Element("date")) <= lim));
                }
                else
                    l = l.Where(x => k.Split('.').Aggregate(x, (e, n) => e?.Element(n)) is XElement e && e.Value == v);
            }
            int pagina = int.TryParse(q["paging.page"], out int p) && p > 0 ? p : 1;
            List<XElement> ent = l.Skip((pagina - 1) * PorPagina).Take(PorPagina).Select(x => new XElement("entry", new XAttribute("id", (string)x.Element("id")))).ToList();
            return new XElement("result", new XElement("resourceName", entidade), new XElement("size", ent.Count), new XElement("entries", ent)).ToString();
        }

        static DateTime Data(string s)
        {
            return DateTime.ParseExact(s.Trim(), new[] { "yyyy-M-d", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        // The history as the app's hierarchical view gives it: its own fields, with the schedule it
        // answers in full (less the list of activities the schedule allows).
        string Hierarquico(string token, string id)
        {
            XElement h = PorId(token, "activityHistory", id) ?? throw new ArgumentException("404 activityHistory não encontrado");
            XElement agenda = new XElement(Lista(token, "schedule").First(x => (string)x.Element("alternativeIdentifier") == (string)h.Element("schedule").Element("alternativeIdentifier")));
            agenda.Elements("activityRelationship").Remove();
            XElement r = new XElement("activityHistoryHierarchical", h.Elements().Where(e => e.Name != "schedule"));
            r.Element("id").AddAfterSelf(agenda);
            return r.ToString();
        }
    }
}
