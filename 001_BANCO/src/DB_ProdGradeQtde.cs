/*
 * Reads and writes the per-colour, per-size stock rows of a product (prod_grade_qtde) in
 * PostgreSQL through Npgsql, and moves part of a stock movement (a movest row) onto a chosen
 * colour and size. Every method first passes con to DB_Funcoes.DesmontaConexao, rebuilds the
 * shared Conexao.CONEXAO with Conexao.montaDAO and stores a fresh connection in the static Conn,
 * which its finally block closes. listar and listarCor return grade rows joined to colour and size
 * names, and existeGrade tells whether a product, colour and size row exists. gravaProdGrad takes
 * that yes-or-no answer as a flag and runs its inserts, updates and possible delete inside one
 * transaction. Failures are logged with DB_Funcoes.gravaErro and turned into a return value
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Data-access class whose members are all static; although it derives from Conexao, it reaches
    /// the connection string through the static Conexao.CONEXAO.
    /// </summary>
    public class DB_ProdGradeQtde : Conexao
    {
        /// <summary>
        /// Each call overwrites this with a new NpgsqlConnection, and each finally block closes
        /// whatever connection the property holds when that block runs.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns every grade row of product est_cod, each joined to its colour (prod_cor) and
        /// size (prod_tamanho), with one CL_ProdGradeQtde built per reader row. The result is an
        /// empty list when the product has no rows and null when the query throws, so callers have
        /// to tell those two cases apart.
        /// </summary>
        public static List<CL_ProdGradeQtde> listar( string est_cod, string con)
        {
            // These steps stay in this order: con goes to DB_Funcoes.DesmontaConexao, then
            // Conexao.montaDAO rebuilds Conexao.CONEXAO, and only after that is the connection
            // built from the rebuilt string.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The LEFT JOINs keep a grade row even when its colour or size id has no match; c_nome
            // or p_nome is then NULL, which PostgreSQL sorts after the named rows in this
            // ascending order. SELECT * hands the columns of all three tables to the
            // CL_ProdGradeQtde constructor.
            string selectSQL = "SELECT * FROM prod_grade_qtde LEFT JOIN prod_cor ON q_cor=c_id LEFT JOIN prod_tamanho ON q_tamanho=p_id WHERE q_estcod=@est_cod ORDER by c_nome, p_nome";
            List<CL_ProdGradeQtde> lstTodosItens = new List<CL_ProdGradeQtde>();

            NpgsqlCommand cmd = new NpgsqlCommand(selectSQL, Conn);
            // The product code is bound as a parameter, so its content is never part of the SQL
            // text; AddWithValue takes the parameter type from the .NET string.
            cmd.Parameters.AddWithValue("est_cod", est_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // When HasRows is false the empty list goes back at once. Otherwise every row is
                // read and wrapped before the reader is closed.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The constructor reads the reader's current row, so it has to run inside
                        // the loop before the next Read moves on.
                        lstTodosItens.Add(new CL_ProdGradeQtde(dr));
                    }
                    dr.Close();
                    return lstTodosItens;
                }
                else
                    return lstTodosItens;

            }
            catch (Exception er)
            {
                // The full exception text is logged and null is returned in place of a list, so no
                // exception raised inside the try reaches the caller.
                DB_Funcoes.gravaErro(er.ToString());
                return null;
            }
            finally
            {
                // Closing only when the state is Open covers the case where Open itself threw.
                // This block runs after either return above and after the catch.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Same query and return rules as listar, narrowed to one colour id, so rows come back in
        /// size-name order within that colour. est_cod is an object here and is bound with whatever
        /// runtime type the caller passes, and that runtime type sets the parameter's database
        /// type.
        /// </summary>
        public static List<CL_ProdGradeQtde> listarCor(object est_cod, int cor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string selectSQL = "SELECT * FROM prod_grade_qtde LEFT JOIN prod_cor ON q_cor=c_id LEFT JOIN prod_tamanho ON q_tamanho=p_id WHERE q_estcod=@est_cod and q_cor=@q_cor ORDER by c_nome, p_nome";

            List<CL_ProdGradeQtde> lstTodosItens = new List<CL_ProdGradeQtde>();

            NpgsqlCommand cmd = new NpgsqlCommand(selectSQL, Conn);
            cmd.Parameters.AddWithValue("est_cod", est_cod);
            // cor is an int, so a colour of 0 is sent as the number 0 and matches only rows whose
            // q_cor is 0.
            cmd.Parameters.AddWithValue("q_cor", cor);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lstTodosItens.Add(new CL_ProdGradeQtde(dr));
                    }
                    dr.Close();
                    return lstTodosItens;
                }
                else
                    return lstTodosItens;

            }
            catch (Exception er)
            {
                // As in listar, a query failure yields null, while no matching rows yield an empty
                // list.
                DB_Funcoes.gravaErro(er.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Moves objGrade.q_qtde units of the movement objMovest onto the colour and size in
        /// objGrade, all in one transaction. It creates the grade row when existeGrade is false and
        /// takes the units back from the movement's old grade row. It then shrinks the original
        /// movest row, lowers the product stock, inserts a movest row for the moved units, and
        /// deletes the original row when nothing is left in it. It returns "OK" after the commit
        /// and the exception text otherwise, so callers compare the result with "OK".
        /// </summary>
        public static String gravaProdGrad(CL_ProdGradeQtde objGrade, CL_Movest objMovest, bool existeGrade, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Open and BeginTransaction run before the try, so a failure here is not logged or
            // turned into a return value; it reaches the caller as an exception.
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();

            try
            {
                // The caller supplies this flag. The existeGrade method below answers the same
                // question for objGrade's product, colour and size.
                if (!existeGrade)
                {
                    NpgsqlCommand cmdInsert = new NpgsqlCommand("INSERT INTO prod_grade_qtde(q_estcod, q_estnome, q_cor, q_tamanho, q_entrada, q_saida, q_saldo, q_foto1, q_foto2, q_foto3, q_foto4, q_foto5, q_foto6, q_foto7, q_foto8, q_situac) VALUES (@q_estcod, @q_estnome, @q_cor, @q_tamanho, @q_entrada, @q_saida, @q_saldo, @q_foto1, @q_foto2, @q_foto3, @q_foto4, @q_foto5, @q_foto6, @q_foto7, @q_foto8, @q_situac)", Conn, trans);
                    cmdInsert.Parameters.AddWithValue("q_estcod", objGrade.q_estcod);
                    cmdInsert.Parameters.AddWithValue("q_estnome", objGrade.q_estnome);
                    cmdInsert.Parameters.AddWithValue("q_cor", objGrade.q_cor);
                    cmdInsert.Parameters.AddWithValue("q_tamanho", objGrade.q_tamanho);
                    // A new grade row starts with entrada, saida and saldo at 0, and nothing later
                    // in this method raises them.
                    cmdInsert.Parameters.AddWithValue("q_entrada", 0);
                    cmdInsert.Parameters.AddWithValue("q_saida", 0);
                    cmdInsert.Parameters.AddWithValue("q_saldo", 0);
                    cmdInsert.Parameters.AddWithValue("q_foto1", objGrade.q_foto1);
                    cmdInsert.Parameters.AddWithValue("q_foto2", objGrade.q_foto2);
                    cmdInsert.Parameters.AddWithValue("q_foto3", objGrade.q_foto3);
                    cmdInsert.Parameters.AddWithValue("q_foto4", objGrade.q_foto4);
                    cmdInsert.Parameters.AddWithValue("q_foto5", objGrade.q_foto5);
                    cmdInsert.Parameters.AddWithValue("q_foto6", objGrade.q_foto6);
                    cmdInsert.Parameters.AddWithValue("q_foto7", objGrade.q_foto7);
                    cmdInsert.Parameters.AddWithValue("q_foto8", objGrade.q_foto8);
                    cmdInsert.Parameters.AddWithValue("q_situac", objGrade.q_situac);

                    // ExecuteScalar runs the statement and its result is ignored, here and in the
                    // similar calls below.
                    cmdInsert.ExecuteScalar();
                }

                // Runs only when the source movement already carries both a colour and a size. It
                // then removes the moved quantity (q_qtde) from that entry's entrada and saldo.
                // Example: q_qtde 4 on an entry with saldo 10 leaves saldo 6. A colour or size of
                // 0 means the movement has no grade, so nothing is taken back.
                if (objMovest.mov_cor != 0 && objMovest.mov_tamanho != 0)
                {
                    // The row is found by objGrade's product id together with the movement's own
                    // colour and size, not objGrade's. Its q_situac is replaced with
                    // objGrade.q_situac.
                    NpgsqlCommand cmdUpdateGrade = new NpgsqlCommand("UPDATE prod_grade_qtde SET q_entrada=q_entrada-@mov_qtdade, q_saldo=q_saldo - @mov_qtdade, q_situac=@q_situac WHERE q_estcod=@q_estcod AND q_cor=@mov_cor AND q_tamanho=@mov_tamanh", Conn, trans);
                    cmdUpdateGrade.Parameters.AddWithValue("q_estcod", objGrade.q_estcod);
                    cmdUpdateGrade.Parameters.AddWithValue("mov_qtdade", objGrade.q_qtde);
                    cmdUpdateGrade.Parameters.AddWithValue("mov_cor", objMovest.mov_cor);
                    cmdUpdateGrade.Parameters.AddWithValue("mov_tamanh", objMovest.mov_tamanho);
                    cmdUpdateGrade.Parameters.AddWithValue("q_situac", objGrade.q_situac);

                    cmdUpdateGrade.ExecuteScalar();
                }

                //ajusta kardex
                NpgsqlCommand cmdSaldoAnt = new NpgsqlCommand("UPDATE movest SET mov_qtdade = mov_qtdade - @nova_qtde, mov_vbruto = mov_valor * (mov_qtdade - @nova_qtde), mov_valor1 = mov_valor1 / mov_qtdade * (mov_qtdade - @nova_qtde), mov_frete = mov_frete / mov_qtdade * (mov_qtdade - @nova_qtde), mov_ipi = mov_ipi / mov_qtdade * (mov_qtdade - @nova_qtde),  mov_totcus = mov_vcussd * (mov_qtdade - @nova_qtde), mov_base = mov_base / mov_qtdade * (mov_qtdade - @nova_qtde), mov_imp = mov_imp / mov_qtdade * (mov_qtdade - @nova_qtde), mov_subtri = mov_subtri / mov_qtdade * (mov_qtdade - @nova_qtde), mov_icmsub = mov_icmsub / mov_qtdade * (mov_qtdade - @nova_qtde), mov_contab = mov_contab / mov_qtdade * (mov_qtdade - @nova_qtde) WHERE mov_lcto=@mov_lcto", Conn, trans);
                // Every SET expression in a PostgreSQL UPDATE sees the row as it was before the
                // update, so each mov_qtdade on the right is the old quantity. Example: old
                // mov_qtdade 10, nova_qtde 4 and mov_frete 50 give mov_qtdade 6 and mov_frete 50 /
                // 10 * 6 = 30. mov_vbruto and mov_totcus are instead rebuilt as the unit values
                // mov_valor and mov_vcussd times 6.
                cmdSaldoAnt.Parameters.AddWithValue("nova_qtde", objGrade.q_qtde);
                // mov_lcto picks the movement being split. If that row's mov_qtdade were 0, the
                // divisions would raise a PostgreSQL error, and the catch would roll back the
                // whole transaction.
                cmdSaldoAnt.Parameters.AddWithValue("mov_lcto", objMovest.mov_lcto);
                cmdSaldoAnt.ExecuteScalar();

                //ajusta estoque
                NpgsqlCommand cmdEstoque = new NpgsqlCommand("UPDATE est SET est_pratel=est_pratel-@nova_qtde, est_qtde=est_qtde-@nova_qtde WHERE est_cod=@est_cod", Conn, trans);
                // est_pratel and est_qtde of product objGrade.q_estcod both drop by the moved
                // quantity. The product key here comes from objGrade, while the new movest row
                // takes est_cod from objMovest.
                cmdEstoque.Parameters.AddWithValue("nova_qtde", objGrade.q_qtde);
                cmdEstoque.Parameters.AddWithValue("est_cod", objGrade.q_estcod);
                cmdEstoque.ExecuteScalar();

                //GRava kardex
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO movest " +
                    "(mov_data, mov_tipo, mov_qtdade, mov_valor, mov_vbruto, est_cod, est_codant, " +
                    "est_tpprod, est_ngrupo, est_nsgrup, est_nome,est_nome2, est_nome3, est_nome4, " +
                    "mov_valor1, mov_fornec, mov_nfisc, mov_ccusto, mov_serie, mov_vend, mov_comis, " +
                    "mov_frete, mov_dficm, mov_ipi, mov_diver, mov_vcussd, mov_totcus, mov_base, mov_imp, " +
                    "mov_isen, mov_outra, mov_subtri, mov_icmsub, mov_basei, mov_iseni, mov_outrai, mov_ntoper, " +
                    "mov_contab, mov_alicm, mov_alipi, mov_desc, " +
                    "est_unid, mov_tribut, mov_pedido, mov_issqn, mov_vldesc, mov_irret, " +
                    "mov_strib, mov_pcomis, mov_pcompr, mov_cfisc, mov_conta, mov_venda, mov_receit, " +
                    "mov_conven, mov_cgc, mov_iest, mov_ende, mov_cida, mov_clnome, mov_vlpis, " +
                    "mov_vlcof, mov_dthora, mov_mvesto, mov_bico, mov_tanque, mov_dalbetor, mov_movdig, mov_bufst, " +
                    "mov_iufst, mov_trist, mov_forant, mov_alissq, mov_vlissq, mov_aliqst, mov_stpis, mov_stcof, " +
                    "mov_alpis, mov_alcof, mov_nrscla, mov_nrclas, " +
                    "mov_codobs, mov_codend, mov_efdpis, mov_efddt, mov_origem, " +
                    "mov_bcpis, mov_bccof, mov_pisret, mov_cofret, mov_alsimp, mov_credsp, mov_seguro, mov_acesso, " +
                    "mov_modbc, mov_di, mov_dtdi, mov_locdes, mov_ufdes, mov_dtdes, mov_codfab, mov_adicao, " +
                    "mov_efdcof, mov_impxml, mov_ean, mov_eantri, mov_tpserv, mov_bcii, mov_dspadu, mov_vlii, " +
                    "mov_vliof, mov_usuar, mov_cstipi, mov_nfdev, mov_devtot, mov_serdev, mov_qtddev, mov_rgarma, mov_especi, " +
                    "mov_emiten, mov_vlrtab, mov_tiptab, mov_nfg, mov_totimp, mov_aliqtf, mov_xped, mov_nitped, mov_nrlote, mov_vafrmm, mov_tpinte, " +
                    "mov_cnpjad, mov_ufadq, mov_ctrreg, mov_medic, mov_pfcp, mov_vfcp, mov_picmds, mov_vicmds, mov_bicmds, mov_condic, mov_nfid, " +
                    "mov_fci, mov_bcst, mov_rdst, mov_vicmpr, mov_bicmpr, mov_basest, mov_unitst, mov_cbenef, mov_consum, mov_iufdes, mov_iufrem, " +
                    "mov_fcpdes, mov_moddoc, mov_pedid, mov_pfcpst, mov_vfcpst, mov_retcsl, mov_vlissqret, mov_oc, mov_emissao," +
                    "mov_baseefet, mov_requis, mov_reqlcto, mov_tamanh, mov_cor)" +
                    "VALUES(@mov_data, @mov_tipo, @mov_qtdade, @mov_valor, @mov_vbruto, @est_cod, @est_codant, " +
                    "@est_tpprod, @est_ngrupo, @est_nsgrup, @est_nome,@est_nome2, @est_nome3, @est_nome4, " +
                    "@mov_valor1, @mov_fornec, @mov_nfisc, @mov_ccusto, @mov_serie, @mov_vend, @mov_comis, " +
                    "@mov_frete, @mov_dficm, @mov_ipi, @mov_diver, @mov_vcussd, @mov_totcus, @mov_base, " +
                    "@mov_imp, @mov_isen, @mov_outra, @mov_subtri, @mov_icmsub, @mov_basei, @mov_iseni, " +
                    "@mov_outrai, @mov_ntoper, @mov_contab, @mov_alicm, @mov_alipi, @mov_desc, " +
                    "@est_unid, @mov_tribut, @mov_pedido, @mov_issqn, @mov_vldesc, @mov_irret, " +
                    "@mov_strib, @mov_pcomis, @mov_pcompr, @mov_cfisc, @mov_conta, @mov_venda, " +
                    "@mov_receit, @mov_conven, @mov_cgc, @mov_iest, @mov_ende, @mov_cida, " +
                    "@mov_clnome, @mov_vlpis, @mov_vlcof, @mov_dthora, @mov_mvesto, @mov_bico, " +
                    "@mov_tanque, @mov_dalbetor, @mov_movdig, @mov_bufst, @mov_iufst, @mov_trist, @mov_forant, " +
                    "@mov_alissq, @mov_vlissq, @mov_aliqst, @mov_stpis, @mov_stcof, @mov_alpis, @mov_alcof, @mov_nrscla, @mov_nrclas, " +
                    "@mov_codobs, @mov_codend, @mov_efdpis, @mov_efddt, @mov_origem, " +
                    "@mov_bcpis, @mov_bccof, @mov_pisret, @mov_cofret, @mov_alsimp, @mov_credsp, @mov_seguro, @mov_acesso, " +
                    "@mov_modbc, @mov_di, @mov_dtdi, @mov_locdes, @mov_ufdes, @mov_dtdes, @mov_codfab, @mov_adicao, " +
                    "@mov_efdcof, @mov_impxml, @mov_ean, @mov_eantri, @mov_tpserv, @mov_bcii, " +
                    "@mov_dspadu, @mov_vlii, @mov_vliof, @mov_usuar, @mov_cstipi, @mov_nfdev, @mov_devtot, " +
                    "@mov_serdev, @mov_qtddev, @mov_rgarma, @mov_especi, @mov_emiten, @mov_vlrtab, @mov_tiptab, @mov_nfg, " +
                    "@mov_totimp, @mov_aliqtf, @mov_xped, @mov_nitped, @mov_nrlote, @mov_vafrmm, @mov_tpinte, " +
                    "@mov_cnpjad, @mov_ufadq, @mov_ctrreg, @mov_medic, @mov_pfcp, @mov_vfcp, @mov_picmds, @mov_vicmds, @mov_bicmds, @mov_condic, @mov_nfid, " +
                    "@mov_fci, @mov_bcst, @mov_rdst, @mov_vicmpr, @mov_bicmpr, @mov_basest, @mov_unitst, @mov_cbenef, @mov_consum, @mov_iufdes, @mov_iufrem, " +
                    "@mov_fcpdes, @mov_moddoc, @mov_pedid, @mov_pfcpst, @mov_vfcpst, @mov_retcsl, @mov_vlissqret, @mov_oc, @mov_emissao,@mov_baseefet, @mov_requis, @mov_reqlcto, @mov_tamanh, @mov_cor)", Conn, trans);

                // The new movement row copies objMovest field by field. The exceptions are the
                // quantity, the totals scaled to the moved share, a few text and date values that
                // are normalised, the entry timestamp, and the colour and size taken from
                // objGrade.
                cmd.Parameters.AddWithValue("mov_data", objMovest.mov_data);
                cmd.Parameters.AddWithValue("mov_tipo", objMovest.mov_tipo);
                // The new row holds only the moved quantity. Together with the original row
                // reduced above, the old total is kept: 10 becomes 6 + 4.
                cmd.Parameters.AddWithValue("mov_qtdade", objGrade.q_qtde);
                cmd.Parameters.AddWithValue("mov_valor", objMovest.mov_valor);
                // The gross value is recomputed as unit value times moved quantity, matching how
                // the UPDATE above rebuilt mov_vbruto for the remainder.
                cmd.Parameters.AddWithValue("mov_vbruto", objMovest.mov_valor * objGrade.q_qtde);
                cmd.Parameters.AddWithValue("est_cod", objMovest.est_cod);
                cmd.Parameters.AddWithValue("est_codant", objMovest.est_codant);
                cmd.Parameters.AddWithValue("est_tpprod", objMovest.est_tpprod);
                cmd.Parameters.AddWithValue("est_ngrupo", objMovest.est_ngrupo);
                cmd.Parameters.AddWithValue("est_nsgrup", objMovest.est_nsgrup);
                cmd.Parameters.AddWithValue("est_nome", objMovest.est_nome);
                cmd.Parameters.AddWithValue("est_nome2", objMovest.est_nome2);
                cmd.Parameters.AddWithValue("est_nome3", objMovest.est_nome3);
                cmd.Parameters.AddWithValue("est_nome4", objMovest.est_nome4);

                // Each total is split in proportion as value / original quantity * moved quantity.
                // Example: mov_valor1 100, mov_qtdade 10 and q_qtde 4 give 100 / 10 * 4 = 40,
                // while the UPDATE above left 60 on the original row. The divisor is
                // objMovest.mov_qtdade as passed in, the same value the delete check below uses.
                cmd.Parameters.AddWithValue("mov_valor1", objMovest.mov_valor1 / objMovest.mov_qtdade * objGrade.q_qtde);
                cmd.Parameters.AddWithValue("mov_fornec", objMovest.mov_fornec);
                cmd.Parameters.AddWithValue("mov_nfisc", objMovest.mov_nfisc);
                cmd.Parameters.AddWithValue("mov_ccusto", objMovest.mov_ccusto);
                cmd.Parameters.AddWithValue("mov_serie", objMovest.mov_serie);
                // A seller code of 0 is passed as a null value instead of text; any other code is
                // sent in its string form.
                cmd.Parameters.AddWithValue("mov_vend", objMovest.mov_vend == 0 ? null : objMovest.mov_vend.ToString());
                cmd.Parameters.AddWithValue("mov_comis", objMovest.mov_comis);
                cmd.Parameters.AddWithValue("mov_frete", objMovest.mov_frete / objMovest.mov_qtdade * objGrade.q_qtde);
                cmd.Parameters.AddWithValue("mov_dficm", objMovest.mov_dficm);
                cmd.Parameters.AddWithValue("mov_ipi", objMovest.mov_ipi / objMovest.mov_qtdade * objGrade.q_qtde);
                cmd.Parameters.AddWithValue("mov_diver", objMovest.mov_diver);
                // Unit values such as mov_vcussd are copied unchanged; only totals are scaled.
                cmd.Parameters.AddWithValue("mov_vcussd", objMovest.mov_vcussd);
                // Here mov_totcus is scaled from the stored total, while the UPDATE above rebuilt
                // the remaining total from mov_vcussd. The two agree when mov_totcus equals
                // mov_vcussd * mov_qtdade.
                cmd.Parameters.AddWithValue("mov_totcus", (objMovest.mov_totcus / objMovest.mov_qtdade * objGrade.q_qtde));
                cmd.Parameters.AddWithValue("mov_base", (objMovest.mov_base / objMovest.mov_qtdade * objGrade.q_qtde));
                cmd.Parameters.AddWithValue("mov_imp", (objMovest.mov_imp / objMovest.mov_qtdade * objGrade.q_qtde));
                cmd.Parameters.AddWithValue("mov_isen", objMovest.mov_isen);
                cmd.Parameters.AddWithValue("mov_outra", objMovest.mov_outra);
                cmd.Parameters.AddWithValue("mov_subtri", (objMovest.mov_subtri / objMovest.mov_qtdade * objGrade.q_qtde));
                cmd.Parameters.AddWithValue("mov_icmsub", (objMovest.mov_icmsub / objMovest.mov_qtdade * objGrade.q_qtde));
                cmd.Parameters.AddWithValue("mov_basei", (objMovest.mov_basei / objMovest.mov_qtdade * objGrade.q_qtde));
                cmd.Parameters.AddWithValue("mov_iseni", objMovest.mov_iseni);
                cmd.Parameters.AddWithValue("mov_outrai", objMovest.mov_outrai);
                cmd.Parameters.AddWithValue("mov_ntoper", objMovest.mov_ntoper);
                cmd.Parameters.AddWithValue("mov_contab", (objMovest.mov_contab / objMovest.mov_qtdade * objGrade.q_qtde));
                cmd.Parameters.AddWithValue("mov_alicm", objMovest.mov_alicm);
                cmd.Parameters.AddWithValue("mov_alipi", objMovest.mov_alipi);
                cmd.Parameters.AddWithValue("mov_desc", objMovest.mov_desc);
                cmd.Parameters.AddWithValue("est_unid", objMovest.est_unid);
                cmd.Parameters.AddWithValue("mov_tribut", objMovest.mov_tribut);
                cmd.Parameters.AddWithValue("mov_pedido", objMovest.mov_pedido);
                cmd.Parameters.AddWithValue("mov_issqn", objMovest.mov_issqn);
                cmd.Parameters.AddWithValue("mov_vldesc", objMovest.mov_vldesc);
                cmd.Parameters.AddWithValue("mov_irret", objMovest.mov_irret);
                cmd.Parameters.AddWithValue("mov_strib", objMovest.mov_strib);
                cmd.Parameters.AddWithValue("mov_pcomis", objMovest.mov_pcomis);
                cmd.Parameters.AddWithValue("mov_pcompr", objMovest.mov_pcompr);
                cmd.Parameters.AddWithValue("mov_cfisc", objMovest.mov_cfisc);
                cmd.Parameters.AddWithValue("mov_conta", objMovest.mov_conta);
                cmd.Parameters.AddWithValue("mov_venda", objMovest.mov_venda);
                cmd.Parameters.AddWithValue("mov_receit", objMovest.mov_receit);
                cmd.Parameters.AddWithValue("mov_conven", objMovest.mov_conven);
                cmd.Parameters.AddWithValue("mov_cgc", objMovest.mov_cgc);
                cmd.Parameters.AddWithValue("mov_iest", objMovest.mov_iest);
                cmd.Parameters.AddWithValue("mov_ende", objMovest.mov_ende);
                cmd.Parameters.AddWithValue("mov_cida", objMovest.mov_cida);
                cmd.Parameters.AddWithValue("mov_clnome", objMovest.mov_clnome);
                cmd.Parameters.AddWithValue("mov_vlpis", objMovest.mov_vlpis);
                cmd.Parameters.AddWithValue("mov_vlcof", objMovest.mov_vlcof);
                // A null time string becomes an empty string; otherwise every space in it is
                // removed.
                cmd.Parameters.AddWithValue("mov_dthora", objMovest.mov_dthora == null ? "" : objMovest.mov_dthora.Replace(" ", ""));
                cmd.Parameters.AddWithValue("mov_mvesto", objMovest.mov_mvesto);
                cmd.Parameters.AddWithValue("mov_bico", objMovest.mov_bico);
                cmd.Parameters.AddWithValue("mov_tanque", objMovest.mov_tanque);
                cmd.Parameters.AddWithValue("mov_dalbetor", objMovest.mov_dalbetor);
                // mov_movdig takes the local clock at the moment the parameters are built, not any
                // value from objMovest.
                cmd.Parameters.AddWithValue("mov_movdig", DateTime.Now);
                cmd.Parameters.AddWithValue("mov_bufst", objMovest.mov_bufst);
                cmd.Parameters.AddWithValue("mov_iufst", objMovest.mov_iufst);
                cmd.Parameters.AddWithValue("mov_trist", objMovest.mov_trist);
                cmd.Parameters.AddWithValue("mov_forant", objMovest.mov_forant);
                cmd.Parameters.AddWithValue("mov_alissq", objMovest.mov_alissq);
                cmd.Parameters.AddWithValue("mov_vlissq", objMovest.mov_vlissq);
                cmd.Parameters.AddWithValue("mov_aliqst", objMovest.mov_aliqst);
                cmd.Parameters.AddWithValue("mov_stpis", objMovest.mov_stpis);
                cmd.Parameters.AddWithValue("mov_stcof", objMovest.mov_stcof);
                cmd.Parameters.AddWithValue("mov_alpis", objMovest.mov_alpis);
                cmd.Parameters.AddWithValue("mov_alcof", objMovest.mov_alcof);
                cmd.Parameters.AddWithValue("mov_nrscla", objMovest.mov_nrscla);
                cmd.Parameters.AddWithValue("mov_nrclas", objMovest.mov_nrclas);
                cmd.Parameters.AddWithValue("mov_codobs", objMovest.mov_codobs);
                cmd.Parameters.AddWithValue("mov_codend", objMovest.mov_codend);
                cmd.Parameters.AddWithValue("mov_efdpis", objMovest.mov_efdpis);
                cmd.Parameters.AddWithValue("mov_efddt", objMovest.mov_efddt);
                cmd.Parameters.AddWithValue("mov_origem", objMovest.mov_origem);
                cmd.Parameters.AddWithValue("mov_bcpis", objMovest.mov_bcpis);
                cmd.Parameters.AddWithValue("mov_bccof", objMovest.mov_bccof);
                cmd.Parameters.AddWithValue("mov_pisret", objMovest.mov_pisret);
                cmd.Parameters.AddWithValue("mov_cofret", objMovest.mov_cofret);
                cmd.Parameters.AddWithValue("mov_alsimp", objMovest.mov_alsimp);
                cmd.Parameters.AddWithValue("mov_credsp", objMovest.mov_credsp);
                cmd.Parameters.AddWithValue("mov_seguro", objMovest.mov_seguro);
                cmd.Parameters.AddWithValue("mov_acesso", objMovest.mov_acesso);
                cmd.Parameters.AddWithValue("mov_modbc", objMovest.mov_modbc);
                cmd.Parameters.AddWithValue("mov_di", objMovest.mov_di);
                // An empty mov_dtdi is passed as null instead of an empty string; any other value,
                // null included, goes through unchanged. mov_dtdes below follows the same rule.
                cmd.Parameters.AddWithValue("mov_dtdi", objMovest.mov_dtdi == "" ? null : objMovest.mov_dtdi);
                cmd.Parameters.AddWithValue("mov_locdes", objMovest.mov_locdes);
                cmd.Parameters.AddWithValue("mov_ufdes", objMovest.mov_ufdes);
                cmd.Parameters.AddWithValue("mov_dtdes", objMovest.mov_dtdes == "" ? null : objMovest.mov_dtdes);
                cmd.Parameters.AddWithValue("mov_codfab", objMovest.mov_codfab);
                cmd.Parameters.AddWithValue("mov_adicao", objMovest.mov_adicao);
                cmd.Parameters.AddWithValue("mov_efdcof", objMovest.mov_efdcof);
                cmd.Parameters.AddWithValue("mov_impxml", objMovest.mov_impxml);
                cmd.Parameters.AddWithValue("mov_ean", objMovest.mov_ean);
                cmd.Parameters.AddWithValue("mov_eantri", objMovest.mov_eantri);
                cmd.Parameters.AddWithValue("mov_tpserv", objMovest.mov_tpserv);
                cmd.Parameters.AddWithValue("mov_bcii", objMovest.mov_bcii);
                cmd.Parameters.AddWithValue("mov_dspadu", objMovest.mov_dspadu);
                cmd.Parameters.AddWithValue("mov_vlii", objMovest.mov_vlii);
                cmd.Parameters.AddWithValue("mov_vliof", objMovest.mov_vliof);
                cmd.Parameters.AddWithValue("mov_usuar", objMovest.mov_usuar);
                cmd.Parameters.AddWithValue("mov_cstipi", objMovest.mov_cstipi);
                cmd.Parameters.AddWithValue("mov_nfdev", objMovest.mov_nfdev);
                cmd.Parameters.AddWithValue("mov_devtot", objMovest.mov_devtot);
                cmd.Parameters.AddWithValue("mov_serdev", objMovest.mov_serdev);
                cmd.Parameters.AddWithValue("mov_qtddev", objMovest.mov_qtddev);
                cmd.Parameters.AddWithValue("mov_rgarma", objMovest.mov_rgarma);
                cmd.Parameters.AddWithValue("mov_especi", objMovest.mov_especi);
                cmd.Parameters.AddWithValue("mov_emiten", objMovest.mov_emiten);
                cmd.Parameters.AddWithValue("mov_vlrtab", objMovest.mov_vlrtab);
                cmd.Parameters.AddWithValue("mov_tiptab", objMovest.mov_tiptab);
                cmd.Parameters.AddWithValue("mov_nfg", objMovest.mov_nfg);
                cmd.Parameters.AddWithValue("mov_totimp", objMovest.mov_totimp);
                cmd.Parameters.AddWithValue("mov_aliqtf", objMovest.mov_aliqtf);
                cmd.Parameters.AddWithValue("mov_xped", objMovest.mov_xped);
                cmd.Parameters.AddWithValue("mov_nitped", objMovest.mov_nitped);
                cmd.Parameters.AddWithValue("mov_nrlote", objMovest.mov_nrlote);
                cmd.Parameters.AddWithValue("mov_vafrmm", objMovest.mov_vafrmm);
                cmd.Parameters.AddWithValue("mov_tpinte", objMovest.mov_tpinte);
                cmd.Parameters.AddWithValue("mov_cnpjad", objMovest.mov_cnpjad);
                cmd.Parameters.AddWithValue("mov_ufadq", objMovest.mov_ufadq);
                // A mov_ctrreg longer than 40 characters is cut to its first 39 by Substring(0,
                // 39), so 45 characters become 39. A value of 40 characters or fewer, or null, is
                // passed unchanged.
                cmd.Parameters.AddWithValue("mov_ctrreg", objMovest.mov_ctrreg != null && objMovest.mov_ctrreg.Length > 40 ? objMovest.mov_ctrreg.Substring(0, 39) : objMovest.mov_ctrreg);
                cmd.Parameters.AddWithValue("mov_medic", objMovest.mov_medic);
                cmd.Parameters.AddWithValue("mov_pfcp", objMovest.mov_pfcp);
                cmd.Parameters.AddWithValue("mov_vfcp", objMovest.mov_vfcp);
                cmd.Parameters.AddWithValue("mov_picmds", objMovest.mov_picmds);
                cmd.Parameters.AddWithValue("mov_vicmds", objMovest.mov_vicmds);
                cmd.Parameters.AddWithValue("mov_bicmds", objMovest.mov_bicmds);
                cmd.Parameters.AddWithValue("mov_condic", objMovest.mov_condic);
                cmd.Parameters.AddWithValue("mov_nfid", objMovest.mov_nfid);
                cmd.Parameters.AddWithValue("mov_fci", objMovest.mov_fci);
                cmd.Parameters.AddWithValue("mov_bcst", objMovest.mov_bcst);
                cmd.Parameters.AddWithValue("mov_rdst", objMovest.mov_rdst);
                cmd.Parameters.AddWithValue("mov_vicmpr", objMovest.mov_vicmpr);
                cmd.Parameters.AddWithValue("mov_bicmpr", objMovest.mov_bicmpr);
                cmd.Parameters.AddWithValue("mov_basest", objMovest.mov_basest);
                cmd.Parameters.AddWithValue("mov_unitst", objMovest.mov_unitst);
                cmd.Parameters.AddWithValue("mov_cbenef", objMovest.mov_cbenef);
                cmd.Parameters.AddWithValue("mov_consum", objMovest.mov_consum);
                cmd.Parameters.AddWithValue("mov_iufdes", objMovest.mov_iufdes);
                cmd.Parameters.AddWithValue("mov_iufrem", objMovest.mov_iufrem);
                cmd.Parameters.AddWithValue("mov_fcpdes", objMovest.mov_fcpdes);
                cmd.Parameters.AddWithValue("mov_moddoc", objMovest.mov_moddoc);
                cmd.Parameters.AddWithValue("mov_pedid", objMovest.mov_pedid);
                cmd.Parameters.AddWithValue("mov_pfcpst", objMovest.mov_pfcpst);
                cmd.Parameters.AddWithValue("mov_vfcpst", objMovest.mov_vfcpst);
                cmd.Parameters.AddWithValue("mov_retcsl", objMovest.mov_retcsl);
                cmd.Parameters.AddWithValue("mov_vlissqret", objMovest.mov_vlissqret);
                cmd.Parameters.AddWithValue("mov_oc", objMovest.mov_oc);
                cmd.Parameters.AddWithValue("mov_emissao", objMovest.mov_emissao);
                cmd.Parameters.AddWithValue("mov_baseefet", objMovest.mov_baseefet);
                cmd.Parameters.AddWithValue("mov_requis", objMovest.mov_requis);
                cmd.Parameters.AddWithValue("mov_reqlcto", objMovest.mov_reqlcto);
                // Colour and size come from objGrade, so the new row records the target grade
                // while the original row keeps objMovest's colour and size.
                cmd.Parameters.AddWithValue("mov_tamanh", objGrade.q_tamanho);
                cmd.Parameters.AddWithValue("mov_cor", objGrade.q_cor);

                cmd.ExecuteScalar();

                //Verifica se a mov está zerada para excluir
                if ((objMovest.mov_qtdade - objGrade.q_qtde) == 0)
                {
                    // This delete runs only when the passed quantity minus the moved quantity is
                    // exactly 0, as when 4 of 4 units are moved. By then the UPDATE above has
                    // already set that row's quantity and scaled totals to 0. With a remainder
                    // such as 6, the reduced row stays.
                    NpgsqlCommand excProd = new NpgsqlCommand("DELETE FROM movest WHERE mov_lcto=@mov_lcto", Conn, trans);
                    excProd.Parameters.AddWithValue("mov_lcto", objMovest.mov_lcto);
                    excProd.ExecuteScalar();
                }


                // The commit comes only after every statement above has run. An exception anywhere
                // before this point rolls back all of them, the grade insert included.
                trans.Commit();
                return "OK";
            }
            catch (Exception err)
            {
                // The error is logged and the transaction rolled back, and the full exception text
                // goes back to the caller in place of "OK".
                DB_Funcoes.gravaErro(err.ToString());
                trans.Rollback();
                return err.ToString();
            }
            finally
            {
                // Closes the connection opened before the try, after either the commit or the
                // rollback.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Reports whether product objGrade.q_estcod already has a grade row for objGrade's colour
        /// and size, which is the question gravaProdGrad's flag stands for. A failure is logged and
        /// returns false, the same answer as no match.
        /// </summary>
        public static Boolean existeGrade(CL_ProdGradeQtde objGrade, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Only q_id is selected because only the presence of a row matters; one match or
            // several both give true.
            string selectSQL = "SELECT q_id FROM prod_grade_qtde WHERE q_estcod=@est_cod AND q_cor=@q_cor AND q_tamanho=@q_tamanho";
            List<CL_ProdGradeQtde> lstMovst = new List<CL_ProdGradeQtde>();

            NpgsqlCommand cmd = new NpgsqlCommand(selectSQL, Conn);
            cmd.Parameters.AddWithValue("est_cod", objGrade.q_estcod);
            cmd.Parameters.AddWithValue("q_cor", objGrade.q_cor);
            cmd.Parameters.AddWithValue("q_tamanho", objGrade.q_tamanho);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // HasRows answers without calling Read, since no column value is needed.
                if (dr.HasRows)
                    return true;
                else
                    return false;

            }
            catch (Exception er)
            {
                // A query error is logged and reported as false, so the caller cannot tell it
                // apart from a missing row.
                DB_Funcoes.gravaErro(er.ToString());
                return false;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }


        }
    }
}
