/*
 * Shows a product report and provides a helper that prints local reports. ShowDialog loads the
 * company record through the connection string and sets the header and option parameters. It then
 * appends each product's second name to its first name, attaches the list as "dsProdutos", and
 * opens the form non-modally. If no company record comes back, only a warning is shown and the
 * form stays closed. LocalReportExtensions prints a LocalReport without the viewer. It renders
 * every page to EMF in memory streams and draws them one by one on a PrintDocument sent to the
 * default printer.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_RelProdutos : Form
    {
        public Frm_RelProdutos()
        {
            InitializeComponent();
        }

        #region "FUNÇÕES --------------------------------------------------------------------------------------------"
        internal void ShowDialog(List<CL_Est> objListEst, string modelo, string modelo2, string custo, string con)
        {
            try
            {
                // Company data is read from the database on each call, not taken from the caller.
                // A null result skips the whole report.
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    #region "PARÂMETROS"

                    ReportParameter p1 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    rptvEst.LocalReport.SetParameters(p1);

                    ReportParameter p27 = new ReportParameter("modelo", modelo);
                    rptvEst.LocalReport.SetParameters(p27);

                    // Builds one address line. For example, street "Rua A", number 12, city
                    // "Cidade" and state "SP" give "Rua A ,12 - Cidade/SP".
                    ReportParameter p26 = new ReportParameter("emp_ende", objEmpresa.emp_ende + " ," + objEmpresa.emp_nr
                    + " - " + objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    ReportParameter p99 = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter p22 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    ReportParameter p25 = new ReportParameter("emp_fone", objEmpresa.emp_fone);
                    // custo, modelo and modelo2 are passed to the report unchanged.
                    ReportParameter p90 = new ReportParameter("custo", custo);
                    ReportParameter p911 = new ReportParameter("modelo2", modelo2);

                    //Imagens e info da empresa
                    rptvEst.LocalReport.SetParameters(p99);
                    rptvEst.LocalReport.SetParameters(p26);
                    rptvEst.LocalReport.SetParameters(p25);
                    rptvEst.LocalReport.SetParameters(p1);
                    rptvEst.LocalReport.SetParameters(p22);
                    rptvEst.LocalReport.SetParameters(p911);
                    rptvEst.LocalReport.SetParameters(p90);
                    #endregion

                    #region "RELATÓRIOS COM PONTODE REFERÊNCIA"
                    // Rewrites est_nome in the caller's objects. "Parafuso" with est_nome2 "M6"
                    // becomes "Parafuso - M6", and an empty est_nome2 leaves the name as it is. A
                    // null est_nome2 does not match "", so it yields "Parafuso - ". Passing the
                    // same list again appends the suffix once more.
                    foreach(CL_Est cl_Est in objListEst)
                    {
                        cl_Est.est_nome = cl_Est.est_nome2 == "" ? cl_Est.est_nome : cl_Est.est_nome + " - " + cl_Est.est_nome2;
                    }
                        ReportDataSource rdsProdutos = new ReportDataSource("dsProdutos", objListEst);
                    rptvEst.LocalReport.DataSources.Clear();
                    rptvEst.LocalReport.DataSources.Add(rdsProdutos);
                    #endregion
                    rptvEst.LocalReport.Refresh();
                    // Non-modal Show. The Load handler then renders the report with the values set
                    // above.
                    base.Show();
                }
                else
                {
                    MessageBox.Show("Nao consegui abrir tabela dados da empresa: ", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void Frm_RelProdutos_Load(object sender, EventArgs e)
        {
            this.rptvEst.RefreshReport();
            this.rptvEst.RefreshReport();
        }
        #endregion

    }

    public static class LocalReportExtensions
    {
        /// <summary>
        /// Reads the report's default paper size, orientation and margins. It hands them to the
        /// overload below, which uses them as the PrintDocument's page settings.
        /// </summary>
        public static void Print(this LocalReport report)
        {
            System.Drawing.Printing.PageSettings ps = new System.Drawing.Printing.PageSettings();
            ps.PaperSize = report.GetDefaultPageSettings().PaperSize;
            ps.Landscape = report.GetDefaultPageSettings().IsLandscape;
            ps.Margins = report.GetDefaultPageSettings().Margins;
            report.Print(ps);
        }

        public static void Print(this LocalReport report, System.Drawing.Printing.PageSettings pageSettings)
        {
            // Formatted with the invariant culture, so the decimals keep a period in any locale.
            // The page size and margins here are fixed and do not come from pageSettings, which
            // only reaches the PrintDocument.
            string deviceInfo =
                string.Format(System.Globalization.CultureInfo.InvariantCulture, @"<DeviceInfo>
                <OutputFormat>EMF</OutputFormat>
                <PageWidth>{0}in</PageWidth>
                <PageHeight>{1}in</PageHeight>
                <MarginTop>{2}in</MarginTop>
                <MarginLeft>{3}in</MarginLeft>
                <MarginRight>{4}in</MarginRight>
                <MarginBottom>{5}in</MarginBottom>
            </DeviceInfo>", 3.14961, 7.000000000000001, 0, 0.00394, 0.00394, 0);
            // Lets the report load images from outside the report definition while rendering.
            report.EnableExternalImages = true;
            List<Stream> streams = new List<Stream>();
            int currentPageIndex = 0;
            Warning[] warnings;

            // The renderer asks this callback for a new stream for each output it writes. With EMF
            // output, each page lands in its own MemoryStream, kept in page order in streams.
            report.Render("Image", deviceInfo, (string name, string fileNameExtension, Encoding encoding,
                string mimeType, bool willSeek) =>
                {
                    Stream stream = new MemoryStream();
                    streams.Add(stream);
                    return stream;
                }, out warnings);

            // Rendering leaves each stream positioned at its end. Rewinding lets Metafile read
            // each page from the start.
            foreach (Stream stream in streams)
                stream.Position = 0;

            // An empty list means nothing was rendered, so printing stops with an exception.
            if (streams == null || streams.Count == 0)
                throw new Exception("Error: no stream to print.");

            var printDoc = new System.Drawing.Printing.PrintDocument();
            printDoc.DefaultPageSettings = pageSettings;
            // Checks the printer named in the default PrinterSettings. A false result throws
            // before any page is drawn.
            if (!printDoc.PrinterSettings.IsValid)
                throw new Exception("Error: cannot find the default printer.");
            else
            {
                // Runs once per printed page. currentPageIndex is captured from the method, so it
                // keeps its value between calls and picks the next stream.
                printDoc.PrintPage += (sender, e) =>
                {
                    Metafile pageImage = new Metafile(streams[currentPageIndex]);
                    // Subtracting the hard margins moves the drawing to the physical page corner.
                    // The image then covers the whole sheet instead of starting inside the
                    // printable area.
                    Rectangle adjustedRect = new Rectangle(
                        e.PageBounds.Left - (int)e.PageSettings.HardMarginX,
                        e.PageBounds.Top - (int)e.PageSettings.HardMarginY,
                        e.PageBounds.Width, e.PageBounds.Height);

                    e.Graphics.FillRectangle(Brushes.White, adjustedRect);

                    e.Graphics.DrawImage(pageImage, adjustedRect);
                    // Prepare for the next page. Make sure we haven't hit the end.
                    currentPageIndex++;
                    // Stops after the last stream. With 3 pages, the index reaches 3 on the third
                    // call and HasMorePages becomes false.
                    e.HasMorePages = (currentPageIndex < streams.Count);
                    // Drawn after the page image, so the red outline sits on top of the adjusted
                    // page area.
                    e.Graphics.DrawRectangle(Pens.Red, adjustedRect);
                };

                // Closes every page stream when the job ends and drops the list. The null check
                // keeps a later EndPrint from touching the list again.
                printDoc.EndPrint += (Sender, e) =>
                {
                    if (streams != null)
                    {
                        foreach (Stream stream in streams)
                            stream.Close();
                        streams = null;
                    }
                };
                // Starts the job. The PrintPage and EndPrint handlers above run during this call.
                printDoc.Print();
            }
        }
    }
}
