// Stand-in for Microsoft.Reporting.WinForms (ReportViewer / LocalReport), a report renderer that
// no package source serves here. It does not read .rdlc definitions: RefreshReport shows what the
// code handed over, the parameters as a list of labels and one grid per data source, so a user
// sees what the code computed; Render writes the same content as plain text/CSV bytes.
// Only the members the project calls.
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

        public string ReportEmbeddedResource { get; set; }
        public string DisplayName { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        internal IList<ReportParameter> Parametros { get { return parametros; } }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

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

        public ReportPageSettings GetDefaultPageSettings() { return new ReportPageSettings(); }

        public byte[] Render(string format) { return Render(format, null); }

        public byte[] Render(string format, string deviceInfo)
        {
            return Encoding.UTF8.GetBytes(Texto());
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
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
