using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;

/// <summary>
/// Prints a LocalReport on the default printer without showing the viewer: Print() renders the
/// report as EMF pages (one stream per page) with the report's own page settings and draws each
/// page over the whole sheet.
/// </summary>
public class AutoPrintCls : PrintDocument
{
    private readonly LocalReport report;
    private List<Stream> paginas = new List<Stream>();
    private int paginaAtual;

    public AutoPrintCls(LocalReport report)
    {
        this.report = report;
        ReportPageSettings ps = report.GetDefaultPageSettings();
        DefaultPageSettings.PaperSize = ps.PaperSize;
        DefaultPageSettings.Landscape = ps.IsLandscape;
        DefaultPageSettings.Margins = ps.Margins;
    }

    protected override void OnBeginPrint(PrintEventArgs e)
    {
        base.OnBeginPrint(e);
        // PaperSize and Margins are in hundredths of an inch; the device info takes inches.
        PaperSize papel = DefaultPageSettings.PaperSize;
        Margins m = DefaultPageSettings.Margins;
        bool deitado = DefaultPageSettings.Landscape;
        string deviceInfo = string.Format(CultureInfo.InvariantCulture,
            "<DeviceInfo><OutputFormat>EMF</OutputFormat><PageWidth>{0}in</PageWidth><PageHeight>{1}in</PageHeight>" +
            "<MarginTop>{2}in</MarginTop><MarginLeft>{3}in</MarginLeft><MarginRight>{4}in</MarginRight><MarginBottom>{5}in</MarginBottom></DeviceInfo>",
            (deitado ? papel.Height : papel.Width) / 100.0, (deitado ? papel.Width : papel.Height) / 100.0,
            m.Top / 100.0, m.Left / 100.0, m.Right / 100.0, m.Bottom / 100.0);
        paginas = new List<Stream>();
        paginaAtual = 0;
        Warning[] warnings;
        report.Render("Image", deviceInfo, (name, extension, encoding, mimeType, willSeek) =>
        {
            Stream s = new MemoryStream();
            paginas.Add(s);
            return s;
        }, out warnings);
        foreach (Stream s in paginas)
            s.Position = 0;
        if (paginas.Count == 0)
            e.Cancel = true;
    }

    protected override void OnPrintPage(PrintPageEventArgs e)
    {
        base.OnPrintPage(e);
        using (Metafile pagina = new Metafile(paginas[paginaAtual]))
            e.Graphics.DrawImage(pagina, e.PageBounds);
        paginaAtual++;
        e.HasMorePages = paginaAtual < paginas.Count;
    }

    protected override void OnEndPrint(PrintEventArgs e)
    {
        base.OnEndPrint(e);
        foreach (Stream s in paginas)
            s.Dispose();
        paginas.Clear();
    }
}
