// Stand-in for Microsoft.Reporting.WinForms (ReportViewer / LocalReport), a report renderer that
// no package source serves here. It does not read .rdlc definitions: RefreshReport shows what the
// code handed over, the parameters as a list of labels and one grid per data source, so a user
// sees what the code computed; Render writes the same content as plain text/CSV bytes, and for
// the "Image" format through the stream callback (the EMF pages that print without preview) one
// picture per page of that content: a placeable WMF holding a bitmap, which System.Drawing's
// Metafile/Image reads both on Windows and under Mono. Only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// LocalReport keeps the parameters and data sources the caller hands over. Texto, Linhas and
    /// ReportViewer.RefreshReport each read that same state, and all of them pass data values
    /// through Dados.Lista first. Refresh raises Refreshed, which each ReportViewer subscribes to
    /// in its constructor, so calling LocalReport.Refresh rebuilds the viewer's panel.
    /// </summary>
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
        public string Message { get; internal set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public sealed class ReportPageSettings
    {
        internal ReportPageSettings() { }
        public PaperSize PaperSize { get; } = new PaperSize("A4", 827, 1169);
        public bool IsLandscape { get { return false; } }
        public Margins Margins { get; } = new Margins(39, 39, 39, 39);
    }

    public sealed class ServerReport
    {
        public string BearerToken { get; set; }
    }

    public sealed class LocalReport
    {
        private readonly List<ReportParameter> parametros = new List<ReportParameter>();
        internal event EventHandler Refreshed;

        /// <summary>
        /// This stub never loads a report definition from the embedded resource, as the real class
        /// does; Titulo uses the name only as a fallback title.
        /// </summary>
        public string ReportEmbeddedResource { get; set; }
        public string DisplayName { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        internal IList<ReportParameter> Parametros { get { return parametros; } }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        /// <summary>
        /// This stub accepts any parameter name, and a later value for a name replaces the earlier
        /// one. The real class checks each name against the report definition and throws for a name
        /// it does not define.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                parametros.RemoveAll(x => x.Name == p.Name);
                parametros.Add(p);
            }
        }

        public void Refresh()
        {
            Refreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This stub always returns a new fixed A4 portrait setup with margins of 39 hundredths of
        /// an inch on each side. The real class returns the page setup defined in the loaded
        /// report.
        /// </summary>
        public ReportPageSettings GetDefaultPageSettings() { return new ReportPageSettings(); }

        public byte[] Render(string format) { return Render(format, null); }

        /// <summary>
        /// The format and device info are ignored here, so every format gives the UTF-8 text of
        /// Texto. The real class produces the requested format, such as PDF or Excel.
        /// </summary>
        public byte[] Render(string format, string deviceInfo)
        {
            return Encoding.UTF8.GetBytes(Texto());
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // These values are fixed as text whatever the format, with no streams and no warnings.
            // The real class reports the MIME type and extension of the format it rendered.
            mimeType = "text/plain";
            encoding = "utf-8";
            fileNameExtension = "txt";
            streams = new string[0];
            warnings = new Warning[0];
            return Render(format, deviceInfo);
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            if (format == "Image")
            {
                foreach (byte[] pagina in Paginas.Desenhar(Linhas(), deviceInfo))
                {
                    Stream p = createStream(DisplayName ?? "report", "wmf", null, "image/x-wmf", false);
                    p.Write(pagina, 0, pagina.Length);
                }
                return;
            }
            byte[] b = Render(format, deviceInfo);
            Stream s = createStream(DisplayName ?? "report", "txt", Encoding.UTF8, "text/plain", false);
            s.Write(b, 0, b.Length);
        }

        // The report as text: title, parameters "name: value", then each data source as CSV.
        internal string Texto()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Titulo);
            foreach (ReportParameter p in parametros)
                sb.AppendLine(p.Name + ": " + string.Join(", ", p.Values.Cast<string>()));
            foreach (ReportDataSource ds in DataSources)
            {
                sb.AppendLine();
                sb.AppendLine(ds.Name);
                object lista = Dados.Lista(ds.Value);
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(lista);
                sb.AppendLine(string.Join(";", props.Cast<PropertyDescriptor>().Select(pd => Dados.Csv(pd.Name))));
                foreach (object item in Dados.Itens(lista))
                    sb.AppendLine(string.Join(";", props.Cast<PropertyDescriptor>().Select(pd => Dados.Csv(Convert.ToString(pd.GetValue(item))))));
            }
            return sb.ToString();
        }

        // The report as its printed pages show it: title, parameters, then each data source with one
        // line per row holding the row's filled fields as "name: value".
        internal List<string> Linhas()
        {
            List<string> linhas = new List<string>();
            linhas.Add(Titulo);
            foreach (ReportParameter p in parametros)
                linhas.Add(p.Name + ": " + string.Join(", ", p.Values.Cast<string>()));
            foreach (ReportDataSource ds in DataSources)
            {
                linhas.Add("");
                linhas.Add(ds.Name);
                object lista = Dados.Lista(ds.Value);
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(lista);
                foreach (object item in Dados.Itens(lista))
                {
                    List<string> campos = new List<string>();
                    foreach (PropertyDescriptor pd in props)
                    {
                        object v = pd.GetValue(item);
                        string t = v is IConvertible ? Convert.ToString(v) : "";
                        if (t != "" && t != "0" && t != "False" && !(v is DateTime && (DateTime)v == DateTime.MinValue))
                            campos.Add(pd.Name + ": " + t);
                    }
                    linhas.Add("- " + string.Join("   ", campos));
                }
            }
            return linhas;
        }

        internal string Titulo
        {
            get { return !string.IsNullOrEmpty(DisplayName) ? DisplayName : ReportEmbeddedResource ?? ""; }
        }
    }

    internal static class Dados
    {
        // A DataTable, BindingSource or list binds as it is; any other IEnumerable<T> becomes a List<T>.
        public static object Lista(object valor)
        {
            if (valor == null) return new object[0];
            if (valor is IList || valor is IListSource) return valor;
            if (valor is IEnumerable)
            {
                Type t = valor.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
                return t == null ? ((IEnumerable)valor).Cast<object>().ToList()
                    : Activator.CreateInstance(typeof(List<>).MakeGenericType(t.GetGenericArguments()[0]), valor);
            }
            return new[] { valor };
        }

        public static IEnumerable Itens(object lista)
        {
            IListSource ls = lista as IListSource;
            return ls != null ? ls.GetList() : (IEnumerable)lista;
        }

        public static string Csv(string s)
        {
            s = s ?? "";
            return s.IndexOfAny(new[] { ';', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }
    }

    // The "Image" pages: the report's lines drawn on pages of the size and margins that the device
    // info asks (inches; A4 if absent) at 200 dpi, each page a placeable WMF with one StretchDIB of a
    // 1-bit top-down bitmap. The WMF sets MM_ANISOTROPIC with the window extent equal to its bounds,
    // so Windows and libgdiplus both stretch it over the rectangle it is drawn in. The bitmap has
    // white spare rows at the bottom that the StretchDIB leaves out (libgdiplus reads the DIB short
    // by its header).
    internal static class Paginas
    {
        const int Dpi = 200;

        public static List<byte[]> Desenhar(List<string> linhas, string deviceInfo)
        {
            System.Xml.Linq.XElement di = string.IsNullOrEmpty(deviceInfo) ? new System.Xml.Linq.XElement("DeviceInfo") : System.Xml.Linq.XElement.Parse(deviceInfo);
            double larg = Polegadas(di, "PageWidth", 8.27), alt = Polegadas(di, "PageHeight", 11.69);
            int w = (int)(larg * Dpi), h = (int)(alt * Dpi);
            int esq = (int)(Polegadas(di, "MarginLeft", 0.25) * Dpi), topo = (int)(Polegadas(di, "MarginTop", 0.25) * Dpi);
            RectangleF area = new RectangleF(esq, topo, w - esq - (int)(Polegadas(di, "MarginRight", 0.25) * Dpi), h - topo - (int)(Polegadas(di, "MarginBottom", 0.25) * Dpi));
            List<byte[]> paginas = new List<byte[]>();
            Bitmap bmp = null;
            Graphics g = null;
            float y = 0;
            using (Font fonte = new Font(FontFamily.GenericSansSerif, 8f))
            {
                foreach (string l in linhas)
                {
                    string linha = l == "" ? " " : l;
                    float alta = g == null ? 0 : g.MeasureString(linha, fonte, (int)area.Width).Height;
                    if (g == null || (y + alta > area.Bottom && y > area.Top))
                    {
                        if (g != null) { g.Dispose(); paginas.Add(Wmf(bmp, larg, alt)); bmp.Dispose(); }
                        bmp = new Bitmap(w, h);
                        bmp.SetResolution(Dpi, Dpi);
                        g = Graphics.FromImage(bmp);
                        g.Clear(Color.White);
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        y = area.Top;
                        alta = g.MeasureString(linha, fonte, (int)area.Width).Height;
                    }
                    g.DrawString(linha, fonte, Brushes.Black, new RectangleF(area.X, y, area.Width, area.Bottom - y));
                    y += alta;
                }
            }
            g.Dispose();
            paginas.Add(Wmf(bmp, larg, alt));
            bmp.Dispose();
            return paginas;
        }

        static double Polegadas(System.Xml.Linq.XElement di, string nome, double padrao)
        {
            System.Xml.Linq.XElement e = di.Element(nome);
            return e == null ? padrao : double.Parse(e.Value.Trim().Replace("in", "").Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
        }

        static byte[] Wmf(Bitmap bmp, double larg, double alt)
        {
            int w = bmp.Width, h = bmp.Height, linha = (w + 31) / 32 * 4, sobra = 2 + 48 / linha;
            byte[] bits = new byte[linha * (h + sobra)];
            for (int i = linha * h; i < bits.Length; i++)
                bits[i] = 0xFF;
            System.Drawing.Imaging.BitmapData d = bmp.LockBits(new Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            int[] px = new int[w];
            for (int y = 0; y < h; y++)
            {
                System.Runtime.InteropServices.Marshal.Copy(d.Scan0 + y * d.Stride, px, 0, w);
                for (int x = 0; x < w; x++)
                    if (((px[x] >> 16) & 255) + ((px[x] >> 8) & 255) + (px[x] & 255) >= 384)
                        bits[y * linha + x / 8] |= (byte)(0x80 >> (x % 8));
            }
            bmp.UnlockBits(d);
            short tw = (short)Math.Round(larg * 1440), th = (short)Math.Round(alt * 1440);
            int dib = 14 + 20 + 4 + bits.Length / 2;
            MemoryStream m = new MemoryStream();
            BinaryWriter b = new BinaryWriter(m);
            ushort[] aldus = { 0xCDD7, 0x9AC6, 0, 0, 0, (ushort)tw, (ushort)th, 1440, 0, 0 };
            ushort soma = 0;
            foreach (ushort u in aldus) { b.Write(u); soma ^= u; }
            b.Write(soma);
            b.Write((ushort)1); b.Write((ushort)9); b.Write((ushort)0x300); b.Write(9 + 4 + 5 + 5 + dib + 3); b.Write((ushort)0); b.Write(dib); b.Write((ushort)0);
            b.Write(4); b.Write((ushort)0x0103); b.Write((short)8);                         // SETMAPMODE MM_ANISOTROPIC
            b.Write(5); b.Write((ushort)0x020B); b.Write((short)0); b.Write((short)0);      // SETWINDOWORG 0,0
            b.Write(5); b.Write((ushort)0x020C); b.Write(th); b.Write(tw);                  // SETWINDOWEXT
            b.Write(dib); b.Write((ushort)0x0F43); b.Write(0x00CC0020); b.Write((ushort)0);  // STRETCHDIB SRCCOPY
            b.Write((short)h); b.Write((short)w); b.Write((short)0); b.Write((short)0);
            b.Write(th); b.Write(tw); b.Write((short)0); b.Write((short)0);
            b.Write(40); b.Write(w); b.Write(-(h + sobra)); b.Write((short)1); b.Write((short)1);
            b.Write(0); b.Write(0); b.Write(0); b.Write(0); b.Write(2); b.Write(0);
            b.Write(0); b.Write(0xFFFFFF); b.Write(bits);
            b.Write(3); b.Write((ushort)0);                                                 // EOF
            return m.ToArray();
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly Panel conteudo = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public ReportViewer()
        {
            Controls.Add(conteudo);
            LocalReport.Refreshed += (s, e) => RefreshReport();
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();

        /// <summary>Shows the title, the parameters and one grid per data source, top to bottom.</summary>
        public void RefreshReport()
        {
            conteudo.SuspendLayout();
            foreach (Control c in conteudo.Controls.Cast<Control>().ToList()) c.Dispose();
            conteudo.Controls.Clear();
            List<Control> itens = new List<Control>();
            itens.Add(new Label { Text = LocalReport.Titulo, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            foreach (ReportParameter p in LocalReport.Parametros)
                itens.Add(new Label { Text = p.Name + ": " + string.Join(", ", p.Values.Cast<string>()), AutoSize = true });
            foreach (ReportDataSource ds in LocalReport.DataSources)
            {
                itens.Add(new Label { Text = ds.Name, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                itens.Add(new DataGridView
                {
                    DataSource = Dados.Lista(ds.Value), ReadOnly = true, AllowUserToAddRows = false, Height = 240,
                    Width = Math.Max(200, conteudo.ClientSize.Width - 20), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right
                });
            }
            int y = 4;
            foreach (Control c in itens)
            {
                c.Location = new Point(4, y);
                conteudo.Controls.Add(c);
                y += c.Height + 4;
            }
            conteudo.ResumeLayout();
        }
    }
}
