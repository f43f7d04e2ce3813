/*
 * Shows one of five reports embedded as RDLC resources in a single ReportViewer, chosen by the
 * tipo code given to the constructor along with the con value, a reference date, a month label and
 * the lists the reports print. The constructor only stores these values. Nothing is rendered until
 * the hiding ShowDialog runs: it loads the company record, sets the embedded resource, builds
 * string parameters and data sources, refreshes the viewer and shows the form. For the M and A
 * codes the method first folds the CL_Movest rows into figures per group and subgroup, one report
 * parameter per figure; the DA, VC and VM codes only bind the REL_MapaDemo lists the caller
 * prepared. Any exception on that path is logged through NG_Funcoes with the same con value, shown
 * to the user, and the form is closed. The resize handlers keep the viewer sized to the form and
 * recenter the window.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.CONTABILIDADE
{
    public partial class Frm_Mapa : Form
    {
        /// <summary>
        /// Passed unchanged to NG_Empresa.buscaEmpresa to load the company whose fields fill the
        /// report headers, and to NG_Funcoes.gravaErro when a failure is logged. This form reads it
        /// nowhere else and never inspects its content, so whatever the data layer expects in it
        /// must already be in place when the constructor is called.
        /// </summary>
        private string con;
        /// <summary>
        /// Feeds only the "data" report parameter, which every branch derives the same way: one day
        /// later, then one month later, printed as a short date. The traced example sits on the
        /// parameterData line of the M branch. No other figure or filter in this form depends on
        /// it, so the movement rows and lists must already belong to the intended period when they
        /// arrive.
        /// </summary>
        private DateTime mesPassado;
        /// <summary>
        /// Bound as the dsMapaDemo data source for tipo DA and as dsMapa for VC and VM. The M and A
        /// paths never read it, so its content has no effect on those two reports. The list is
        /// bound as it stands, with no filtering or sorting in this form.
        /// </summary>
        private System.Collections.Generic.List<CLASSE.REL_MapaDemo> objListMapaDemo;
        /// <summary>
        /// Bound as the dsTotais data source, and only for the VC and VM codes. No other branch
        /// reads it.
        /// </summary>
        private System.Collections.Generic.List<CLASSE.REL_MapaDemo> objListMapaDemoTot;
        /// <summary>
        /// Source rows for the M and A paths. Each row carries an est_ngrupo/est_nsgrup key pair
        /// and four figures that are copied or summed into report cells. Other codes ignore the
        /// list. On the M or A path a null list makes the foreach throw, which ends in the catch
        /// block with the error logged and the form closed.
        /// </summary>
        private System.Collections.Generic.List<CLASSE.CL_Movest> objListMovest;
        /// <summary>
        /// Bound as the dsGuia data source for the M and A codes. On those two paths the group
        /// figures reach the report as parameters, and this list is the only table the report
        /// receives. Its rows are bound as they stand.
        /// </summary>
        private System.Collections.Generic.List<CLASSE.CL_Movnf> objListGuia;
        /// <summary>
        /// Selects the report branch by case-sensitive string equality against M, A, DA, VC and VM.
        /// Any other value, lower-case variants and null included, falls through to the warning
        /// branch, which closes the form without showing it.
        /// </summary>
        private string tipo;
        /// <summary>
        /// Passed through unchanged as the "mes" parameter in every branch. Nothing here parses,
        /// validates or formats it, so the text appears in the report exactly as the caller
        /// supplied it.
        /// </summary>
        private string Mes;

        /// <summary>
        /// Only stores its arguments. Assigning a list copies the reference, not the items, so
        /// changes the caller makes to a list after construction but before ShowDialog runs appear
        /// in the report. InitializeComponent runs after the assignments but reads none of these
        /// fields, so swapping the two steps would not change the result. No report is configured
        /// here, which means a Frm_Mapa opened by any route other than this class's ShowDialog
        /// shows an empty viewer.
        /// </summary>
        public Frm_Mapa(string tipo, string Mes, DateTime mesPassado, System.Collections.Generic.List<CLASSE.REL_MapaDemo> objListMapaDemo, System.Collections.Generic.List<CLASSE.REL_MapaDemo> objListMapaDemoTot, System.Collections.Generic.List<CLASSE.CL_Movest> objListMovest, System.Collections.Generic.List<CLASSE.CL_Movnf> objListGuia, string con)
        {
            this.tipo = tipo;
            this.Mes = Mes;
            this.mesPassado = mesPassado;
            this.objListMapaDemo = objListMapaDemo;
            this.objListMapaDemoTot = objListMapaDemoTot;
            this.objListMovest = objListMovest;
            this.objListGuia = objListGuia;
            this.con = con;
            InitializeComponent();
        }

        /// <summary>
        /// Declared with new, so it hides Form.ShowDialog only when called through a Frm_Mapa
        /// reference. Through a Form-typed reference the ordinary modal ShowDialog runs instead,
        /// and none of the report setup below happens. Each successful branch ends with Show, which
        /// is non-modal and returns at once, so the caller gets no dialog result and continues
        /// while the report is on screen. Failures are reported only through the message box and
        /// the error log, never through a return value.
        /// </summary>
        internal new void ShowDialog()
        {
            // Everything from the company lookup to Show runs inside this try. A data-layer
            // failure, a missing embedded resource, a parameter name the report does not declare,
            // and a null list on the M or A path therefore all reach the same catch. That catch
            // logs the error, shows it to the user and closes the form.
            try
            {
                // Loads the company record once, before the branch is chosen; its fields fill the
                // header parameters of every report. When the lookup yields null, the method
                // returns before any resource, parameter or data source is set and before Show, so
                // the form is never displayed and the user gets no message. An exception thrown
                // inside buscaEmpresa goes to the catch instead.
                CLASSE.CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null) { return; }

                // Every figure on this path starts at zero, so a group or subgroup with no
                // matching row still gets a parameter, with the text 0. When objListMovest is
                // empty, all 23 cells below report 0 for each of their four figures, and the
                // report still renders with only the header and the dsGuia rows.
                if (tipo == "M")
                {
                    // There are four figures per report cell, named by figure and key. saldoInic
                    // takes mov_saldo, entrada takes mov_entradas, saida takes mov_saidas and
                    // saldo takes mov_qtdade. The trailing digits are the group followed by the
                    // subgroup, so saldoInic43 is group 4, subgroup 3. The same digits reappear in
                    // the ei, en, sai and sal parameter names, and the report must declare each of
                    // them.
                    double saldoInic11 = 0;
                    double entrada11 = 0;
                    double saida11 = 0;
                    double saldo11 = 0;
                    double saldoInic12 = 0;
                    double entrada12 = 0;
                    double saida12 = 0;
                    double saldo12 = 0;
                    double saldoInic13 = 0;
                    double entrada13 = 0;
                    double saida13 = 0;
                    double saldo13 = 0;
                    double saldoInic14 = 0;
                    double entrada14 = 0;
                    double saida14 = 0;
                    double saldo14 = 0;
                    double saldoInic15 = 0;
                    double entrada15 = 0;
                    double saida15 = 0;
                    double saldo15 = 0;
                    double saldoInic16 = 0;
                    double entrada16 = 0;
                    double saida16 = 0;
                    double saldo16 = 0;
                    // Group 2 has only subgroups 1 to 3, and group 3 the same. A subgroup outside
                    // these ranges has no variables, and the loop skips its rows without notice.
                    // The figures those rows carry are not reported anywhere.
                    double saldoInic21 = 0;
                    double entrada21 = 0;
                    double saida21 = 0;
                    double saldo21 = 0;
                    double saldoInic22 = 0;
                    double entrada22 = 0;
                    double saida22 = 0;
                    double saldo22 = 0;
                    double saldoInic23 = 0;
                    double entrada23 = 0;
                    double saida23 = 0;
                    double saldo23 = 0;
                    double saldoInic31 = 0;
                    double entrada31 = 0;
                    double saida31 = 0;
                    double saldo31 = 0;
                    double saldoInic32 = 0;
                    double entrada32 = 0;
                    double saida32 = 0;
                    double saldo32 = 0;
                    double saldoInic33 = 0;
                    double entrada33 = 0;
                    double saida33 = 0;
                    double saldo33 = 0;
                    // Group 4 is the widest group on this path, with seven subgroups, keyed 41
                    // through 47. A group 4 row with subgroup 8 or above matches no test in the
                    // loop and is dropped.
                    double saldoInic41 = 0;
                    double entrada41 = 0;
                    double saida41 = 0;
                    double saldo41 = 0;
                    double saldoInic42 = 0;
                    double entrada42 = 0;
                    double saida42 = 0;
                    double saldo42 = 0;
                    double saldoInic43 = 0;
                    double entrada43 = 0;
                    double saida43 = 0;
                    double saldo43 = 0;
                    double saldoInic44 = 0;
                    double entrada44 = 0;
                    double saida44 = 0;
                    double saldo44 = 0;
                    double saldoInic45 = 0;
                    double entrada45 = 0;
                    double saida45 = 0;
                    double saldo45 = 0;
                    double saldoInic46 = 0;
                    double entrada46 = 0;
                    double saida46 = 0;
                    double saldo46 = 0;
                    double saldoInic47 = 0;
                    double entrada47 = 0;
                    double saida47 = 0;
                    double saldo47 = 0;
                    // The group 5 cell is keyed 51 whatever the row's subgroup, and it is the only
                    // cell on this path that sums across rows instead of keeping the last one. The
                    // zero start matters here, because += adds onto it.
                    double saldoInic51 = 0;
                    double entrada51 = 0;
                    double saida51 = 0;
                    double saldo51 = 0;
                    // Group 6 also ignores the subgroup and is keyed 61, but its rows overwrite
                    // rather than sum. When several group 6 rows exist, only the last one in list
                    // order reaches the report.
                    double saldoInic61 = 0;
                    double entrada61 = 0;
                    double saida61 = 0;
                    double saldo61 = 0;
                    // Groups 7 and 8 have two subgroups each, and group 9 has a single one. No
                    // group 10 exists on this path, so rows carrying est_ngrupo 10 match nothing
                    // in the loop and never reach this report.
                    double saldoInic71 = 0;
                    double entrada71 = 0;
                    double saida71 = 0;
                    double saldo71 = 0;
                    double saldoInic72 = 0;
                    double entrada72 = 0;
                    double saida72 = 0;
                    double saldo72 = 0;
                    double saldoInic81 = 0;
                    double entrada81 = 0;
                    double saida81 = 0;
                    double saldo81 = 0;
                    double saldoInic82 = 0;
                    double entrada82 = 0;
                    double saida82 = 0;
                    double saldo82 = 0;
                    double saldoInic91 = 0;
                    double entrada91 = 0;
                    double saida91 = 0;
                    double saldo91 = 0;
                    // Group 11 uses three-digit keys 111 to 116. These cannot clash with group 1,
                    // because group 1 stops at subgroup 6, so no key made of 1 followed by 11 is
                    // ever formed. Any new subgroup added to group 1 must keep this in mind.
                    double saldoInic111 = 0;
                    double entrada111 = 0;
                    double saida111 = 0;
                    double saldo111 = 0;
                    double saldoInic112 = 0;
                    double entrada112 = 0;
                    double saida112 = 0;
                    double saldo112 = 0;
                    double saldoInic113 = 0;
                    double entrada113 = 0;
                    double saida113 = 0;
                    double saldo113 = 0;
                    double saldoInic114 = 0;
                    double entrada114 = 0;
                    double saida114 = 0;
                    double saldo114 = 0;
                    double saldoInic115 = 0;
                    double entrada115 = 0;
                    double saida115 = 0;
                    double saldo115 = 0;
                    double saldoInic116 = 0;
                    double entrada116 = 0;
                    double saida116 = 0;
                    double saldo116 = 0;


                    // The embedded resource has to be set before any SetParameters call, because
                    // parameters are checked against the report definition loaded from it. The
                    // string must match the manifest resource name exactly, namespace and folder
                    // included. A mismatch surfaces as an exception from the first SetParameters
                    // or RefreshReport call and lands in the catch.
                    rptvMapa.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMapaVendaMunPol.rdlc";

                    // The header parameters are built here but applied only after the figures.
                    // Every ReportParameter in this form is a pair of strings, a name and a value.
                    // Each name must exist in the report definition, or SetParameters throws.
                    Microsoft.Reporting.WinForms.ReportParameter parameterEmpresa = new Microsoft.Reporting.WinForms.ReportParameter("emp_empresa", objEmpresa.emp_nome);
                    // String concatenation turns a null field into empty text, so a missing number
                    // yields "Rua: <street>, , <city> / <state>" rather than an exception. The
                    // address is always sent with the "Rua: " prefix, even when emp_ende itself is
                    // empty.
                    Microsoft.Reporting.WinForms.ReportParameter parameterEnd = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", "Rua: " + objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    // The CNPJ and the state registration share one parameter, separated by " -
                    // IE: ". The second value comes from emp_iscest. Empty fields still leave both
                    // labels in the text.
                    Microsoft.Reporting.WinForms.ReportParameter parameterCgc = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + " - IE: " + objEmpresa.emp_iscest);
                    // The phone parameter always carries the "Fone: " label, so even an empty
                    // emp_fone prints the label alone. The email, built next, has no label and
                    // goes in as stored.
                    Microsoft.Reporting.WinForms.ReportParameter parameterFone = new Microsoft.Reporting.WinForms.ReportParameter("emp_fone", "Fone: " + objEmpresa.emp_fone);
                    Microsoft.Reporting.WinForms.ReportParameter parameterEmail = new Microsoft.Reporting.WinForms.ReportParameter("emp_email", objEmpresa.emp_email);
                    // emp_dealer is the one company field converted with ToString instead of
                    // concatenated, so its text follows the formatting of that field's own type.
                    Microsoft.Reporting.WinForms.ReportParameter parameterCr = new Microsoft.Reporting.WinForms.ReportParameter("emp_cr", objEmpresa.emp_dealer.ToString());
                    // City and state joined by a bare slash, as in "<city>/<state>". The address
                    // line above uses " / " with spaces, so the two parameters format the same
                    // fields differently.
                    Microsoft.Reporting.WinForms.ReportParameter parameterCida = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    // One day after mesPassado, then one month after that, printed as a short date
                    // in the current culture. If mesPassado is the last day of a month, the day
                    // step lands on the first of the next month and the month step on the first of
                    // the month after that. AddMonths clamps to the target month's length: if
                    // mesPassado is the 30th of a 31-day month, the day step gives the 31st, and
                    // adding a month that ends on the 30th gives the 30th.
                    Microsoft.Reporting.WinForms.ReportParameter parameterData = new Microsoft.Reporting.WinForms.ReportParameter("data", mesPassado.AddDays(1).AddMonths(1).ToShortDateString());
                    // Stays empty unless emp_emissor equals the literal tested below. In that case
                    // a fixed signature line is sent instead. The comparison is exact and
                    // case-sensitive, so any other spelling or spacing in emp_emissor leaves the
                    // signature blank.
                    string assinatura = "";
                    if (objEmpresa.emp_emissor == "SAFARI")
                        assinatura = "FULANA DE TAL - RG: 0000000000-SSP/XX-01/01/2000";
                    // The nome parameter is created and set even when the signature is empty, so
                    // the report always receives a value for it, and an empty string is a valid
                    // value.
                    Microsoft.Reporting.WinForms.ReportParameter parameterNome = new Microsoft.Reporting.WinForms.ReportParameter("nome", assinatura);
                    Microsoft.Reporting.WinForms.ReportParameter parameterMes = new Microsoft.Reporting.WinForms.ReportParameter("mes", Mes);

                    // Folds the movement rows into the cells by running one else-if chain per row.
                    // The first test that matches decides the cell, and a row that matches none is
                    // dropped without notice. The tests never overlap, so their order does not
                    // change which cell a row reaches. What matters for the result is whether that
                    // cell assigns or adds.
                    foreach (CLASSE.CL_Movest itemMovest in objListMovest)
                    {
                        if (itemMovest.est_ngrupo == 1 && itemMovest.est_nsgrup == 1)
                        {
                            // Plain assignment. If two rows share group 1 and subgroup 1, the
                            // later one in list order replaces the earlier. With mov_saldo 10 in
                            // the first row and 4 in the second, ei11 ends as 4, not 14, so the
                            // list's order decides which row the report shows.
                            saldoInic11 = itemMovest.mov_saldo;
                            entrada11 = itemMovest.mov_entradas;
                            saida11 = itemMovest.mov_saidas;
                            saldo11 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 1 && itemMovest.est_nsgrup == 2)
                        {
                            // Subgroup 2 of group 1 follows the same four-field copy into its own
                            // cell. The figures always map in this order: mov_saldo, mov_entradas,
                            // mov_saidas, mov_qtdade, to the ei, en, sai and sal values.
                            saldoInic12 = itemMovest.mov_saldo;
                            entrada12 = itemMovest.mov_entradas;
                            saida12 = itemMovest.mov_saidas;
                            saldo12 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 1 && itemMovest.est_nsgrup == 3)
                        {
                            saldoInic13 = itemMovest.mov_saldo;
                            entrada13 = itemMovest.mov_entradas;
                            saida13 = itemMovest.mov_saidas;
                            saldo13 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 1 && itemMovest.est_nsgrup == 4)
                        {
                            saldoInic14 = itemMovest.mov_saldo;
                            entrada14 = itemMovest.mov_entradas;
                            saida14 = itemMovest.mov_saidas;
                            saldo14 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 1 && itemMovest.est_nsgrup == 5)
                        {
                            // Subgroups 3 to 6 of group 1 repeat the pattern. A row with group 1
                            // and subgroup 0 or 7 and above matches no test and is dropped.
                            saldoInic15 = itemMovest.mov_saldo;
                            entrada15 = itemMovest.mov_entradas;
                            saida15 = itemMovest.mov_saidas;
                            saldo15 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 1 && itemMovest.est_nsgrup == 6)
                        {
                            saldoInic16 = itemMovest.mov_saldo;
                            entrada16 = itemMovest.mov_entradas;
                            saida16 = itemMovest.mov_saidas;
                            saldo16 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 2 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 2 rows fill cells 21 to 23 with the same assignment rule. A
                            // row with subgroup 2 and mov_entradas 7 sets en22 to 7, and a later
                            // row with the same key replaces it.
                            saldoInic21 = itemMovest.mov_saldo;
                            entrada21 = itemMovest.mov_entradas;
                            saida21 = itemMovest.mov_saidas;
                            saldo21 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 2 && itemMovest.est_nsgrup == 2)
                        {
                            saldoInic22 = itemMovest.mov_saldo;
                            entrada22 = itemMovest.mov_entradas;
                            saida22 = itemMovest.mov_saidas;
                            saldo22 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 2 && itemMovest.est_nsgrup == 3)
                        {
                            saldoInic23 = itemMovest.mov_saldo;
                            entrada23 = itemMovest.mov_entradas;
                            saida23 = itemMovest.mov_saidas;
                            saldo23 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 3 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 3 mirrors group 2, with subgroups 1 to 3 only. There is no
                            // summing, so duplicates resolve to the last row in the list.
                            saldoInic31 = itemMovest.mov_saldo;
                            entrada31 = itemMovest.mov_entradas;
                            saida31 = itemMovest.mov_saidas;
                            saldo31 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 3 && itemMovest.est_nsgrup == 2)
                        {
                            saldoInic32 = itemMovest.mov_saldo;
                            entrada32 = itemMovest.mov_entradas;
                            saida32 = itemMovest.mov_saidas;
                            saldo32 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 3 && itemMovest.est_nsgrup == 3)
                        {
                            saldoInic33 = itemMovest.mov_saldo;
                            entrada33 = itemMovest.mov_entradas;
                            saida33 = itemMovest.mov_saidas;
                            saldo33 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 4 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 4 covers subgroups 1 to 7 and fills cells 41 to 47. The order
                            // of the seven tests is irrelevant, because no row can satisfy two of
                            // them.
                            saldoInic41 = itemMovest.mov_saldo;
                            entrada41 = itemMovest.mov_entradas;
                            saida41 = itemMovest.mov_saidas;
                            saldo41 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 4 && itemMovest.est_nsgrup == 2)
                        {
                            saldoInic42 = itemMovest.mov_saldo;
                            entrada42 = itemMovest.mov_entradas;
                            saida42 = itemMovest.mov_saidas;
                            saldo42 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 4 && itemMovest.est_nsgrup == 3)
                        {
                            saldoInic43 = itemMovest.mov_saldo;
                            entrada43 = itemMovest.mov_entradas;
                            saida43 = itemMovest.mov_saidas;
                            saldo43 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 4 && itemMovest.est_nsgrup == 4)
                        {
                            saldoInic44 = itemMovest.mov_saldo;
                            entrada44 = itemMovest.mov_entradas;
                            saida44 = itemMovest.mov_saidas;
                            saldo44 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 4 && itemMovest.est_nsgrup == 5)
                        {
                            saldoInic45 = itemMovest.mov_saldo;
                            entrada45 = itemMovest.mov_entradas;
                            saida45 = itemMovest.mov_saidas;
                            saldo45 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 4 && itemMovest.est_nsgrup == 6)
                        {
                            saldoInic46 = itemMovest.mov_saldo;
                            entrada46 = itemMovest.mov_entradas;
                            saida46 = itemMovest.mov_saidas;
                            saldo46 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 4 && itemMovest.est_nsgrup == 7)
                        {
                            saldoInic47 = itemMovest.mov_saldo;
                            entrada47 = itemMovest.mov_entradas;
                            saida47 = itemMovest.mov_saidas;
                            saldo47 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 5)
                        {
                            // Group 5 is the only cell on this path that sums, and it accepts
                            // every subgroup. Two group 5 rows with mov_saldo 10 and 4 give ei51 =
                            // 14, and rows with subgroups 1, 2 and 9 all land here alike. Negative
                            // figures reduce the total in the same way.
                            saldoInic51 += itemMovest.mov_saldo;
                            entrada51 += itemMovest.mov_entradas;
                            saida51 += itemMovest.mov_saidas;
                            saldo51 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 6)
                        {
                            // Group 6 matches any subgroup like group 5 but assigns. With group 6
                            // rows of subgroups 1 and 2, holding mov_qtdade 3 and 8 in that order,
                            // sal61 becomes 8.
                            saldoInic61 = itemMovest.mov_saldo;
                            entrada61 = itemMovest.mov_entradas;
                            saida61 = itemMovest.mov_saidas;
                            saldo61 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 7 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 7 accepts subgroups 1 and 2 only. Other subgroups of group 7
                            // fall through every remaining test and are dropped.
                            saldoInic71 = itemMovest.mov_saldo;
                            entrada71 = itemMovest.mov_entradas;
                            saida71 = itemMovest.mov_saidas;
                            saldo71 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 7 && itemMovest.est_nsgrup == 2)
                        {
                            saldoInic72 = itemMovest.mov_saldo;
                            entrada72 = itemMovest.mov_entradas;
                            saida72 = itemMovest.mov_saidas;
                            saldo72 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 8 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 8 likewise accepts subgroups 1 and 2 and assigns, so its cells
                            // 81 and 82 hold the last matching row.
                            saldoInic81 = itemMovest.mov_saldo;
                            entrada81 = itemMovest.mov_entradas;
                            saida81 = itemMovest.mov_saidas;
                            saldo81 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 8 && itemMovest.est_nsgrup == 2)
                        {
                            saldoInic82 = itemMovest.mov_saldo;
                            entrada82 = itemMovest.mov_entradas;
                            saida82 = itemMovest.mov_saidas;
                            saldo82 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 9 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 9 has a single cell, for subgroup 1. A group 9 row with any
                            // other subgroup is not reported.
                            saldoInic91 = itemMovest.mov_saldo;
                            entrada91 = itemMovest.mov_entradas;
                            saida91 = itemMovest.mov_saidas;
                            saldo91 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 11 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 11 fills cells 111 to 116 by assignment. A row with group 11
                            // and subgroup 7 or above, like any row of group 10 or group 12 and
                            // beyond, ends the chain without a match.
                            saldoInic111 = itemMovest.mov_saldo;
                            entrada111 = itemMovest.mov_entradas;
                            saida111 = itemMovest.mov_saidas;
                            saldo111 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 11 && itemMovest.est_nsgrup == 2)
                        {
                            saldoInic112 = itemMovest.mov_saldo;
                            entrada112 = itemMovest.mov_entradas;
                            saida112 = itemMovest.mov_saidas;
                            saldo112 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 11 && itemMovest.est_nsgrup == 3)
                        {
                            saldoInic113 = itemMovest.mov_saldo;
                            entrada113 = itemMovest.mov_entradas;
                            saida113 = itemMovest.mov_saidas;
                            saldo113 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 11 && itemMovest.est_nsgrup == 4)
                        {
                            saldoInic114 = itemMovest.mov_saldo;
                            entrada114 = itemMovest.mov_entradas;
                            saida114 = itemMovest.mov_saidas;
                            saldo114 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 11 && itemMovest.est_nsgrup == 5)
                        {
                            saldoInic115 = itemMovest.mov_saldo;
                            entrada115 = itemMovest.mov_entradas;
                            saida115 = itemMovest.mov_saidas;
                            saldo115 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 11 && itemMovest.est_nsgrup == 6)
                        {
                            // The last test in the chain. Rows reaching past it are discarded, so
                            // a new group or subgroup needs its own test here plus matching
                            // variables and parameters, and a declaration in the report.
                            saldoInic116 = itemMovest.mov_saldo;
                            entrada116 = itemMovest.mov_entradas;
                            saida116 = itemMovest.mov_saidas;
                            saldo116 = itemMovest.mov_qtdade;
                        }
                    }

                    // Each double becomes text through ToString with the current culture, so the
                    // decimal separator follows the machine's regional settings: 1234.5 may arrive
                    // as "1234,5". Any further formatting or arithmetic on these values happens
                    // inside the report.
                    Microsoft.Reporting.WinForms.ReportParameter parameterei11 = new Microsoft.Reporting.WinForms.ReportParameter("ei11", saldoInic11.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren11 = new Microsoft.Reporting.WinForms.ReportParameter("en11", entrada11.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai11 = new Microsoft.Reporting.WinForms.ReportParameter("sai11", saida11.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal11 = new Microsoft.Reporting.WinForms.ReportParameter("sal11", saldo11.ToString());

                    // The figures for group 1, subgroup 2. When no such row exists, all four
                    // parameters carry "0" from the initial values, never an empty string.
                    Microsoft.Reporting.WinForms.ReportParameter parameterei12 = new Microsoft.Reporting.WinForms.ReportParameter("ei12", saldoInic12.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren12 = new Microsoft.Reporting.WinForms.ReportParameter("en12", entrada12.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai12 = new Microsoft.Reporting.WinForms.ReportParameter("sai12", saida12.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal12 = new Microsoft.Reporting.WinForms.ReportParameter("sal12", saldo12.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei13 = new Microsoft.Reporting.WinForms.ReportParameter("ei13", saldoInic13.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren13 = new Microsoft.Reporting.WinForms.ReportParameter("en13", entrada13.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai13 = new Microsoft.Reporting.WinForms.ReportParameter("sai13", saida13.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal13 = new Microsoft.Reporting.WinForms.ReportParameter("sal13", saldo13.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei14 = new Microsoft.Reporting.WinForms.ReportParameter("ei14", saldoInic14.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren14 = new Microsoft.Reporting.WinForms.ReportParameter("en14", entrada14.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai14 = new Microsoft.Reporting.WinForms.ReportParameter("sai14", saida14.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal14 = new Microsoft.Reporting.WinForms.ReportParameter("sal14", saldo14.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei15 = new Microsoft.Reporting.WinForms.ReportParameter("ei15", saldoInic15.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren15 = new Microsoft.Reporting.WinForms.ReportParameter("en15", entrada15.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai15 = new Microsoft.Reporting.WinForms.ReportParameter("sai15", saida15.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal15 = new Microsoft.Reporting.WinForms.ReportParameter("sal15", saldo15.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei16 = new Microsoft.Reporting.WinForms.ReportParameter("ei16", saldoInic16.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren16 = new Microsoft.Reporting.WinForms.ReportParameter("en16", entrada16.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai16 = new Microsoft.Reporting.WinForms.ReportParameter("sai16", saida16.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal16 = new Microsoft.Reporting.WinForms.ReportParameter("sal16", saldo16.ToString());

                    // The group 2 parameters follow the same pattern: the name is the prefix
                    // followed by group and subgroup digits, so en21 carries the mov_entradas of
                    // the last group 2, subgroup 1 row.
                    Microsoft.Reporting.WinForms.ReportParameter parameterei21 = new Microsoft.Reporting.WinForms.ReportParameter("ei21", saldoInic21.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren21 = new Microsoft.Reporting.WinForms.ReportParameter("en21", entrada21.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai21 = new Microsoft.Reporting.WinForms.ReportParameter("sai21", saida21.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal21 = new Microsoft.Reporting.WinForms.ReportParameter("sal21", saldo21.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei22 = new Microsoft.Reporting.WinForms.ReportParameter("ei22", saldoInic22.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren22 = new Microsoft.Reporting.WinForms.ReportParameter("en22", entrada22.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai22 = new Microsoft.Reporting.WinForms.ReportParameter("sai22", saida22.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal22 = new Microsoft.Reporting.WinForms.ReportParameter("sal22", saldo22.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei23 = new Microsoft.Reporting.WinForms.ReportParameter("ei23", saldoInic23.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren23 = new Microsoft.Reporting.WinForms.ReportParameter("en23", entrada23.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai23 = new Microsoft.Reporting.WinForms.ReportParameter("sai23", saida23.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal23 = new Microsoft.Reporting.WinForms.ReportParameter("sal23", saldo23.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei31 = new Microsoft.Reporting.WinForms.ReportParameter("ei31", saldoInic31.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren31 = new Microsoft.Reporting.WinForms.ReportParameter("en31", entrada31.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai31 = new Microsoft.Reporting.WinForms.ReportParameter("sai31", saida31.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal31 = new Microsoft.Reporting.WinForms.ReportParameter("sal31", saldo31.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei32 = new Microsoft.Reporting.WinForms.ReportParameter("ei32", saldoInic32.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren32 = new Microsoft.Reporting.WinForms.ReportParameter("en32", entrada32.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai32 = new Microsoft.Reporting.WinForms.ReportParameter("sai32", saida32.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal32 = new Microsoft.Reporting.WinForms.ReportParameter("sal32", saldo32.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei33 = new Microsoft.Reporting.WinForms.ReportParameter("ei33", saldoInic33.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren33 = new Microsoft.Reporting.WinForms.ReportParameter("en33", entrada33.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai33 = new Microsoft.Reporting.WinForms.ReportParameter("sai33", saida33.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal33 = new Microsoft.Reporting.WinForms.ReportParameter("sal33", saldo33.ToString());

                    // The seven group 4 cells produce 28 parameters. Each is its own object,
                    // because SetParameters below receives them one at a time.
                    Microsoft.Reporting.WinForms.ReportParameter parameterei41 = new Microsoft.Reporting.WinForms.ReportParameter("ei41", saldoInic41.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren41 = new Microsoft.Reporting.WinForms.ReportParameter("en41", entrada41.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai41 = new Microsoft.Reporting.WinForms.ReportParameter("sai41", saida41.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal41 = new Microsoft.Reporting.WinForms.ReportParameter("sal41", saldo41.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei42 = new Microsoft.Reporting.WinForms.ReportParameter("ei42", saldoInic42.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren42 = new Microsoft.Reporting.WinForms.ReportParameter("en42", entrada42.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai42 = new Microsoft.Reporting.WinForms.ReportParameter("sai42", saida42.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal42 = new Microsoft.Reporting.WinForms.ReportParameter("sal42", saldo42.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei43 = new Microsoft.Reporting.WinForms.ReportParameter("ei43", saldoInic43.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren43 = new Microsoft.Reporting.WinForms.ReportParameter("en43", entrada43.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai43 = new Microsoft.Reporting.WinForms.ReportParameter("sai43", saida43.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal43 = new Microsoft.Reporting.WinForms.ReportParameter("sal43", saldo43.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei44 = new Microsoft.Reporting.WinForms.ReportParameter("ei44", saldoInic44.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren44 = new Microsoft.Reporting.WinForms.ReportParameter("en44", entrada44.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai44 = new Microsoft.Reporting.WinForms.ReportParameter("sai44", saida44.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal44 = new Microsoft.Reporting.WinForms.ReportParameter("sal44", saldo44.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei45 = new Microsoft.Reporting.WinForms.ReportParameter("ei45", saldoInic45.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren45 = new Microsoft.Reporting.WinForms.ReportParameter("en45", entrada45.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai45 = new Microsoft.Reporting.WinForms.ReportParameter("sai45", saida45.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal45 = new Microsoft.Reporting.WinForms.ReportParameter("sal45", saldo45.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei46 = new Microsoft.Reporting.WinForms.ReportParameter("ei46", saldoInic46.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren46 = new Microsoft.Reporting.WinForms.ReportParameter("en46", entrada46.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai46 = new Microsoft.Reporting.WinForms.ReportParameter("sai46", saida46.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal46 = new Microsoft.Reporting.WinForms.ReportParameter("sal46", saldo46.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei47 = new Microsoft.Reporting.WinForms.ReportParameter("ei47", saldoInic47.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren47 = new Microsoft.Reporting.WinForms.ReportParameter("en47", entrada47.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai47 = new Microsoft.Reporting.WinForms.ReportParameter("sai47", saida47.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal47 = new Microsoft.Reporting.WinForms.ReportParameter("sal47", saldo47.ToString());

                    // The ei51 to sal51 values carry the summed group 5 totals, while every other
                    // cell carries only one row's figures. Once converted to text, nothing
                    // distinguishes them.
                    Microsoft.Reporting.WinForms.ReportParameter parameterei51 = new Microsoft.Reporting.WinForms.ReportParameter("ei51", saldoInic51.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren51 = new Microsoft.Reporting.WinForms.ReportParameter("en51", entrada51.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai51 = new Microsoft.Reporting.WinForms.ReportParameter("sai51", saida51.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal51 = new Microsoft.Reporting.WinForms.ReportParameter("sal51", saldo51.ToString());

                    // The group 6 values come from the last group 6 row of any subgroup, even
                    // though the key says 61.
                    Microsoft.Reporting.WinForms.ReportParameter parameterei61 = new Microsoft.Reporting.WinForms.ReportParameter("ei61", saldoInic61.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren61 = new Microsoft.Reporting.WinForms.ReportParameter("en61", entrada61.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai61 = new Microsoft.Reporting.WinForms.ReportParameter("sai61", saida61.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal61 = new Microsoft.Reporting.WinForms.ReportParameter("sal61", saldo61.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei71 = new Microsoft.Reporting.WinForms.ReportParameter("ei71", saldoInic71.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren71 = new Microsoft.Reporting.WinForms.ReportParameter("en71", entrada71.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai71 = new Microsoft.Reporting.WinForms.ReportParameter("sai71", saida71.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal71 = new Microsoft.Reporting.WinForms.ReportParameter("sal71", saldo71.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei72 = new Microsoft.Reporting.WinForms.ReportParameter("ei72", saldoInic72.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren72 = new Microsoft.Reporting.WinForms.ReportParameter("en72", entrada72.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai72 = new Microsoft.Reporting.WinForms.ReportParameter("sai72", saida72.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal72 = new Microsoft.Reporting.WinForms.ReportParameter("sal72", saldo72.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei81 = new Microsoft.Reporting.WinForms.ReportParameter("ei81", saldoInic81.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren81 = new Microsoft.Reporting.WinForms.ReportParameter("en81", entrada81.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai81 = new Microsoft.Reporting.WinForms.ReportParameter("sai81", saida81.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal81 = new Microsoft.Reporting.WinForms.ReportParameter("sal81", saldo81.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei82 = new Microsoft.Reporting.WinForms.ReportParameter("ei82", saldoInic82.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren82 = new Microsoft.Reporting.WinForms.ReportParameter("en82", entrada82.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai82 = new Microsoft.Reporting.WinForms.ReportParameter("sai82", saida82.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal82 = new Microsoft.Reporting.WinForms.ReportParameter("sal82", saldo82.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei91 = new Microsoft.Reporting.WinForms.ReportParameter("ei91", saldoInic91.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren91 = new Microsoft.Reporting.WinForms.ReportParameter("en91", entrada91.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai91 = new Microsoft.Reporting.WinForms.ReportParameter("sai91", saida91.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal91 = new Microsoft.Reporting.WinForms.ReportParameter("sal91", saldo91.ToString());

                    // Parameter names use the same digit string as the variables, so renaming or
                    // adding a cell means changing the variable, the name literal here and the
                    // report definition together. The three must stay in step, or SetParameters
                    // throws.
                    Microsoft.Reporting.WinForms.ReportParameter parameterei111 = new Microsoft.Reporting.WinForms.ReportParameter("ei111", saldoInic111.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren111 = new Microsoft.Reporting.WinForms.ReportParameter("en111", entrada111.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai111 = new Microsoft.Reporting.WinForms.ReportParameter("sai111", saida111.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal111 = new Microsoft.Reporting.WinForms.ReportParameter("sal111", saldo111.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei112 = new Microsoft.Reporting.WinForms.ReportParameter("ei112", saldoInic112.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren112 = new Microsoft.Reporting.WinForms.ReportParameter("en112", entrada112.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai112 = new Microsoft.Reporting.WinForms.ReportParameter("sai112", saida112.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal112 = new Microsoft.Reporting.WinForms.ReportParameter("sal112", saldo112.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei113 = new Microsoft.Reporting.WinForms.ReportParameter("ei113", saldoInic113.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren113 = new Microsoft.Reporting.WinForms.ReportParameter("en113", entrada113.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai113 = new Microsoft.Reporting.WinForms.ReportParameter("sai113", saida113.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal113 = new Microsoft.Reporting.WinForms.ReportParameter("sal113", saldo113.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei114 = new Microsoft.Reporting.WinForms.ReportParameter("ei114", saldoInic114.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren114 = new Microsoft.Reporting.WinForms.ReportParameter("en114", entrada114.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai114 = new Microsoft.Reporting.WinForms.ReportParameter("sai114", saida114.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal114 = new Microsoft.Reporting.WinForms.ReportParameter("sal114", saldo114.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei115 = new Microsoft.Reporting.WinForms.ReportParameter("ei115", saldoInic115.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren115 = new Microsoft.Reporting.WinForms.ReportParameter("en115", entrada115.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai115 = new Microsoft.Reporting.WinForms.ReportParameter("sai115", saida115.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal115 = new Microsoft.Reporting.WinForms.ReportParameter("sal115", saldo115.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameterei116 = new Microsoft.Reporting.WinForms.ReportParameter("ei116", saldoInic116.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameteren116 = new Microsoft.Reporting.WinForms.ReportParameter("en116", entrada116.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersai116 = new Microsoft.Reporting.WinForms.ReportParameter("sai116", saida116.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametersal116 = new Microsoft.Reporting.WinForms.ReportParameter("sal116", saldo116.ToString());

                    // The "dsGuia" name must match a data set declared in the embedded report.
                    // objListGuia is bound as it is, so the rows shown are exactly the list's
                    // current items, in its current order.
                    Microsoft.Reporting.WinForms.ReportDataSource dataSource = new Microsoft.Reporting.WinForms.ReportDataSource("dsGuia", objListGuia);

                    // Clearing first removes any data source left from an earlier configuration of
                    // the same viewer, so only dsGuia is bound to this report.
                    rptvMapa.LocalReport.DataSources.Clear();
                    rptvMapa.LocalReport.DataSources.Add(dataSource);

                    // Each call sends one parameter. LocalReport raises an exception for a name
                    // the loaded definition does not declare, which ends in the catch with the
                    // form closed. All 92 figure parameters are applied before the ten header
                    // values.
                    rptvMapa.LocalReport.SetParameters(parameterei11);
                    rptvMapa.LocalReport.SetParameters(parameteren11);
                    rptvMapa.LocalReport.SetParameters(parametersai11);
                    rptvMapa.LocalReport.SetParameters(parametersal11);

                    rptvMapa.LocalReport.SetParameters(parameterei12);
                    rptvMapa.LocalReport.SetParameters(parameteren12);
                    rptvMapa.LocalReport.SetParameters(parametersai12);
                    rptvMapa.LocalReport.SetParameters(parametersal12);

                    rptvMapa.LocalReport.SetParameters(parameterei13);
                    rptvMapa.LocalReport.SetParameters(parameteren13);
                    rptvMapa.LocalReport.SetParameters(parametersai13);
                    rptvMapa.LocalReport.SetParameters(parametersal13);

                    rptvMapa.LocalReport.SetParameters(parameterei14);
                    rptvMapa.LocalReport.SetParameters(parameteren14);
                    rptvMapa.LocalReport.SetParameters(parametersai14);
                    rptvMapa.LocalReport.SetParameters(parametersal14);

                    rptvMapa.LocalReport.SetParameters(parameterei15);
                    rptvMapa.LocalReport.SetParameters(parameteren15);
                    rptvMapa.LocalReport.SetParameters(parametersai15);
                    rptvMapa.LocalReport.SetParameters(parametersal15);

                    rptvMapa.LocalReport.SetParameters(parameterei16);
                    rptvMapa.LocalReport.SetParameters(parameteren16);
                    rptvMapa.LocalReport.SetParameters(parametersai16);
                    rptvMapa.LocalReport.SetParameters(parametersal16);

                    // The group 2 and group 3 parameters are applied next. Changing their order
                    // relative to one another has no effect on the values the report receives.
                    rptvMapa.LocalReport.SetParameters(parameterei21);
                    rptvMapa.LocalReport.SetParameters(parameteren21);
                    rptvMapa.LocalReport.SetParameters(parametersai21);
                    rptvMapa.LocalReport.SetParameters(parametersal21);

                    rptvMapa.LocalReport.SetParameters(parameterei22);
                    rptvMapa.LocalReport.SetParameters(parameteren22);
                    rptvMapa.LocalReport.SetParameters(parametersai22);
                    rptvMapa.LocalReport.SetParameters(parametersal22);

                    rptvMapa.LocalReport.SetParameters(parameterei23);
                    rptvMapa.LocalReport.SetParameters(parameteren23);
                    rptvMapa.LocalReport.SetParameters(parametersai23);
                    rptvMapa.LocalReport.SetParameters(parametersal23);

                    rptvMapa.LocalReport.SetParameters(parameterei31);
                    rptvMapa.LocalReport.SetParameters(parameteren31);
                    rptvMapa.LocalReport.SetParameters(parametersai31);
                    rptvMapa.LocalReport.SetParameters(parametersal31);

                    rptvMapa.LocalReport.SetParameters(parameterei32);
                    rptvMapa.LocalReport.SetParameters(parameteren32);
                    rptvMapa.LocalReport.SetParameters(parametersai32);
                    rptvMapa.LocalReport.SetParameters(parametersal32);

                    rptvMapa.LocalReport.SetParameters(parameterei33);
                    rptvMapa.LocalReport.SetParameters(parameteren33);
                    rptvMapa.LocalReport.SetParameters(parametersai33);
                    rptvMapa.LocalReport.SetParameters(parametersal33);

                    rptvMapa.LocalReport.SetParameters(parameterei41);
                    rptvMapa.LocalReport.SetParameters(parameteren41);
                    rptvMapa.LocalReport.SetParameters(parametersai41);
                    rptvMapa.LocalReport.SetParameters(parametersal41);

                    rptvMapa.LocalReport.SetParameters(parameterei42);
                    rptvMapa.LocalReport.SetParameters(parameteren42);
                    rptvMapa.LocalReport.SetParameters(parametersai42);
                    rptvMapa.LocalReport.SetParameters(parametersal42);

                    rptvMapa.LocalReport.SetParameters(parameterei43);
                    rptvMapa.LocalReport.SetParameters(parameteren43);
                    rptvMapa.LocalReport.SetParameters(parametersai43);
                    rptvMapa.LocalReport.SetParameters(parametersal43);

                    rptvMapa.LocalReport.SetParameters(parameterei44);
                    rptvMapa.LocalReport.SetParameters(parameteren44);
                    rptvMapa.LocalReport.SetParameters(parametersai44);
                    rptvMapa.LocalReport.SetParameters(parametersal44);

                    rptvMapa.LocalReport.SetParameters(parameterei45);
                    rptvMapa.LocalReport.SetParameters(parameteren45);
                    rptvMapa.LocalReport.SetParameters(parametersai45);
                    rptvMapa.LocalReport.SetParameters(parametersal45);

                    rptvMapa.LocalReport.SetParameters(parameterei46);
                    rptvMapa.LocalReport.SetParameters(parameteren46);
                    rptvMapa.LocalReport.SetParameters(parametersai46);
                    rptvMapa.LocalReport.SetParameters(parametersal46);

                    rptvMapa.LocalReport.SetParameters(parameterei47);
                    rptvMapa.LocalReport.SetParameters(parameteren47);
                    rptvMapa.LocalReport.SetParameters(parametersai47);
                    rptvMapa.LocalReport.SetParameters(parametersal47);

                    // The summed group 5 values are sent exactly like the assigned ones.
                    rptvMapa.LocalReport.SetParameters(parameterei51);
                    rptvMapa.LocalReport.SetParameters(parameteren51);
                    rptvMapa.LocalReport.SetParameters(parametersai51);
                    rptvMapa.LocalReport.SetParameters(parametersal51);

                    rptvMapa.LocalReport.SetParameters(parameterei61);
                    rptvMapa.LocalReport.SetParameters(parameteren61);
                    rptvMapa.LocalReport.SetParameters(parametersai61);
                    rptvMapa.LocalReport.SetParameters(parametersal61);

                    rptvMapa.LocalReport.SetParameters(parameterei71);
                    rptvMapa.LocalReport.SetParameters(parameteren71);
                    rptvMapa.LocalReport.SetParameters(parametersai71);
                    rptvMapa.LocalReport.SetParameters(parametersal71);

                    rptvMapa.LocalReport.SetParameters(parameterei72);
                    rptvMapa.LocalReport.SetParameters(parameteren72);
                    rptvMapa.LocalReport.SetParameters(parametersai72);
                    rptvMapa.LocalReport.SetParameters(parametersal72);

                    rptvMapa.LocalReport.SetParameters(parameterei81);
                    rptvMapa.LocalReport.SetParameters(parameteren81);
                    rptvMapa.LocalReport.SetParameters(parametersai81);
                    rptvMapa.LocalReport.SetParameters(parametersal81);

                    rptvMapa.LocalReport.SetParameters(parameterei82);
                    rptvMapa.LocalReport.SetParameters(parameteren82);
                    rptvMapa.LocalReport.SetParameters(parametersai82);
                    rptvMapa.LocalReport.SetParameters(parametersal82);

                    rptvMapa.LocalReport.SetParameters(parameterei91);
                    rptvMapa.LocalReport.SetParameters(parameteren91);
                    rptvMapa.LocalReport.SetParameters(parametersai91);
                    rptvMapa.LocalReport.SetParameters(parametersal91);

                    // The group 11 parameters are the last figures sent for this report, six cells
                    // of four values each.
                    rptvMapa.LocalReport.SetParameters(parameterei111);
                    rptvMapa.LocalReport.SetParameters(parameteren111);
                    rptvMapa.LocalReport.SetParameters(parametersai111);
                    rptvMapa.LocalReport.SetParameters(parametersal111);

                    rptvMapa.LocalReport.SetParameters(parameterei112);
                    rptvMapa.LocalReport.SetParameters(parameteren112);
                    rptvMapa.LocalReport.SetParameters(parametersai112);
                    rptvMapa.LocalReport.SetParameters(parametersal112);

                    rptvMapa.LocalReport.SetParameters(parameterei113);
                    rptvMapa.LocalReport.SetParameters(parameteren113);
                    rptvMapa.LocalReport.SetParameters(parametersai113);
                    rptvMapa.LocalReport.SetParameters(parametersal113);

                    rptvMapa.LocalReport.SetParameters(parameterei114);
                    rptvMapa.LocalReport.SetParameters(parameteren114);
                    rptvMapa.LocalReport.SetParameters(parametersai114);
                    rptvMapa.LocalReport.SetParameters(parametersal114);

                    rptvMapa.LocalReport.SetParameters(parameterei115);
                    rptvMapa.LocalReport.SetParameters(parameteren115);
                    rptvMapa.LocalReport.SetParameters(parametersai115);
                    rptvMapa.LocalReport.SetParameters(parametersal115);

                    rptvMapa.LocalReport.SetParameters(parameterei116);
                    rptvMapa.LocalReport.SetParameters(parameteren116);
                    rptvMapa.LocalReport.SetParameters(parametersai116);
                    rptvMapa.LocalReport.SetParameters(parametersal116);


                    // The header values are applied after the figures: the same ten parameters
                    // built before the loop, from emp_cgc through emp_empresa, with data, nome and
                    // mes among them.
                    rptvMapa.LocalReport.SetParameters(parameterCgc);

                    rptvMapa.LocalReport.SetParameters(parameterEmail);
                    rptvMapa.LocalReport.SetParameters(parameterCr);
                    rptvMapa.LocalReport.SetParameters(parameterData);
                    rptvMapa.LocalReport.SetParameters(parameterCida);
                    rptvMapa.LocalReport.SetParameters(parameterNome);
                    rptvMapa.LocalReport.SetParameters(parameterMes);

                    rptvMapa.LocalReport.SetParameters(parameterEnd);
                    rptvMapa.LocalReport.SetParameters(parameterFone);
                    rptvMapa.LocalReport.SetParameters(parameterEmpresa);


                    // RefreshReport renders with the resource, data source and parameters now in
                    // place. Show then opens the form non-modally, so ShowDialog returns while the
                    // report is displayed. The form's Load event, raised by the first Show,
                    // refreshes the report once more with the same settings.
                    rptvMapa.RefreshReport();
                    Show();
                }
                else if (tipo == "A")
                {
                    // Same pattern as the M path, but over groups 12 to 18 and a different
                    // embedded report. The variable names differ here: viniInic takes mov_saldo
                    // for ei, entraInic takes mov_entradas for en, saidaInic takes mov_saidas for
                    // sai, and saldoInic takes mov_qtdade for sal, despite its prefix. Every cell
                    // starts at 0, so an empty list yields "0" for all 164 figures.
                    double viniInic121 = 0;
                    double entraInic121 = 0;
                    double saidaInic121 = 0;
                    double saldoInic121 = 0;

                    double viniInic122 = 0;
                    double entraInic122 = 0;
                    double saidaInic122 = 0;
                    double saldoInic122 = 0;

                    double viniInic123 = 0;
                    double entraInic123 = 0;
                    double saidaInic123 = 0;
                    double saldoInic123 = 0;

                    double viniInic124 = 0;
                    double entraInic124 = 0;
                    double saidaInic124 = 0;
                    double saldoInic124 = 0;

                    double viniInic125 = 0;
                    double entraInic125 = 0;
                    double saidaInic125 = 0;
                    double saldoInic125 = 0;

                    double viniInic126 = 0;
                    double entraInic126 = 0;
                    double saidaInic126 = 0;
                    double saldoInic126 = 0;

                    // Group 13 cells 131 to 137 sum across rows, unlike their neighbours in groups
                    // 12, 15 and 16. The zero start is what those sums build on.
                    double viniInic131 = 0;
                    double entraInic131 = 0;
                    double saidaInic131 = 0;
                    double saldoInic131 = 0;

                    double viniInic132 = 0;
                    double entraInic132 = 0;
                    double saidaInic132 = 0;
                    double saldoInic132 = 0;

                    double viniInic133 = 0;
                    double entraInic133 = 0;
                    double saidaInic133 = 0;
                    double saldoInic133 = 0;

                    double viniInic134 = 0;
                    double entraInic134 = 0;
                    double saidaInic134 = 0;
                    double saldoInic134 = 0;

                    double viniInic135 = 0;
                    double entraInic135 = 0;
                    double saidaInic135 = 0;
                    double saldoInic135 = 0;

                    double viniInic136 = 0;
                    double entraInic136 = 0;
                    double saidaInic136 = 0;
                    double saldoInic136 = 0;

                    double viniInic137 = 0;
                    double entraInic137 = 0;
                    double saidaInic137 = 0;
                    double saldoInic137 = 0;
                    // Group 14 has one cell, keyed 141, which takes every subgroup and sums.
                    double viniInic141 = 0;
                    double entraInic141 = 0;
                    double saidaInic141 = 0;
                    double saldoInic141 = 0;

                    // Groups 15 and 16 have two-digit subgroups, so their keys grow to four
                    // digits: group 15, subgroup 10 is 1510. Every group on this path has two
                    // digits, so the first two digits of a key always name the group and no two
                    // cells share a key.
                    double viniInic151 = 0;
                    double entraInic151 = 0;
                    double saidaInic151 = 0;
                    double saldoInic151 = 0;

                    double viniInic152 = 0;
                    double entraInic152 = 0;
                    double saidaInic152 = 0;
                    double saldoInic152 = 0;

                    double viniInic153 = 0;
                    double entraInic153 = 0;
                    double saidaInic153 = 0;
                    double saldoInic153 = 0;

                    double viniInic154 = 0;
                    double entraInic154 = 0;
                    double saidaInic154 = 0;
                    double saldoInic154 = 0;

                    double viniInic155 = 0;
                    double entraInic155 = 0;
                    double saidaInic155 = 0;
                    double saldoInic155 = 0;

                    double viniInic156 = 0;
                    double entraInic156 = 0;
                    double saidaInic156 = 0;
                    double saldoInic156 = 0;

                    double viniInic157 = 0;
                    double entraInic157 = 0;
                    double saidaInic157 = 0;
                    double saldoInic157 = 0;

                    double viniInic158 = 0;
                    double entraInic158 = 0;
                    double saidaInic158 = 0;
                    double saldoInic158 = 0;

                    double viniInic159 = 0;
                    double entraInic159 = 0;
                    double saidaInic159 = 0;
                    double saldoInic159 = 0;

                    double viniInic1510 = 0;
                    double entraInic1510 = 0;
                    double saidaInic1510 = 0;
                    double saldoInic1510 = 0;

                    double viniInic1511 = 0;
                    double entraInic1511 = 0;
                    double saidaInic1511 = 0;
                    double saldoInic1511 = 0;

                    double viniInic1512 = 0;
                    double entraInic1512 = 0;
                    double saidaInic1512 = 0;
                    double saldoInic1512 = 0;

                    double viniInic161 = 0;
                    double entraInic161 = 0;
                    double saidaInic161 = 0;
                    double saldoInic161 = 0;

                    double viniInic162 = 0;
                    double entraInic162 = 0;
                    double saidaInic162 = 0;
                    double saldoInic162 = 0;

                    double viniInic163 = 0;
                    double entraInic163 = 0;
                    double saidaInic163 = 0;
                    double saldoInic163 = 0;

                    double viniInic164 = 0;
                    double entraInic164 = 0;
                    double saidaInic164 = 0;
                    double saldoInic164 = 0;

                    double viniInic165 = 0;
                    double entraInic165 = 0;
                    double saidaInic165 = 0;
                    double saldoInic165 = 0;

                    double viniInic166 = 0;
                    double entraInic166 = 0;
                    double saidaInic166 = 0;
                    double saldoInic166 = 0;

                    double viniInic167 = 0;
                    double entraInic167 = 0;
                    double saidaInic167 = 0;
                    double saldoInic167 = 0;

                    double viniInic168 = 0;
                    double entraInic168 = 0;
                    double saidaInic168 = 0;
                    double saldoInic168 = 0;

                    double viniInic169 = 0;
                    double entraInic169 = 0;
                    double saidaInic169 = 0;
                    double saldoInic169 = 0;

                    double viniInic1610 = 0;
                    double entraInic1610 = 0;
                    double saidaInic1610 = 0;
                    double saldoInic1610 = 0;

                    double viniInic1611 = 0;
                    double entraInic1611 = 0;
                    double saidaInic1611 = 0;
                    double saldoInic1611 = 0;

                    double viniInic1612 = 0;
                    double entraInic1612 = 0;
                    double saidaInic1612 = 0;
                    double saldoInic1612 = 0;

                    double viniInic1613 = 0;
                    double entraInic1613 = 0;
                    double saidaInic1613 = 0;
                    double saldoInic1613 = 0;

                    double viniInic1614 = 0;
                    double entraInic1614 = 0;
                    double saidaInic1614 = 0;
                    double saldoInic1614 = 0;

                    // Groups 17 and 18 each have a single cell, for subgroup 1 only.
                    double viniInic171 = 0;
                    double entraInic171 = 0;
                    double saidaInic171 = 0;
                    double saldoInic171 = 0;
                    double viniInic181 = 0;
                    double entraInic181 = 0;
                    double saidaInic181 = 0;
                    double saldoInic181 = 0;

                    // A different embedded report, with its own parameter declarations. The
                    // resource is set before any SetParameters call, as on the M path.
                    rptvMapa.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMapaVendaArma.rdlc";

                    // The header block repeats the M branch's ten parameters with identical names
                    // and formats, so both reports must declare the same header names. Only the
                    // signature text differs, and only in its layout.
                    Microsoft.Reporting.WinForms.ReportParameter parameterEmpresa = new Microsoft.Reporting.WinForms.ReportParameter("emp_empresa", objEmpresa.emp_nome);
                    Microsoft.Reporting.WinForms.ReportParameter parameterEnd = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", "Rua: " + objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    Microsoft.Reporting.WinForms.ReportParameter parameterCgc = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + " - IE: " + objEmpresa.emp_iscest);
                    Microsoft.Reporting.WinForms.ReportParameter parameterFone = new Microsoft.Reporting.WinForms.ReportParameter("emp_fone", "Fone: " + objEmpresa.emp_fone);
                    Microsoft.Reporting.WinForms.ReportParameter parameterEmail = new Microsoft.Reporting.WinForms.ReportParameter("emp_email", objEmpresa.emp_email);
                    Microsoft.Reporting.WinForms.ReportParameter parameterCr = new Microsoft.Reporting.WinForms.ReportParameter("emp_cr", objEmpresa.emp_dealer.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterCida = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    // The date is derived exactly as on the M path: one day, then one month, after
                    // mesPassado.
                    Microsoft.Reporting.WinForms.ReportParameter parameterData = new Microsoft.Reporting.WinForms.ReportParameter("data", mesPassado.AddDays(1).AddMonths(1).ToShortDateString());
                    string assinatura = "";
                    // The same exact, case-sensitive test on emp_emissor. Any other value sends an
                    // empty nome.
                    if (objEmpresa.emp_emissor == "SAFARI")
                        assinatura = "FULANA DE TAL          RG:0000000000-SSP/XX-01/01/2000";
                    Microsoft.Reporting.WinForms.ReportParameter parameterNome = new Microsoft.Reporting.WinForms.ReportParameter("nome", assinatura);
                    Microsoft.Reporting.WinForms.ReportParameter parameterMes = new Microsoft.Reporting.WinForms.ReportParameter("mes", Mes);

                    // The same single else-if chain per row, now testing groups 12 to 18. Rows of
                    // groups 1 to 11 match nothing on this path, just as groups 12 and above match
                    // nothing on the M path, so a mixed list can be passed to either code.
                    foreach (CLASSE.CL_Movest itemMovest in objListMovest)
                    {
                        if (itemMovest.est_ngrupo == 12 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 12 assigns, so only the last row for each subgroup from 1 to 6
                            // survives. With mov_saldo 5 and then 9 for subgroup 1, ei121 is 9.
                            viniInic121 = itemMovest.mov_saldo;
                            entraInic121 = itemMovest.mov_entradas;
                            saidaInic121 = itemMovest.mov_saidas;
                            saldoInic121 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 12 && itemMovest.est_nsgrup == 2)
                        {
                            viniInic122 = itemMovest.mov_saldo;
                            entraInic122 = itemMovest.mov_entradas;
                            saidaInic122 = itemMovest.mov_saidas;
                            saldoInic122 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 12 && itemMovest.est_nsgrup == 3)
                        {
                            viniInic123 = itemMovest.mov_saldo;
                            entraInic123 = itemMovest.mov_entradas;
                            saidaInic123 = itemMovest.mov_saidas;
                            saldoInic123 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 12 && itemMovest.est_nsgrup == 4)
                        {
                            viniInic124 = itemMovest.mov_saldo;
                            entraInic124 = itemMovest.mov_entradas;
                            saidaInic124 = itemMovest.mov_saidas;
                            saldoInic124 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 12 && itemMovest.est_nsgrup == 5)
                        {
                            viniInic125 = itemMovest.mov_saldo;
                            entraInic125 = itemMovest.mov_entradas;
                            saidaInic125 = itemMovest.mov_saidas;
                            saldoInic125 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 12 && itemMovest.est_nsgrup == 6)
                        {
                            viniInic126 = itemMovest.mov_saldo;
                            entraInic126 = itemMovest.mov_entradas;
                            saidaInic126 = itemMovest.mov_saidas;
                            saldoInic126 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 13 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 13 sums per subgroup: rows with subgroup 2 and mov_entradas 3
                            // and 5 give en132 = 8. A group 13 row with subgroup 8 or more matches
                            // no test and is dropped, because the next test requires est_ngrupo
                            // 14.
                            viniInic131 += itemMovest.mov_saldo;
                            entraInic131 += itemMovest.mov_entradas;
                            saidaInic131 += itemMovest.mov_saidas;
                            saldoInic131 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 13 && itemMovest.est_nsgrup == 2)
                        {
                            viniInic132 += itemMovest.mov_saldo;
                            entraInic132 += itemMovest.mov_entradas;
                            saidaInic132 += itemMovest.mov_saidas;
                            saldoInic132 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 13 && itemMovest.est_nsgrup == 3)
                        {
                            viniInic133 += itemMovest.mov_saldo;
                            entraInic133 += itemMovest.mov_entradas;
                            saidaInic133 += itemMovest.mov_saidas;
                            saldoInic133 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 13 && itemMovest.est_nsgrup == 4)
                        {
                            viniInic134 += itemMovest.mov_saldo;
                            entraInic134 += itemMovest.mov_entradas;
                            saidaInic134 += itemMovest.mov_saidas;
                            saldoInic134 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 13 && itemMovest.est_nsgrup == 5)
                        {
                            viniInic135 += itemMovest.mov_saldo;
                            entraInic135 += itemMovest.mov_entradas;
                            saidaInic135 += itemMovest.mov_saidas;
                            saldoInic135 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 13 && itemMovest.est_nsgrup == 6)
                        {
                            viniInic136 += itemMovest.mov_saldo;
                            entraInic136 += itemMovest.mov_entradas;
                            saidaInic136 += itemMovest.mov_saidas;
                            saldoInic136 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 13 && itemMovest.est_nsgrup == 7)
                        {
                            viniInic137 += itemMovest.mov_saldo;
                            entraInic137 += itemMovest.mov_entradas;
                            saidaInic137 += itemMovest.mov_saidas;
                            saldoInic137 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 14)
                        {
                            // Group 14 sums across all subgroups into the 141 cell. Rows of
                            // subgroups 1 and 3 with mov_qtdade 2 and 6 give sal141 = 8.
                            viniInic141 += itemMovest.mov_saldo;
                            entraInic141 += itemMovest.mov_entradas;
                            saidaInic141 += itemMovest.mov_saidas;
                            saldoInic141 += itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 15 assigns for subgroups 1 to 12. A row with subgroup 13 or
                            // more falls through to the group 16 tests, which cannot match it, so
                            // it is dropped.
                            viniInic151 = itemMovest.mov_saldo;
                            entraInic151 = itemMovest.mov_entradas;
                            saidaInic151 = itemMovest.mov_saidas;
                            saldoInic151 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 2)
                        {
                            viniInic152 = itemMovest.mov_saldo;
                            entraInic152 = itemMovest.mov_entradas;
                            saidaInic152 = itemMovest.mov_saidas;
                            saldoInic152 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 3)
                        {
                            viniInic153 = itemMovest.mov_saldo;
                            entraInic153 = itemMovest.mov_entradas;
                            saidaInic153 = itemMovest.mov_saidas;
                            saldoInic153 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 4)
                        {
                            viniInic154 = itemMovest.mov_saldo;
                            entraInic154 = itemMovest.mov_entradas;
                            saidaInic154 = itemMovest.mov_saidas;
                            saldoInic154 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 5)
                        {
                            viniInic155 = itemMovest.mov_saldo;
                            entraInic155 = itemMovest.mov_entradas;
                            saidaInic155 = itemMovest.mov_saidas;
                            saldoInic155 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 6)
                        {
                            viniInic156 = itemMovest.mov_saldo;
                            entraInic156 = itemMovest.mov_entradas;
                            saidaInic156 = itemMovest.mov_saidas;
                            saldoInic156 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 7)
                        {
                            viniInic157 = itemMovest.mov_saldo;
                            entraInic157 = itemMovest.mov_entradas;
                            saidaInic157 = itemMovest.mov_saidas;
                            saldoInic157 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 8)
                        {
                            viniInic158 = itemMovest.mov_saldo;
                            entraInic158 = itemMovest.mov_entradas;
                            saidaInic158 = itemMovest.mov_saidas;
                            saldoInic158 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 9)
                        {
                            viniInic159 = itemMovest.mov_saldo;
                            entraInic159 = itemMovest.mov_entradas;
                            saidaInic159 = itemMovest.mov_saidas;
                            saldoInic159 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 10)
                        {
                            // From subgroup 10 on, the cell key is the group followed by the
                            // two-digit subgroup, so this row feeds ei1510, en1510, sai1510 and
                            // sal1510.
                            viniInic1510 = itemMovest.mov_saldo;
                            entraInic1510 = itemMovest.mov_entradas;
                            saidaInic1510 = itemMovest.mov_saidas;
                            saldoInic1510 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 11)
                        {
                            viniInic1511 = itemMovest.mov_saldo;
                            entraInic1511 = itemMovest.mov_entradas;
                            saidaInic1511 = itemMovest.mov_saidas;
                            saldoInic1511 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 15 && itemMovest.est_nsgrup == 12)
                        {
                            viniInic1512 = itemMovest.mov_saldo;
                            entraInic1512 = itemMovest.mov_entradas;
                            saidaInic1512 = itemMovest.mov_saidas;
                            saldoInic1512 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 16 has fourteen subgroups, the most on either path. Each one
                            // assigns, so duplicates resolve to the last row in the list.
                            viniInic161 = itemMovest.mov_saldo;
                            entraInic161 = itemMovest.mov_entradas;
                            saidaInic161 = itemMovest.mov_saidas;
                            saldoInic161 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 2)
                        {
                            viniInic162 = itemMovest.mov_saldo;
                            entraInic162 = itemMovest.mov_entradas;
                            saidaInic162 = itemMovest.mov_saidas;
                            saldoInic162 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 3)
                        {
                            viniInic163 = itemMovest.mov_saldo;
                            entraInic163 = itemMovest.mov_entradas;
                            saidaInic163 = itemMovest.mov_saidas;
                            saldoInic163 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 4)
                        {
                            viniInic164 = itemMovest.mov_saldo;
                            entraInic164 = itemMovest.mov_entradas;
                            saidaInic164 = itemMovest.mov_saidas;
                            saldoInic164 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 5)
                        {
                            viniInic165 = itemMovest.mov_saldo;
                            entraInic165 = itemMovest.mov_entradas;
                            saidaInic165 = itemMovest.mov_saidas;
                            saldoInic165 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 6)
                        {
                            viniInic166 = itemMovest.mov_saldo;
                            entraInic166 = itemMovest.mov_entradas;
                            saidaInic166 = itemMovest.mov_saidas;
                            saldoInic166 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 7)
                        {
                            viniInic167 = itemMovest.mov_saldo;
                            entraInic167 = itemMovest.mov_entradas;
                            saidaInic167 = itemMovest.mov_saidas;
                            saldoInic167 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 8)
                        {
                            viniInic168 = itemMovest.mov_saldo;
                            entraInic168 = itemMovest.mov_entradas;
                            saidaInic168 = itemMovest.mov_saidas;
                            saldoInic168 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 9)
                        {
                            viniInic169 = itemMovest.mov_saldo;
                            entraInic169 = itemMovest.mov_entradas;
                            saidaInic169 = itemMovest.mov_saidas;
                            saldoInic169 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 10)
                        {
                            // Subgroups 10 to 14 of group 16 give four-digit keys 1610 to 1614.
                            viniInic1610 = itemMovest.mov_saldo;
                            entraInic1610 = itemMovest.mov_entradas;
                            saidaInic1610 = itemMovest.mov_saidas;
                            saldoInic1610 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 11)
                        {
                            viniInic1611 = itemMovest.mov_saldo;
                            entraInic1611 = itemMovest.mov_entradas;
                            saidaInic1611 = itemMovest.mov_saidas;
                            saldoInic1611 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 12)
                        {
                            viniInic1612 = itemMovest.mov_saldo;
                            entraInic1612 = itemMovest.mov_entradas;
                            saidaInic1612 = itemMovest.mov_saidas;
                            saldoInic1612 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 13)
                        {
                            viniInic1613 = itemMovest.mov_saldo;
                            entraInic1613 = itemMovest.mov_entradas;
                            saidaInic1613 = itemMovest.mov_saidas;
                            saldoInic1613 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 16 && itemMovest.est_nsgrup == 14)
                        {
                            viniInic1614 = itemMovest.mov_saldo;
                            entraInic1614 = itemMovest.mov_entradas;
                            saidaInic1614 = itemMovest.mov_saidas;
                            saldoInic1614 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 17 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 17 accepts only subgroup 1, which fills the 171 cell.
                            viniInic171 = itemMovest.mov_saldo;
                            entraInic171 = itemMovest.mov_entradas;
                            saidaInic171 = itemMovest.mov_saidas;
                            saldoInic171 = itemMovest.mov_qtdade;
                        }
                        else if (itemMovest.est_ngrupo == 18 && itemMovest.est_nsgrup == 1)
                        {
                            // Group 18 likewise accepts only subgroup 1. Rows past this test,
                            // including groups 19 and above, are discarded.
                            viniInic181 = itemMovest.mov_saldo;
                            entraInic181 = itemMovest.mov_entradas;
                            saidaInic181 = itemMovest.mov_saidas;
                            saldoInic181 = itemMovest.mov_qtdade;
                        }
                    }

                    // In this branch the parameter variables are named parameteri, parametere,
                    // parameters and parameterl, for the ei, en, sai and sal report names. The
                    // report-side names keep the same scheme as on the M path.
                    Microsoft.Reporting.WinForms.ReportParameter parameteri121 = new Microsoft.Reporting.WinForms.ReportParameter("ei121", viniInic121.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere121 = new Microsoft.Reporting.WinForms.ReportParameter("en121", entraInic121.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters121 = new Microsoft.Reporting.WinForms.ReportParameter("sai121", saidaInic121.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl121 = new Microsoft.Reporting.WinForms.ReportParameter("sal121", saldoInic121.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri122 = new Microsoft.Reporting.WinForms.ReportParameter("ei122", viniInic122.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere122 = new Microsoft.Reporting.WinForms.ReportParameter("en122", entraInic122.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters122 = new Microsoft.Reporting.WinForms.ReportParameter("sai122", saidaInic122.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl122 = new Microsoft.Reporting.WinForms.ReportParameter("sal122", saldoInic122.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri123 = new Microsoft.Reporting.WinForms.ReportParameter("ei123", viniInic123.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere123 = new Microsoft.Reporting.WinForms.ReportParameter("en123", entraInic123.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters123 = new Microsoft.Reporting.WinForms.ReportParameter("sai123", saidaInic123.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl123 = new Microsoft.Reporting.WinForms.ReportParameter("sal123", saldoInic123.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri124 = new Microsoft.Reporting.WinForms.ReportParameter("ei124", viniInic124.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere124 = new Microsoft.Reporting.WinForms.ReportParameter("en124", entraInic124.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters124 = new Microsoft.Reporting.WinForms.ReportParameter("sai124", saidaInic124.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl124 = new Microsoft.Reporting.WinForms.ReportParameter("sal124", saldoInic124.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri125 = new Microsoft.Reporting.WinForms.ReportParameter("ei125", viniInic125.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere125 = new Microsoft.Reporting.WinForms.ReportParameter("en125", entraInic125.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters125 = new Microsoft.Reporting.WinForms.ReportParameter("sai125", saidaInic125.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl125 = new Microsoft.Reporting.WinForms.ReportParameter("sal125", saldoInic125.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri126 = new Microsoft.Reporting.WinForms.ReportParameter("ei126", viniInic126.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere126 = new Microsoft.Reporting.WinForms.ReportParameter("en126", entraInic126.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters126 = new Microsoft.Reporting.WinForms.ReportParameter("sai126", saidaInic126.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl126 = new Microsoft.Reporting.WinForms.ReportParameter("sal126", saldoInic126.ToString());

                    // The group 13 parameters carry summed values, while the group 12 parameters
                    // above carry single-row values.
                    Microsoft.Reporting.WinForms.ReportParameter parameteri131 = new Microsoft.Reporting.WinForms.ReportParameter("ei131", viniInic131.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere131 = new Microsoft.Reporting.WinForms.ReportParameter("en131", entraInic131.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters131 = new Microsoft.Reporting.WinForms.ReportParameter("sai131", saidaInic131.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl131 = new Microsoft.Reporting.WinForms.ReportParameter("sal131", saldoInic131.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri132 = new Microsoft.Reporting.WinForms.ReportParameter("ei132", viniInic132.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere132 = new Microsoft.Reporting.WinForms.ReportParameter("en132", entraInic132.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters132 = new Microsoft.Reporting.WinForms.ReportParameter("sai132", saidaInic132.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl132 = new Microsoft.Reporting.WinForms.ReportParameter("sal132", saldoInic132.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri133 = new Microsoft.Reporting.WinForms.ReportParameter("ei133", viniInic133.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere133 = new Microsoft.Reporting.WinForms.ReportParameter("en133", entraInic133.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters133 = new Microsoft.Reporting.WinForms.ReportParameter("sai133", saidaInic133.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl133 = new Microsoft.Reporting.WinForms.ReportParameter("sal133", saldoInic133.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri134 = new Microsoft.Reporting.WinForms.ReportParameter("ei134", viniInic134.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere134 = new Microsoft.Reporting.WinForms.ReportParameter("en134", entraInic134.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters134 = new Microsoft.Reporting.WinForms.ReportParameter("sai134", saidaInic134.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl134 = new Microsoft.Reporting.WinForms.ReportParameter("sal134", saldoInic134.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri135 = new Microsoft.Reporting.WinForms.ReportParameter("ei135", viniInic135.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere135 = new Microsoft.Reporting.WinForms.ReportParameter("en135", entraInic135.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters135 = new Microsoft.Reporting.WinForms.ReportParameter("sai135", saidaInic135.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl135 = new Microsoft.Reporting.WinForms.ReportParameter("sal135", saldoInic135.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri136 = new Microsoft.Reporting.WinForms.ReportParameter("ei136", viniInic136.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere136 = new Microsoft.Reporting.WinForms.ReportParameter("en136", entraInic136.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters136 = new Microsoft.Reporting.WinForms.ReportParameter("sai136", saidaInic136.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl136 = new Microsoft.Reporting.WinForms.ReportParameter("sal136", saldoInic136.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri137 = new Microsoft.Reporting.WinForms.ReportParameter("ei137", viniInic137.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere137 = new Microsoft.Reporting.WinForms.ReportParameter("en137", entraInic137.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters137 = new Microsoft.Reporting.WinForms.ReportParameter("sai137", saidaInic137.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl137 = new Microsoft.Reporting.WinForms.ReportParameter("sal137", saldoInic137.ToString());

                    // The sums for all group 14 subgroups reach the report as the single set ei141
                    // to sal141.
                    Microsoft.Reporting.WinForms.ReportParameter parameteri141 = new Microsoft.Reporting.WinForms.ReportParameter("ei141", viniInic141.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere141 = new Microsoft.Reporting.WinForms.ReportParameter("en141", entraInic141.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters141 = new Microsoft.Reporting.WinForms.ReportParameter("sai141", saidaInic141.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl141 = new Microsoft.Reporting.WinForms.ReportParameter("sal141", saldoInic141.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri151 = new Microsoft.Reporting.WinForms.ReportParameter("ei151", viniInic151.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere151 = new Microsoft.Reporting.WinForms.ReportParameter("en151", entraInic151.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters151 = new Microsoft.Reporting.WinForms.ReportParameter("sai151", saidaInic151.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl151 = new Microsoft.Reporting.WinForms.ReportParameter("sal151", saldoInic151.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri152 = new Microsoft.Reporting.WinForms.ReportParameter("ei152", viniInic152.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere152 = new Microsoft.Reporting.WinForms.ReportParameter("en152", entraInic152.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters152 = new Microsoft.Reporting.WinForms.ReportParameter("sai152", saidaInic152.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl152 = new Microsoft.Reporting.WinForms.ReportParameter("sal152", saldoInic152.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri153 = new Microsoft.Reporting.WinForms.ReportParameter("ei153", viniInic153.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere153 = new Microsoft.Reporting.WinForms.ReportParameter("en153", entraInic153.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters153 = new Microsoft.Reporting.WinForms.ReportParameter("sai153", saidaInic153.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl153 = new Microsoft.Reporting.WinForms.ReportParameter("sal153", saldoInic153.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri154 = new Microsoft.Reporting.WinForms.ReportParameter("ei154", viniInic154.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere154 = new Microsoft.Reporting.WinForms.ReportParameter("en154", entraInic154.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters154 = new Microsoft.Reporting.WinForms.ReportParameter("sai154", saidaInic154.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl154 = new Microsoft.Reporting.WinForms.ReportParameter("sal154", saldoInic154.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri155 = new Microsoft.Reporting.WinForms.ReportParameter("ei155", viniInic155.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere155 = new Microsoft.Reporting.WinForms.ReportParameter("en155", entraInic155.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters155 = new Microsoft.Reporting.WinForms.ReportParameter("sai155", saidaInic155.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl155 = new Microsoft.Reporting.WinForms.ReportParameter("sal155", saldoInic155.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri156 = new Microsoft.Reporting.WinForms.ReportParameter("ei156", viniInic156.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere156 = new Microsoft.Reporting.WinForms.ReportParameter("en156", entraInic156.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters156 = new Microsoft.Reporting.WinForms.ReportParameter("sai156", saidaInic156.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl156 = new Microsoft.Reporting.WinForms.ReportParameter("sal156", saldoInic156.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri157 = new Microsoft.Reporting.WinForms.ReportParameter("ei157", viniInic157.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere157 = new Microsoft.Reporting.WinForms.ReportParameter("en157", entraInic157.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters157 = new Microsoft.Reporting.WinForms.ReportParameter("sai157", saidaInic157.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl157 = new Microsoft.Reporting.WinForms.ReportParameter("sal157", saldoInic157.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri158 = new Microsoft.Reporting.WinForms.ReportParameter("ei158", viniInic158.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere158 = new Microsoft.Reporting.WinForms.ReportParameter("en158", entraInic158.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters158 = new Microsoft.Reporting.WinForms.ReportParameter("sai158", saidaInic158.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl158 = new Microsoft.Reporting.WinForms.ReportParameter("sal158", saldoInic158.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri159 = new Microsoft.Reporting.WinForms.ReportParameter("ei159", viniInic159.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere159 = new Microsoft.Reporting.WinForms.ReportParameter("en159", entraInic159.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters159 = new Microsoft.Reporting.WinForms.ReportParameter("sai159", saidaInic159.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl159 = new Microsoft.Reporting.WinForms.ReportParameter("sal159", saldoInic159.ToString());

                    // The four-digit names start here. The report must declare ei1510 and its
                    // siblings under exactly these spellings.
                    Microsoft.Reporting.WinForms.ReportParameter parameteri1510 = new Microsoft.Reporting.WinForms.ReportParameter("ei1510", viniInic1510.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere1510 = new Microsoft.Reporting.WinForms.ReportParameter("en1510", entraInic1510.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters1510 = new Microsoft.Reporting.WinForms.ReportParameter("sai1510", saidaInic1510.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl1510 = new Microsoft.Reporting.WinForms.ReportParameter("sal1510", saldoInic1510.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri1511 = new Microsoft.Reporting.WinForms.ReportParameter("ei1511", viniInic1511.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere1511 = new Microsoft.Reporting.WinForms.ReportParameter("en1511", entraInic1511.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters1511 = new Microsoft.Reporting.WinForms.ReportParameter("sai1511", saidaInic1511.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl1511 = new Microsoft.Reporting.WinForms.ReportParameter("sal1511", saldoInic1511.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri1512 = new Microsoft.Reporting.WinForms.ReportParameter("ei1512", viniInic1512.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere1512 = new Microsoft.Reporting.WinForms.ReportParameter("en1512", entraInic1512.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters1512 = new Microsoft.Reporting.WinForms.ReportParameter("sai1512", saidaInic1512.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl1512 = new Microsoft.Reporting.WinForms.ReportParameter("sal1512", saldoInic1512.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri161 = new Microsoft.Reporting.WinForms.ReportParameter("ei161", viniInic161.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere161 = new Microsoft.Reporting.WinForms.ReportParameter("en161", entraInic161.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters161 = new Microsoft.Reporting.WinForms.ReportParameter("sai161", saidaInic161.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl161 = new Microsoft.Reporting.WinForms.ReportParameter("sal161", saldoInic161.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri162 = new Microsoft.Reporting.WinForms.ReportParameter("ei162", viniInic162.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere162 = new Microsoft.Reporting.WinForms.ReportParameter("en162", entraInic162.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters162 = new Microsoft.Reporting.WinForms.ReportParameter("sai162", saidaInic162.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl162 = new Microsoft.Reporting.WinForms.ReportParameter("sal162", saldoInic162.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri163 = new Microsoft.Reporting.WinForms.ReportParameter("ei163", viniInic163.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere163 = new Microsoft.Reporting.WinForms.ReportParameter("en163", entraInic163.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters163 = new Microsoft.Reporting.WinForms.ReportParameter("sai163", saidaInic163.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl163 = new Microsoft.Reporting.WinForms.ReportParameter("sal163", saldoInic163.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri164 = new Microsoft.Reporting.WinForms.ReportParameter("ei164", viniInic164.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere164 = new Microsoft.Reporting.WinForms.ReportParameter("en164", entraInic164.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters164 = new Microsoft.Reporting.WinForms.ReportParameter("sai164", saidaInic164.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl164 = new Microsoft.Reporting.WinForms.ReportParameter("sal164", saldoInic164.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri165 = new Microsoft.Reporting.WinForms.ReportParameter("ei165", viniInic165.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere165 = new Microsoft.Reporting.WinForms.ReportParameter("en165", entraInic165.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters165 = new Microsoft.Reporting.WinForms.ReportParameter("sai165", saidaInic165.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl165 = new Microsoft.Reporting.WinForms.ReportParameter("sal165", saldoInic165.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri166 = new Microsoft.Reporting.WinForms.ReportParameter("ei166", viniInic166.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere166 = new Microsoft.Reporting.WinForms.ReportParameter("en166", entraInic166.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters166 = new Microsoft.Reporting.WinForms.ReportParameter("sai166", saidaInic166.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl166 = new Microsoft.Reporting.WinForms.ReportParameter("sal166", saldoInic166.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri167 = new Microsoft.Reporting.WinForms.ReportParameter("ei167", viniInic167.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere167 = new Microsoft.Reporting.WinForms.ReportParameter("en167", entraInic167.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters167 = new Microsoft.Reporting.WinForms.ReportParameter("sai167", saidaInic167.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl167 = new Microsoft.Reporting.WinForms.ReportParameter("sal167", saldoInic167.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri168 = new Microsoft.Reporting.WinForms.ReportParameter("ei168", viniInic168.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere168 = new Microsoft.Reporting.WinForms.ReportParameter("en168", entraInic168.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters168 = new Microsoft.Reporting.WinForms.ReportParameter("sai168", saidaInic168.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl168 = new Microsoft.Reporting.WinForms.ReportParameter("sal168", saldoInic168.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri169 = new Microsoft.Reporting.WinForms.ReportParameter("ei169", viniInic169.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere169 = new Microsoft.Reporting.WinForms.ReportParameter("en169", entraInic169.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters169 = new Microsoft.Reporting.WinForms.ReportParameter("sai169", saidaInic169.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl169 = new Microsoft.Reporting.WinForms.ReportParameter("sal169", saldoInic169.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri1610 = new Microsoft.Reporting.WinForms.ReportParameter("ei1610", viniInic1610.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere1610 = new Microsoft.Reporting.WinForms.ReportParameter("en1610", entraInic1610.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters1610 = new Microsoft.Reporting.WinForms.ReportParameter("sai1610", saidaInic1610.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl1610 = new Microsoft.Reporting.WinForms.ReportParameter("sal1610", saldoInic1610.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri1611 = new Microsoft.Reporting.WinForms.ReportParameter("ei1611", viniInic1611.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere1611 = new Microsoft.Reporting.WinForms.ReportParameter("en1611", entraInic1611.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters1611 = new Microsoft.Reporting.WinForms.ReportParameter("sai1611", saidaInic1611.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl1611 = new Microsoft.Reporting.WinForms.ReportParameter("sal1611", saldoInic1611.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri1612 = new Microsoft.Reporting.WinForms.ReportParameter("ei1612", viniInic1612.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere1612 = new Microsoft.Reporting.WinForms.ReportParameter("en1612", entraInic1612.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters1612 = new Microsoft.Reporting.WinForms.ReportParameter("sai1612", saidaInic1612.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl1612 = new Microsoft.Reporting.WinForms.ReportParameter("sal1612", saldoInic1612.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri1613 = new Microsoft.Reporting.WinForms.ReportParameter("ei1613", viniInic1613.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere1613 = new Microsoft.Reporting.WinForms.ReportParameter("en1613", entraInic1613.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters1613 = new Microsoft.Reporting.WinForms.ReportParameter("sai1613", saidaInic1613.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl1613 = new Microsoft.Reporting.WinForms.ReportParameter("sal1613", saldoInic1613.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri1614 = new Microsoft.Reporting.WinForms.ReportParameter("ei1614", viniInic1614.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere1614 = new Microsoft.Reporting.WinForms.ReportParameter("en1614", entraInic1614.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters1614 = new Microsoft.Reporting.WinForms.ReportParameter("sai1614", saidaInic1614.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl1614 = new Microsoft.Reporting.WinForms.ReportParameter("sal1614", saldoInic1614.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri171 = new Microsoft.Reporting.WinForms.ReportParameter("ei171", viniInic171.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere171 = new Microsoft.Reporting.WinForms.ReportParameter("en171", entraInic171.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters171 = new Microsoft.Reporting.WinForms.ReportParameter("sai171", saidaInic171.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl171 = new Microsoft.Reporting.WinForms.ReportParameter("sal171", saldoInic171.ToString());

                    Microsoft.Reporting.WinForms.ReportParameter parameteri181 = new Microsoft.Reporting.WinForms.ReportParameter("ei181", viniInic181.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parametere181 = new Microsoft.Reporting.WinForms.ReportParameter("en181", entraInic181.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameters181 = new Microsoft.Reporting.WinForms.ReportParameter("sai181", saidaInic181.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterl181 = new Microsoft.Reporting.WinForms.ReportParameter("sal181", saldoInic181.ToString());

                    // The same "dsGuia" data set name as on the M path, bound to objListGuia. The
                    // second report must therefore declare a data set of that name too.
                    Microsoft.Reporting.WinForms.ReportDataSource dataSource = new Microsoft.Reporting.WinForms.ReportDataSource("dsGuia", objListGuia);

                    // Same clear-then-add sequence as on the M path, leaving dsGuia as the only
                    // bound source.
                    rptvMapa.LocalReport.DataSources.Clear();
                    rptvMapa.LocalReport.DataSources.Add(dataSource);

                    // Each of the 164 figure parameters is applied one call at a time. A missing
                    // declaration in the report throws at the first unknown name.
                    rptvMapa.LocalReport.SetParameters(parameteri121);
                    rptvMapa.LocalReport.SetParameters(parametere121);
                    rptvMapa.LocalReport.SetParameters(parameters121);
                    rptvMapa.LocalReport.SetParameters(parameterl121);

                    rptvMapa.LocalReport.SetParameters(parameteri122);
                    rptvMapa.LocalReport.SetParameters(parametere122);
                    rptvMapa.LocalReport.SetParameters(parameters122);
                    rptvMapa.LocalReport.SetParameters(parameterl122);

                    rptvMapa.LocalReport.SetParameters(parameteri123);
                    rptvMapa.LocalReport.SetParameters(parametere123);
                    rptvMapa.LocalReport.SetParameters(parameters123);
                    rptvMapa.LocalReport.SetParameters(parameterl123);

                    rptvMapa.LocalReport.SetParameters(parameteri124);
                    rptvMapa.LocalReport.SetParameters(parametere124);
                    rptvMapa.LocalReport.SetParameters(parameters124);
                    rptvMapa.LocalReport.SetParameters(parameterl124);

                    rptvMapa.LocalReport.SetParameters(parameteri125);
                    rptvMapa.LocalReport.SetParameters(parametere125);
                    rptvMapa.LocalReport.SetParameters(parameters125);
                    rptvMapa.LocalReport.SetParameters(parameterl125);

                    rptvMapa.LocalReport.SetParameters(parameteri126);
                    rptvMapa.LocalReport.SetParameters(parametere126);
                    rptvMapa.LocalReport.SetParameters(parameters126);
                    rptvMapa.LocalReport.SetParameters(parameterl126);

                    rptvMapa.LocalReport.SetParameters(parameteri131);
                    rptvMapa.LocalReport.SetParameters(parametere131);
                    rptvMapa.LocalReport.SetParameters(parameters131);
                    rptvMapa.LocalReport.SetParameters(parameterl131);

                    rptvMapa.LocalReport.SetParameters(parameteri132);
                    rptvMapa.LocalReport.SetParameters(parametere132);
                    rptvMapa.LocalReport.SetParameters(parameters132);
                    rptvMapa.LocalReport.SetParameters(parameterl132);

                    rptvMapa.LocalReport.SetParameters(parameteri133);
                    rptvMapa.LocalReport.SetParameters(parametere133);
                    rptvMapa.LocalReport.SetParameters(parameters133);
                    rptvMapa.LocalReport.SetParameters(parameterl133);

                    rptvMapa.LocalReport.SetParameters(parameteri134);
                    rptvMapa.LocalReport.SetParameters(parametere134);
                    rptvMapa.LocalReport.SetParameters(parameters134);
                    rptvMapa.LocalReport.SetParameters(parameterl134);

                    rptvMapa.LocalReport.SetParameters(parameteri135);
                    rptvMapa.LocalReport.SetParameters(parametere135);
                    rptvMapa.LocalReport.SetParameters(parameters135);
                    rptvMapa.LocalReport.SetParameters(parameterl135);

                    rptvMapa.LocalReport.SetParameters(parameteri136);
                    rptvMapa.LocalReport.SetParameters(parametere136);
                    rptvMapa.LocalReport.SetParameters(parameters136);
                    rptvMapa.LocalReport.SetParameters(parameterl136);

                    rptvMapa.LocalReport.SetParameters(parameteri137);
                    rptvMapa.LocalReport.SetParameters(parametere137);
                    rptvMapa.LocalReport.SetParameters(parameters137);
                    rptvMapa.LocalReport.SetParameters(parameterl137);

                    // The summed group 14 values go in unchanged.
                    rptvMapa.LocalReport.SetParameters(parameteri141);
                    rptvMapa.LocalReport.SetParameters(parametere141);
                    rptvMapa.LocalReport.SetParameters(parameters141);
                    rptvMapa.LocalReport.SetParameters(parameterl141);

                    rptvMapa.LocalReport.SetParameters(parameteri151);
                    rptvMapa.LocalReport.SetParameters(parametere151);
                    rptvMapa.LocalReport.SetParameters(parameters151);
                    rptvMapa.LocalReport.SetParameters(parameterl151);

                    rptvMapa.LocalReport.SetParameters(parameteri152);
                    rptvMapa.LocalReport.SetParameters(parametere152);
                    rptvMapa.LocalReport.SetParameters(parameters152);
                    rptvMapa.LocalReport.SetParameters(parameterl152);

                    rptvMapa.LocalReport.SetParameters(parameteri153);
                    rptvMapa.LocalReport.SetParameters(parametere153);
                    rptvMapa.LocalReport.SetParameters(parameters153);
                    rptvMapa.LocalReport.SetParameters(parameterl153);

                    rptvMapa.LocalReport.SetParameters(parameteri154);
                    rptvMapa.LocalReport.SetParameters(parametere154);
                    rptvMapa.LocalReport.SetParameters(parameters154);
                    rptvMapa.LocalReport.SetParameters(parameterl154);

                    rptvMapa.LocalReport.SetParameters(parameteri155);
                    rptvMapa.LocalReport.SetParameters(parametere155);
                    rptvMapa.LocalReport.SetParameters(parameters155);
                    rptvMapa.LocalReport.SetParameters(parameterl155);

                    rptvMapa.LocalReport.SetParameters(parameteri156);
                    rptvMapa.LocalReport.SetParameters(parametere156);
                    rptvMapa.LocalReport.SetParameters(parameters156);
                    rptvMapa.LocalReport.SetParameters(parameterl156);

                    rptvMapa.LocalReport.SetParameters(parameteri157);
                    rptvMapa.LocalReport.SetParameters(parametere157);
                    rptvMapa.LocalReport.SetParameters(parameters157);
                    rptvMapa.LocalReport.SetParameters(parameterl157);

                    rptvMapa.LocalReport.SetParameters(parameteri158);
                    rptvMapa.LocalReport.SetParameters(parametere158);
                    rptvMapa.LocalReport.SetParameters(parameters158);
                    rptvMapa.LocalReport.SetParameters(parameterl158);

                    rptvMapa.LocalReport.SetParameters(parameteri159);
                    rptvMapa.LocalReport.SetParameters(parametere159);
                    rptvMapa.LocalReport.SetParameters(parameters159);
                    rptvMapa.LocalReport.SetParameters(parameterl159);

                    rptvMapa.LocalReport.SetParameters(parameteri1510);
                    rptvMapa.LocalReport.SetParameters(parametere1510);
                    rptvMapa.LocalReport.SetParameters(parameters1510);
                    rptvMapa.LocalReport.SetParameters(parameterl1510);

                    rptvMapa.LocalReport.SetParameters(parameteri1511);
                    rptvMapa.LocalReport.SetParameters(parametere1511);
                    rptvMapa.LocalReport.SetParameters(parameters1511);
                    rptvMapa.LocalReport.SetParameters(parameterl1511);

                    rptvMapa.LocalReport.SetParameters(parameteri1512);
                    rptvMapa.LocalReport.SetParameters(parametere1512);
                    rptvMapa.LocalReport.SetParameters(parameters1512);
                    rptvMapa.LocalReport.SetParameters(parameterl1512);

                    rptvMapa.LocalReport.SetParameters(parameteri161);
                    rptvMapa.LocalReport.SetParameters(parametere161);
                    rptvMapa.LocalReport.SetParameters(parameters161);
                    rptvMapa.LocalReport.SetParameters(parameterl161);

                    rptvMapa.LocalReport.SetParameters(parameteri162);
                    rptvMapa.LocalReport.SetParameters(parametere162);
                    rptvMapa.LocalReport.SetParameters(parameters162);
                    rptvMapa.LocalReport.SetParameters(parameterl162);

                    rptvMapa.LocalReport.SetParameters(parameteri163);
                    rptvMapa.LocalReport.SetParameters(parametere163);
                    rptvMapa.LocalReport.SetParameters(parameters163);
                    rptvMapa.LocalReport.SetParameters(parameterl163);

                    rptvMapa.LocalReport.SetParameters(parameteri164);
                    rptvMapa.LocalReport.SetParameters(parametere164);
                    rptvMapa.LocalReport.SetParameters(parameters164);
                    rptvMapa.LocalReport.SetParameters(parameterl164);

                    rptvMapa.LocalReport.SetParameters(parameteri165);
                    rptvMapa.LocalReport.SetParameters(parametere165);
                    rptvMapa.LocalReport.SetParameters(parameters165);
                    rptvMapa.LocalReport.SetParameters(parameterl165);

                    rptvMapa.LocalReport.SetParameters(parameteri166);
                    rptvMapa.LocalReport.SetParameters(parametere166);
                    rptvMapa.LocalReport.SetParameters(parameters166);
                    rptvMapa.LocalReport.SetParameters(parameterl166);

                    rptvMapa.LocalReport.SetParameters(parameteri167);
                    rptvMapa.LocalReport.SetParameters(parametere167);
                    rptvMapa.LocalReport.SetParameters(parameters167);
                    rptvMapa.LocalReport.SetParameters(parameterl167);

                    rptvMapa.LocalReport.SetParameters(parameteri168);
                    rptvMapa.LocalReport.SetParameters(parametere168);
                    rptvMapa.LocalReport.SetParameters(parameters168);
                    rptvMapa.LocalReport.SetParameters(parameterl168);

                    rptvMapa.LocalReport.SetParameters(parameteri169);
                    rptvMapa.LocalReport.SetParameters(parametere169);
                    rptvMapa.LocalReport.SetParameters(parameters169);
                    rptvMapa.LocalReport.SetParameters(parameterl169);

                    rptvMapa.LocalReport.SetParameters(parameteri1610);
                    rptvMapa.LocalReport.SetParameters(parametere1610);
                    rptvMapa.LocalReport.SetParameters(parameters1610);
                    rptvMapa.LocalReport.SetParameters(parameterl1610);

                    rptvMapa.LocalReport.SetParameters(parameteri1611);
                    rptvMapa.LocalReport.SetParameters(parametere1611);
                    rptvMapa.LocalReport.SetParameters(parameters1611);
                    rptvMapa.LocalReport.SetParameters(parameterl1611);

                    rptvMapa.LocalReport.SetParameters(parameteri1612);
                    rptvMapa.LocalReport.SetParameters(parametere1612);
                    rptvMapa.LocalReport.SetParameters(parameters1612);
                    rptvMapa.LocalReport.SetParameters(parameterl1612);

                    rptvMapa.LocalReport.SetParameters(parameteri1613);
                    rptvMapa.LocalReport.SetParameters(parametere1613);
                    rptvMapa.LocalReport.SetParameters(parameters1613);
                    rptvMapa.LocalReport.SetParameters(parameterl1613);

                    rptvMapa.LocalReport.SetParameters(parameteri1614);
                    rptvMapa.LocalReport.SetParameters(parametere1614);
                    rptvMapa.LocalReport.SetParameters(parameters1614);
                    rptvMapa.LocalReport.SetParameters(parameterl1614);

                    rptvMapa.LocalReport.SetParameters(parameteri171);
                    rptvMapa.LocalReport.SetParameters(parametere171);
                    rptvMapa.LocalReport.SetParameters(parameters171);
                    rptvMapa.LocalReport.SetParameters(parameterl171);

                    rptvMapa.LocalReport.SetParameters(parameteri181);
                    rptvMapa.LocalReport.SetParameters(parametere181);
                    rptvMapa.LocalReport.SetParameters(parameters181);
                    rptvMapa.LocalReport.SetParameters(parameterl181);



                    // The header values follow the figures, the same ten parameters as on the M
                    // path.
                    rptvMapa.LocalReport.SetParameters(parameterCgc);

                    rptvMapa.LocalReport.SetParameters(parameterEmail);
                    rptvMapa.LocalReport.SetParameters(parameterCr);
                    rptvMapa.LocalReport.SetParameters(parameterData);
                    rptvMapa.LocalReport.SetParameters(parameterCida);
                    rptvMapa.LocalReport.SetParameters(parameterNome);
                    rptvMapa.LocalReport.SetParameters(parameterMes);

                    rptvMapa.LocalReport.SetParameters(parameterEnd);
                    rptvMapa.LocalReport.SetParameters(parameterFone);
                    rptvMapa.LocalReport.SetParameters(parameterEmpresa);


                    // Renders the report, then shows the form non-modally. Load will refresh it
                    // once more on first display.
                    rptvMapa.RefreshReport();
                    Show();
                }
                else if (tipo == "DA")
                {
                    // No folding happens on this path: the report reads its rows straight from
                    // objListMapaDemo, and objListMovest and objListGuia are not read.
                    rptvMapa.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvMapaDemoArma.rdlc";

                    // Eight parameters are set here. There is no emp_email or emp_fone, and the
                    // address has no "Rua: " prefix, unlike on the M and A paths. The embedded
                    // report must declare emp_empresa, emp_ende, emp_cgc, emp_cr, emp_cida, data,
                    // nome and mes.
                    Microsoft.Reporting.WinForms.ReportParameter parameterEmpresa = new Microsoft.Reporting.WinForms.ReportParameter("emp_empresa", objEmpresa.emp_nome);
                    Microsoft.Reporting.WinForms.ReportParameter parameterEnd = new Microsoft.Reporting.WinForms.ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                    Microsoft.Reporting.WinForms.ReportParameter parameterCgc = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + " - IE: " + objEmpresa.emp_iscest);
                    Microsoft.Reporting.WinForms.ReportParameter parameterCr = new Microsoft.Reporting.WinForms.ReportParameter("emp_cr", objEmpresa.emp_dealer.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterCida = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    // The date is derived the same way as on the other paths.
                    Microsoft.Reporting.WinForms.ReportParameter parameterData = new Microsoft.Reporting.WinForms.ReportParameter("data", mesPassado.AddDays(1).AddMonths(1).ToShortDateString());
                    string assinatura = "";
                    if (objEmpresa.emp_emissor == "SAFARI")
                        assinatura = "FULANA DE TAL          RG:0000000000-SSP/XX-01/01/2000";
                    Microsoft.Reporting.WinForms.ReportParameter parameterNome = new Microsoft.Reporting.WinForms.ReportParameter("nome", assinatura);
                    Microsoft.Reporting.WinForms.ReportParameter parameterMes = new Microsoft.Reporting.WinForms.ReportParameter("mes", Mes);

                    // The data set name here is "dsMapaDemo", not "dsGuia", so this report's
                    // definition must use that name.
                    Microsoft.Reporting.WinForms.ReportDataSource dataSource = new Microsoft.Reporting.WinForms.ReportDataSource("dsMapaDemo", objListMapaDemo);

                    // The parameters are applied before the data source is swapped in. That order
                    // works because SetParameters needs only the report definition, which was
                    // loaded from the resource set above.
                    rptvMapa.LocalReport.SetParameters(parameterCgc);
                    rptvMapa.LocalReport.SetParameters(parameterCr);
                    rptvMapa.LocalReport.SetParameters(parameterData);
                    rptvMapa.LocalReport.SetParameters(parameterCida);
                    rptvMapa.LocalReport.SetParameters(parameterNome);
                    rptvMapa.LocalReport.SetParameters(parameterMes);

                    rptvMapa.LocalReport.SetParameters(parameterEnd);
                    rptvMapa.LocalReport.SetParameters(parameterEmpresa);

                    // Clears, then binds the single dsMapaDemo source before rendering and
                    // showing, as on the M and A paths.
                    rptvMapa.LocalReport.DataSources.Clear();
                    rptvMapa.LocalReport.DataSources.Add(dataSource);
                    rptvMapa.RefreshReport();
                    Show();
                }
                else if (tipo == "VC")
                {
                    // A fourth embedded report. Its header names differ from the others, as set
                    // out below.
                    rptvMapa.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendaCartMun.rdlc";

                    // This report's company name parameter is emp_nome, not emp_empresa, and
                    // emp_cgc carries no "CNPJ: " prefix. Only seven parameters are set: there is
                    // no address, phone or email.
                    Microsoft.Reporting.WinForms.ReportParameter parameterEmpresa = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                    Microsoft.Reporting.WinForms.ReportParameter parameterCgc = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", objEmpresa.emp_cgc + " - IE: " + objEmpresa.emp_iscest);
                    Microsoft.Reporting.WinForms.ReportParameter parameterCr = new Microsoft.Reporting.WinForms.ReportParameter("emp_cr", objEmpresa.emp_dealer.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterCida = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    // The same date rule as on every other path.
                    Microsoft.Reporting.WinForms.ReportParameter parameterData = new Microsoft.Reporting.WinForms.ReportParameter("data", mesPassado.AddDays(1).AddMonths(1).ToShortDateString());
                    string assinatura = "";
                    if (objEmpresa.emp_emissor == "SAFARI")
                        assinatura = "FULANA DE TAL          RG:0000000000-SSP/XX-01/01/2000";
                    Microsoft.Reporting.WinForms.ReportParameter parameterNome = new Microsoft.Reporting.WinForms.ReportParameter("nome", assinatura);
                    Microsoft.Reporting.WinForms.ReportParameter parameterMes = new Microsoft.Reporting.WinForms.ReportParameter("mes", Mes);

                    // All seven parameters are applied before any data source is added. Each name
                    // must be declared in the report, or the call throws.
                    rptvMapa.LocalReport.SetParameters(parameterEmpresa);
                    rptvMapa.LocalReport.SetParameters(parameterCgc);
                    rptvMapa.LocalReport.SetParameters(parameterCr);
                    rptvMapa.LocalReport.SetParameters(parameterCida);
                    rptvMapa.LocalReport.SetParameters(parameterData);
                    rptvMapa.LocalReport.SetParameters(parameterNome);
                    rptvMapa.LocalReport.SetParameters(parameterMes);

                    // Two sources: dsMapa takes its rows from objListMapaDemo and dsTotais from
                    // objListMapaDemoTot. Both are added to LocalReport.DataSources, and the names
                    // must match the two data sets the report declares.
                    Microsoft.Reporting.WinForms.ReportDataSource dataSource = new Microsoft.Reporting.WinForms.ReportDataSource("dsMapa", objListMapaDemo);
                    rptvMapa.LocalReport.DataSources.Add(dataSource);
                    Microsoft.Reporting.WinForms.ReportDataSource dataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource("dsTotais", objListMapaDemoTot);
                    rptvMapa.LocalReport.DataSources.Add(dataSource2);
                    // Renders with both sources bound, then shows the form non-modally.
                    rptvMapa.RefreshReport();
                    Show();
                }
                else if (tipo == "VM")
                {
                    // Same parameter set and the same two sources as VC; only the embedded
                    // resource differs. The two reports must therefore declare identical parameter
                    // and data set names.
                    rptvMapa.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvVendaMun.rdlc";

                    Microsoft.Reporting.WinForms.ReportParameter parameterEmpresa = new Microsoft.Reporting.WinForms.ReportParameter("emp_nome", objEmpresa.emp_nome);
                    Microsoft.Reporting.WinForms.ReportParameter parameterCgc = new Microsoft.Reporting.WinForms.ReportParameter("emp_cgc", objEmpresa.emp_cgc + " - IE: " + objEmpresa.emp_iscest);
                    Microsoft.Reporting.WinForms.ReportParameter parameterCr = new Microsoft.Reporting.WinForms.ReportParameter("emp_cr", objEmpresa.emp_dealer.ToString());
                    Microsoft.Reporting.WinForms.ReportParameter parameterCida = new Microsoft.Reporting.WinForms.ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
                    // The date is derived exactly as on the other paths.
                    Microsoft.Reporting.WinForms.ReportParameter parameterData = new Microsoft.Reporting.WinForms.ReportParameter("data", mesPassado.AddDays(1).AddMonths(1).ToShortDateString());
                    string assinatura = "";
                    if (objEmpresa.emp_emissor == "SAFARI")
                        assinatura = "FULANA DE TAL          RG:0000000000-SSP/XX-01/01/2000";
                    Microsoft.Reporting.WinForms.ReportParameter parameterNome = new Microsoft.Reporting.WinForms.ReportParameter("nome", assinatura);
                    Microsoft.Reporting.WinForms.ReportParameter parameterMes = new Microsoft.Reporting.WinForms.ReportParameter("mes", Mes);

                    rptvMapa.LocalReport.SetParameters(parameterEmpresa);
                    rptvMapa.LocalReport.SetParameters(parameterCgc);
                    rptvMapa.LocalReport.SetParameters(parameterCr);
                    rptvMapa.LocalReport.SetParameters(parameterCida);
                    rptvMapa.LocalReport.SetParameters(parameterData);
                    rptvMapa.LocalReport.SetParameters(parameterNome);
                    rptvMapa.LocalReport.SetParameters(parameterMes);

                    // Binds the same two lists under the same names as VC.
                    Microsoft.Reporting.WinForms.ReportDataSource dataSource = new Microsoft.Reporting.WinForms.ReportDataSource("dsMapa", objListMapaDemo);
                    rptvMapa.LocalReport.DataSources.Add(dataSource);
                    Microsoft.Reporting.WinForms.ReportDataSource dataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource("dsTotais", objListMapaDemoTot);
                    rptvMapa.LocalReport.DataSources.Add(dataSource2);
                    rptvMapa.RefreshReport();
                    Show();
                }
                else
                {
                    // Any unrecognised tipo lands here. The user gets a warning, and the form is
                    // closed without ever having been shown.
                    MessageBox.Show("Erro no tipo do relatório", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes both to the error log,
                // through gravaErro with the stored con, and into the message box. An exception
                // thrown by gravaErro itself is not caught here and leaves this method.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closes the form whether or not Show had already run. A failure inside
                // RefreshReport, for example, happens before Show, so the user sees only the error
                // box.
                Close();
            }
        }

        /// <summary>
        /// Load is raised by the first Show, after ShowDialog has already configured and refreshed
        /// the viewer, so the report is rendered a second time with the same settings. A Frm_Mapa
        /// opened by any other route reaches this line with an unconfigured viewer.
        /// </summary>
        private void Frm_Mapa_Load(object sender, EventArgs e)
        {
            this.rptvMapa.RefreshReport();
        }

        /// <summary>
        /// Resize fires on every size change, programmatic ones included. With the FixedDialog
        /// border the user cannot drag the edges, but the maximise box keeps its default.
        /// </summary>
        private void Frm_Mapa_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// Keeps the viewer 35 pixels narrower and 60 pixels shorter than the form's outer size,
        /// which includes the border and title bar. A form of 800 by 600 gives a viewer of 765 by
        /// 540. Then the whole window is recentred on the screen.
        /// </summary>
        private void resize()
        {
            rptvMapa.Width = Width - 35;
            rptvMapa.Height = Height - 60;
            // Recentres on every call, so after any size change the window moves back to the
            // middle of the screen.
            this.CenterToScreen();
        }

        /// <summary>
        /// ResizeEnd is raised when the user finishes moving or resizing the window. Dragging the
        /// form by its title bar therefore also runs resize, and the window snaps back to the
        /// centre.
        /// </summary>
        private void Frm_Mapa_ResizeEnd(object sender, EventArgs e)
        {
            resize();
        }

    }
}
