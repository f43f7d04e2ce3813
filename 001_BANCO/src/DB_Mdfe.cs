/*
 * Reads and writes manifest rows in the PostgreSQL table mdfe through Npgsql, and records their
 * protocol numbers. All seven public methods follow the same path. Each passes con to
 * DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO with montaDAO, opens a new connection held
 * in the static Conn, runs one parameterized command and closes the connection in finally.
 * Failures are logged through DB_Funcoes.gravaErro. Reads then return null, and writes return the
 * exception text instead of "OK". The protocol columns written by the two atualizaProtocolo
 * overloads are the same columns listar filters on when it picks a status.
 */
using System;
using System.Data;
using System.Windows;
using Npgsql;
using NpgsqlTypes;
using CLASSE;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace BANCO
{
    /// <summary>
    /// Every member is static, so callers use the class directly and never create an instance. The
    /// inherited Conexao.CONEXAO string is rebuilt at the start of each call.
    /// </summary>
    public class DB_Mdfe : Conexao
    {
        /// <summary>
        /// Holds the connection of the latest call. Each method assigns a new NpgsqlConnection here
        /// before opening it, and its finally block closes whatever this property references at
        /// that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        public static CL_Mdfe buscaMdfe(Int32 m_codigo, String serie, String con)
        {
            // Runs before montaDAO because montaDAO takes the current Conexao.CONEXAO as input.
            // The result is stored back and used for the new connection, so the two calls must
            // stay in this order.
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The left joins bring the vehicle row (v_codigo = m_codveic) and its owner row from
            // particip (p_cod = v_prop) into the same record for the CL_Mdfe constructor. A
            // manifest with no matching vehicle still comes back, with those columns null. Code
            // plus series is the lookup key.
            NpgsqlCommand consulta = new NpgsqlCommand("SELECT * FROM mdfe LEFT JOIN veiculo_transporte ON m_codveic=v_codigo LEFT JOIN particip ON v_prop=p_cod WHERE m_codigo=@m_codigo AND m_serie=@serie", Conn);
            consulta.Parameters.AddWithValue("m_codigo", m_codigo);
            consulta.Parameters.AddWithValue("serie", serie);
            try
            {

                Conn.Open();
                NpgsqlDataReader leitura = consulta.ExecuteReader();
                // Only the first row is turned into a CL_Mdfe. The method returns null when no row
                // matches and also when an exception is caught, so a null result cannot tell "not
                // found" apart from a failure.
                if (leitura.HasRows == true) if (leitura.Read()==true)
                        return new CL_Mdfe(leitura);

                    else return null;

                else return null;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                // Closing the connection here also ends the open reader, which is never closed on
                // its own. This runs after the return value has been built.
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }

        }

        public static string cadastraMdfe(CL_Mdfe objMdfe, String con)
        {
            // Same connection setup as the read method; con has to be applied before the
            // connection string is rebuilt.
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // The column list and the VALUES list are matched by position, and each @name
                // needs a parameter of the same name below. Adding a column means changing both
                // lists and adding one AddWithValue. The series is part of the stored key, so the
                // same m_codigo may exist under different series.
                NpgsqlCommand insert = new NpgsqlCommand("INSERT INTO mdfe (m_codigo, m_serie, m_chave, m_codchav, m_digito, m_data, m_ufini, m_uffim, m_ibgeinic, m_ibgefim, m_emitent, " +
    "m_rntrc, m_codveic, m_qcte, m_qct, m_qnfe, m_qnf, m_vcarga, m_cunid, m_qcarga, " +
    "m_infcpl1, m_infcpl2, m_infcpl3, m_protocol, m_cidaini, m_cidafim, m_sitdoc, m_motivo, m_uf1, m_uf2, m_uf3, m_uf4, m_uf5, m_uf6, m_uf7, m_uf8, " +
    "m_uf9, m_uf10, m_uf11, m_uf12, m_uf13, m_uf14,  m_uf15, m_encer, m_protenc, m_cancel, m_protcanc, m_tpunid, m_tpundcar, m_lacre, m_tipomdfe, m_motoris, m_cpfmotor, " +
    " m_tipocarr, m_placa1, m_placa2, m_placa3, m_tara, m_ufveic1, m_ufveic2, m_ufveic3, m_tiporoda, m_propri, m_cpfprop, m_ieprop, " +
    " m_ufprop, m_tipoprop, m_tara2, m_tara3, m_capac1, m_capac2, m_capac3, m_estcod, m_partinic, m_partfim, m_tpcarga) " +
    "VALUES(@m_codigo, @m_serie, @m_chave, @m_codchav, @m_digito, @m_data, @m_ufini, @m_uffim, @m_ibgeinic, @m_ibgefim, @m_emitent, " +
    "@m_rntrc, @m_codveic, @m_qcte, @m_qct, @m_qnfe, @m_qnf, @m_vcarga, @m_cunid, @m_qcarga, @m_infcpl1, @m_infcpl2, @m_infcpl3, @m_protocol, @m_cidaini, @m_cidafim, @m_sitdoc, @m_motivo, @m_uf1, @m_uf2, @m_uf3, @m_uf4, @m_uf5, @m_uf6, @m_uf7, @m_uf8, " +
    "@m_uf9, @m_uf10, @m_uf11, @m_uf12, @m_uf13, @m_uf14, @m_uf15, @m_encer, @m_protenc, @m_cancel, @m_protcanc, @m_tpunid, @m_tpundcar, @m_lacre, @m_tipomdfe, @m_motoris, @m_cpfmotor, " +
    "@m_tipocarr, @m_placa1, @m_placa2, @m_placa3, @m_tara, @m_ufveic1, @m_ufveic2, @m_ufveic3, @m_tiporoda, @m_propri, @m_cpfprop, @m_ieprop, @m_ufprop, @m_tipoprop, @m_tara2, @m_tara3, @m_capac1, @m_capac2, @m_capac3, @m_estcod, @m_partinic, @m_partfim, @m_tpcarga)", Conn);

                // AddWithValue infers each database type from the CLR type of the property, so the
                // property types on CL_Mdfe must be compatible with the column types.
                insert.Parameters.AddWithValue("m_codigo", objMdfe.m_codigo);
                insert.Parameters.AddWithValue("m_serie", objMdfe.m_serie);
                insert.Parameters.AddWithValue("m_chave", objMdfe.m_chave);
                insert.Parameters.AddWithValue("m_codchav", objMdfe.m_codchav);
                insert.Parameters.AddWithValue("m_digito", objMdfe.m_digito);
                insert.Parameters.AddWithValue("m_data", objMdfe.m_data);
                insert.Parameters.AddWithValue("m_ufini", objMdfe.m_ufini);
                insert.Parameters.AddWithValue("m_uffim", objMdfe.m_uffim);
                insert.Parameters.AddWithValue("m_ibgeinic", objMdfe.m_ibgeinic);
                insert.Parameters.AddWithValue("m_ibgefim", objMdfe.m_ibgefim);
                insert.Parameters.AddWithValue("m_emitent", objMdfe.m_emitent);
                insert.Parameters.AddWithValue("m_rntrc", objMdfe.m_rntrc);
                insert.Parameters.AddWithValue("m_codveic", objMdfe.m_codveic);
                insert.Parameters.AddWithValue("m_qcte", objMdfe.m_qcte);
                insert.Parameters.AddWithValue("m_qct", objMdfe.m_qct);
                insert.Parameters.AddWithValue("m_qnfe", objMdfe.m_qnfe);
                insert.Parameters.AddWithValue("m_qnf", objMdfe.m_qnf);
                insert.Parameters.AddWithValue("m_vcarga", objMdfe.m_vcarga);
                insert.Parameters.AddWithValue("m_cunid", objMdfe.m_cunid);
                insert.Parameters.AddWithValue("m_qcarga", objMdfe.m_qcarga);
                insert.Parameters.AddWithValue("m_infcpl1", objMdfe.m_infcpl1);
                insert.Parameters.AddWithValue("m_infcpl2", objMdfe.m_infcpl2);
                insert.Parameters.AddWithValue("m_infcpl3", objMdfe.m_infcpl3);
                insert.Parameters.AddWithValue("m_protocol", objMdfe.m_protocol);
                insert.Parameters.AddWithValue("m_cidaini", objMdfe.m_cidaini);
                insert.Parameters.AddWithValue("m_cidafim", objMdfe.m_cidafim);
                insert.Parameters.AddWithValue("m_sitdoc", objMdfe.m_sitdoc);
                insert.Parameters.AddWithValue("m_motivo", objMdfe.m_motivo);
                insert.Parameters.AddWithValue("m_uf1", objMdfe.m_uf1);
                insert.Parameters.AddWithValue("m_uf2", objMdfe.m_uf2);
                insert.Parameters.AddWithValue("m_uf3", objMdfe.m_uf3);
                insert.Parameters.AddWithValue("m_uf4", objMdfe.m_uf4);
                insert.Parameters.AddWithValue("m_uf5", objMdfe.m_uf5);
                insert.Parameters.AddWithValue("m_uf6", objMdfe.m_uf6);
                insert.Parameters.AddWithValue("m_uf7", objMdfe.m_uf7);
                insert.Parameters.AddWithValue("m_uf8", objMdfe.m_uf8);
                insert.Parameters.AddWithValue("m_uf9", objMdfe.m_uf9);
                insert.Parameters.AddWithValue("m_uf10", objMdfe.m_uf10);
                insert.Parameters.AddWithValue("m_uf11", objMdfe.m_uf11);
                insert.Parameters.AddWithValue("m_uf12", objMdfe.m_uf12);
                insert.Parameters.AddWithValue("m_uf13", objMdfe.m_uf13);
                insert.Parameters.AddWithValue("m_uf14", objMdfe.m_uf14);
                insert.Parameters.AddWithValue("m_uf15", objMdfe.m_uf15);
                insert.Parameters.AddWithValue("m_encer", objMdfe.m_encer);                
                // Closing and cancel protocols are always stored as NULL on insert, whatever the
                // object holds. They are filled in later by atualizaProtocolo. A new row therefore
                // counts as not closed and not cancelled in listar.
                insert.Parameters.AddWithValue("m_protenc", DBNull.Value);
                insert.Parameters.AddWithValue("m_cancel", objMdfe.m_cancel);                
                // Same rule for the cancel protocol: a freshly inserted manifest never carries
                // one.
                insert.Parameters.AddWithValue("m_protcanc", DBNull.Value);
                insert.Parameters.AddWithValue("m_tpunid", objMdfe.m_tpunid);
                insert.Parameters.AddWithValue("m_tpundcar", objMdfe.m_tpundcar);                
                insert.Parameters.AddWithValue("m_lacre", objMdfe.m_lacre);
                insert.Parameters.AddWithValue("m_tipomdfe", objMdfe.m_tipomdfe);
                insert.Parameters.AddWithValue("m_motoris", objMdfe.m_motoris);
                insert.Parameters.AddWithValue("m_cpfmotor", objMdfe.m_cpfmotor);
                insert.Parameters.AddWithValue("m_tipocarr", objMdfe.m_tipocarr);
                insert.Parameters.AddWithValue("m_placa1", objMdfe.m_placa1);
                insert.Parameters.AddWithValue("m_placa2", objMdfe.m_placa2);
                insert.Parameters.AddWithValue("m_placa3", objMdfe.m_placa3);
                insert.Parameters.AddWithValue("m_tara", objMdfe.m_tara);
                insert.Parameters.AddWithValue("m_ufveic1", objMdfe.m_ufveic1);
                insert.Parameters.AddWithValue("m_ufveic2", objMdfe.m_ufveic2);
                insert.Parameters.AddWithValue("m_ufveic3", objMdfe.m_ufveic3);
                insert.Parameters.AddWithValue("m_tiporoda", objMdfe.m_tiporoda);
                insert.Parameters.AddWithValue("m_propri", objMdfe.m_propri);
                insert.Parameters.AddWithValue("m_cpfprop", objMdfe.m_cpfprop);
                insert.Parameters.AddWithValue("m_ieprop", objMdfe.m_ieprop);
                insert.Parameters.AddWithValue("m_ufprop", objMdfe.m_ufprop);
                insert.Parameters.AddWithValue("m_tipoprop", objMdfe.m_tipoprop);
                insert.Parameters.AddWithValue("m_tara2", objMdfe.m_tara2);
                insert.Parameters.AddWithValue("m_tara3", objMdfe.m_tara3);
                insert.Parameters.AddWithValue("m_capac1", objMdfe.m_capac1);
                insert.Parameters.AddWithValue("m_capac2", objMdfe.m_capac2);
                insert.Parameters.AddWithValue("m_capac3", objMdfe.m_capac3);
                insert.Parameters.AddWithValue("m_estcod", objMdfe.m_estcod);
                insert.Parameters.AddWithValue("m_partinic", objMdfe.m_partinic);
                // The m_partfim column is fed from the property named m_partifim. The update
                // method uses the same pairing.
                insert.Parameters.AddWithValue("m_partfim", objMdfe.m_partifim);
                insert.Parameters.AddWithValue("m_tpcarga", objMdfe.m_tpcarga);
                // Run only for its side effect; the scalar result is discarded.
                insert.ExecuteScalar();                

                // "OK" is the success marker, and callers compare against it, because on failure
                // the same string return carries the exception text instead.
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // Returns the whole exception text, including the stack trace, after logging it.
                return e.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }
        public static String alteraMdfe(CL_Mdfe objMdfe, String con)
        {
            // Same setup sequence as in the other methods.
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                // m_codigo and m_serie appear only in the WHERE clause, so this method can never
                // change a manifest's key. Renumbering would need a delete and an insert.
                NpgsqlCommand update = new NpgsqlCommand("UPDATE mdfe SET m_chave=@m_chave, m_codchav=@m_codchav, m_digito=@m_digito, m_data=@m_data, m_ufini=@m_ufini, m_uffim=@m_uffim, m_ibgeinic=@m_ibgeinic, m_ibgefim=@m_ibgefim, m_emitent=@m_emitent, " +
    "m_rntrc=@m_rntrc, m_codveic=@m_codveic, m_qcte=@m_qcte, m_qct=@m_qct, m_qnfe=@m_qnfe, m_qnf=@m_qnf, m_vcarga=@m_vcarga, m_cunid=@m_cunid, m_qcarga=@m_qcarga, " +
    "m_infcpl1=@m_infcpl1, m_infcpl2=@m_infcpl2, m_infcpl3=@m_infcpl3, m_protocol=@m_protocol, m_cidaini=@m_cidaini, m_cidafim=@m_cidafim, m_sitdoc=@m_sitdoc, m_motivo=@m_motivo, m_uf1=@m_uf1, m_uf2=@m_uf2, m_uf3=@m_uf3, m_uf4=@m_uf4, m_uf5=@m_uf5, m_uf6=@m_uf6, m_uf7=@m_uf7, m_uf8=@m_uf8, " +
    "m_uf9=@m_uf9, m_uf10=@m_uf10, m_uf11=@m_uf11, m_uf12=@m_uf12, m_uf13=@m_uf13, m_uf14=@m_uf14, m_uf15=@m_uf15, m_encer=@m_encer, m_protenc=@m_protenc, m_cancel=@m_cancel, m_protcanc=@m_protcanc, m_tpunid=@m_tpunid, m_tpundcar=@m_tpundcar, m_lacre=@m_lacre, m_tipomdfe=@m_tipomdfe, m_motoris=@m_motoris, m_cpfmotor=@m_cpfmotor, " +
    "m_tipocarr=@m_tipocarr, m_placa1=@m_placa1, m_placa2=@m_placa2, m_placa3=@m_placa3, m_tara=@m_tara, m_ufveic1=@m_ufveic1, m_ufveic2=@m_ufveic2, m_ufveic3=@m_ufveic3, m_tiporoda=@m_tiporoda, m_propri=@m_propri, m_cpfprop=@m_cpfprop, m_ieprop=@m_ieprop, " +
    " m_ufprop=@m_ufprop, m_tipoprop=@m_tipoprop, m_tara2=@m_tara2, m_tara3=@m_tara3, m_capac1=@m_capac1, m_capac2=@m_capac2, m_capac3=@m_capac3, m_estcod=@m_estcod, m_partinic=@m_partinic, m_partfim=@m_partfim, m_tpcarga=@m_tpcarga WHERE m_codigo=@m_codigo AND m_serie=@m_serie", Conn);
                // These two values pick the row to change. If nothing matches, the statement
                // changes nothing and the method still returns "OK".
                update.Parameters.AddWithValue("m_codigo", objMdfe.m_codigo);
                update.Parameters.AddWithValue("m_serie", objMdfe.m_serie);
                update.Parameters.AddWithValue("m_chave", objMdfe.m_chave);
                update.Parameters.AddWithValue("m_codchav", objMdfe.m_codchav);
                update.Parameters.AddWithValue("m_digito", objMdfe.m_digito);
                update.Parameters.AddWithValue("m_data", objMdfe.m_data);
                update.Parameters.AddWithValue("m_ufini", objMdfe.m_ufini);
                update.Parameters.AddWithValue("m_uffim", objMdfe.m_uffim);
                update.Parameters.AddWithValue("m_ibgeinic", objMdfe.m_ibgeinic);
                update.Parameters.AddWithValue("m_ibgefim", objMdfe.m_ibgefim);
                update.Parameters.AddWithValue("m_emitent", objMdfe.m_emitent);
                update.Parameters.AddWithValue("m_rntrc", objMdfe.m_rntrc);
                update.Parameters.AddWithValue("m_codveic", objMdfe.m_codveic);
                update.Parameters.AddWithValue("m_qcte", objMdfe.m_qcte);
                update.Parameters.AddWithValue("m_qct", objMdfe.m_qct);
                update.Parameters.AddWithValue("m_qnfe", objMdfe.m_qnfe);
                update.Parameters.AddWithValue("m_qnf", objMdfe.m_qnf);
                update.Parameters.AddWithValue("m_vcarga", objMdfe.m_vcarga);
                update.Parameters.AddWithValue("m_cunid", objMdfe.m_cunid);
                update.Parameters.AddWithValue("m_qcarga", objMdfe.m_qcarga);
                update.Parameters.AddWithValue("m_infcpl1", objMdfe.m_infcpl1);
                update.Parameters.AddWithValue("m_infcpl2", objMdfe.m_infcpl2);
                update.Parameters.AddWithValue("m_infcpl3", objMdfe.m_infcpl3);
               
                update.Parameters.AddWithValue("m_protocol", objMdfe.m_protocol);
                update.Parameters.AddWithValue("m_cidaini", objMdfe.m_cidaini);
                update.Parameters.AddWithValue("m_cidafim", objMdfe.m_cidafim);
                update.Parameters.AddWithValue("m_sitdoc", objMdfe.m_sitdoc);
                update.Parameters.AddWithValue("m_motivo", objMdfe.m_motivo);
                update.Parameters.AddWithValue("m_uf1", objMdfe.m_uf1);
                update.Parameters.AddWithValue("m_uf2", objMdfe.m_uf2);
                update.Parameters.AddWithValue("m_uf3", objMdfe.m_uf3);
                update.Parameters.AddWithValue("m_uf4", objMdfe.m_uf4);
                update.Parameters.AddWithValue("m_uf5", objMdfe.m_uf5);
                update.Parameters.AddWithValue("m_uf6", objMdfe.m_uf6);
                update.Parameters.AddWithValue("m_uf7", objMdfe.m_uf7);
                update.Parameters.AddWithValue("m_uf8", objMdfe.m_uf8);
                update.Parameters.AddWithValue("m_uf9", objMdfe.m_uf9);
                update.Parameters.AddWithValue("m_uf10", objMdfe.m_uf10);
                update.Parameters.AddWithValue("m_uf11", objMdfe.m_uf11);
                update.Parameters.AddWithValue("m_uf12", objMdfe.m_uf12);
                update.Parameters.AddWithValue("m_uf13", objMdfe.m_uf13);
                update.Parameters.AddWithValue("m_uf14", objMdfe.m_uf14);
                update.Parameters.AddWithValue("m_uf15", objMdfe.m_uf15);
                update.Parameters.AddWithValue("m_encer", objMdfe.m_encer);
                // Only an exactly empty string becomes SQL NULL. Clearing the closing protocol on
                // the object therefore clears the column, and the manifest counts as not closed
                // again in listar (tipo "3" tests IS NOT NULL).
                if (objMdfe.m_protenc == "") update.Parameters.AddWithValue("m_protenc", DBNull.Value);
                else
                    update.Parameters.AddWithValue("m_protenc", objMdfe.m_protenc);
                update.Parameters.AddWithValue("m_cancel", objMdfe.m_cancel);
                // Same mapping for the cancel protocol. For example, m_protcanc = "" is stored as
                // NULL, so the row drops out of listar's tipo "4" and can match tipo "1" again.
                if (objMdfe.m_protcanc == "") update.Parameters.AddWithValue("m_protcanc", DBNull.Value);
                else
                    update.Parameters.AddWithValue("m_protcanc", objMdfe.m_protcanc);
                update.Parameters.AddWithValue("m_tpunid", objMdfe.m_tpunid);
                update.Parameters.AddWithValue("m_tpundcar", objMdfe.m_tpundcar);
                update.Parameters.AddWithValue("m_lacre", objMdfe.m_lacre);
                update.Parameters.AddWithValue("m_tipomdfe", objMdfe.m_tipomdfe);
                update.Parameters.AddWithValue("m_motoris", objMdfe.m_motoris);
                update.Parameters.AddWithValue("m_cpfmotor", objMdfe.m_cpfmotor);
                update.Parameters.AddWithValue("m_tipocarr", objMdfe.m_tipocarr);
                update.Parameters.AddWithValue("m_placa1", objMdfe.m_placa1);
                update.Parameters.AddWithValue("m_placa2", objMdfe.m_placa2);
                update.Parameters.AddWithValue("m_placa3", objMdfe.m_placa3);
                update.Parameters.AddWithValue("m_tara", objMdfe.m_tara);
                update.Parameters.AddWithValue("m_ufveic1", objMdfe.m_ufveic1);
                update.Parameters.AddWithValue("m_ufveic2", objMdfe.m_ufveic2);
                update.Parameters.AddWithValue("m_ufveic3", objMdfe.m_ufveic3);
                update.Parameters.AddWithValue("m_tiporoda", objMdfe.m_tiporoda);
                update.Parameters.AddWithValue("m_propri", objMdfe.m_propri);
                update.Parameters.AddWithValue("m_cpfprop", objMdfe.m_cpfprop);
                update.Parameters.AddWithValue("m_ieprop", objMdfe.m_ieprop);
                update.Parameters.AddWithValue("m_ufprop", objMdfe.m_ufprop);
                update.Parameters.AddWithValue("m_tipoprop", objMdfe.m_tipoprop);
                update.Parameters.AddWithValue("m_tara2", objMdfe.m_tara2);
                update.Parameters.AddWithValue("m_tara3", objMdfe.m_tara3);
                update.Parameters.AddWithValue("m_capac1", objMdfe.m_capac1);
                update.Parameters.AddWithValue("m_capac2", objMdfe.m_capac2);
                update.Parameters.AddWithValue("m_capac3", objMdfe.m_capac3);
                update.Parameters.AddWithValue("m_estcod", objMdfe.m_estcod);
                update.Parameters.AddWithValue("m_partinic", objMdfe.m_partinic);
                update.Parameters.AddWithValue("m_partfim", objMdfe.m_partifim);
                update.Parameters.AddWithValue("m_tpcarga", objMdfe.m_tpcarga);
                // Like the insert, executed only for its side effect.
                update.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }
        public static string excluiMdfe(CL_Mdfe objMdfe, String con)
        {
            // Connection setup, repeated so each call starts from the string passed in con.
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {

                Conn.Open();
                // Two statements share one command and the same two parameters. The manifest row
                // and its mov_mdfe rows with the matching mv_codigo/mv_serie are removed together.
                // Only m_codigo and m_serie are read from objMdfe.
                NpgsqlCommand apaga = new NpgsqlCommand("DELETE FROM mdfe WHERE m_codigo=@m_codigo AND m_serie=@m_serie; DELETE FROM mov_mdfe WHERE mv_codigo=@m_codigo AND mv_serie=@m_serie", Conn);
                apaga.Parameters.AddWithValue("m_codigo", objMdfe.m_codigo);
                apaga.Parameters.AddWithValue("m_serie", objMdfe.m_serie);
                apaga.ExecuteScalar();
                // Returned even when no row matched, since the delete count is never checked.
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }
        /// <summary>
        /// Builds the WHERE clause from optional filters. A filter is left off when its argument
        /// holds the neutral value: default date, code 0, vehicle 0, empty text, or a tipo outside
        /// "1" to "4".
        /// </summary>
        public static List<CL_Mdfe> listar(DateTime dataI, DateTime dataF, String tipo, Int32 m_codigo, String condutor, String cidadefim, Int32 veiculo, String con) {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The always-true m_codigo>0 condition lets every optional filter below be appended as
            // " AND ...". It also excludes rows with a code of zero or less.
            String select = "SELECT * FROM mdfe LEFT JOIN veiculo_transporte ON m_codveic=v_codigo LEFT JOIN particip ON v_prop=p_cod WHERE m_codigo>0";
            // DateTime.MinValue prints as 01/01/0001 under day/month/year or month/day/year short
            // date formats, so passing default(DateTime) leaves that bound off. The test depends
            // on the current culture's short date format.
            if (dataI.ToShortDateString() != "01/01/0001") select += " AND m_data >= @data";
            if (dataF.ToShortDateString() != "01/01/0001") select += " AND m_data <= @dataF";
            // Status filters by protocol columns. "1" means authorized and neither closed nor
            // cancelled. "2" means no issue protocol yet. "3" means closed and "4" means
            // cancelled. Any other tipo adds no status filter.
            if (tipo == "1") select += " AND m_protocol IS NOT NULL AND (m_protenc IS NULL AND m_protcanc IS NULL)";
            else if (tipo == "2") select += " AND m_protocol IS NULL";
            else if (tipo == "3") select += " AND m_protenc IS NOT NULL";
            else if (tipo == "4") select += " AND m_protcanc IS NOT NULL";
            // m_codigo 0 or less skips the exact-code filter. The same rule applies to veiculo,
            // which is skipped only when it is exactly 0.
            if (m_codigo > 0) select += " AND m_codigo=@m_codigo";
            // Tested against "" only, so a null condutor still adds the filter; its pattern then
            // becomes "%%" and matches every non-null driver.
            if (condutor != "") select += " AND m_motoris LIKE @condutor";
            if (veiculo != 0) select += " AND m_codveic=@veiculo";
            if (cidadefim != "") select += " AND m_cidafim LIKE @cidadefim";
            // Results come back in ascending code order whatever filters are applied.
            select += " ORDER BY m_codigo";
            List<CL_Mdfe> lista = new List<CL_Mdfe>();
            NpgsqlCommand consulta = new NpgsqlCommand(select, Conn);
            // All six parameters are bound on every call, even those the built text does not
            // reference.
            consulta.Parameters.AddWithValue("data", dataI);
            consulta.Parameters.AddWithValue("dataF", dataF);
            consulta.Parameters.AddWithValue("m_codigo", m_codigo);            
            consulta.Parameters.AddWithValue("veiculo", veiculo);
            // Wrapping in % turns LIKE into a substring match. PostgreSQL LIKE is case-sensitive,
            // so "ana" does not match "ANA". Example: condutor "JO" with tipo "3" and only dataF
            // set gives "WHERE m_codigo>0 AND m_data <= @dataF AND m_protenc IS NOT NULL AND
            // m_motoris LIKE @condutor ORDER BY m_codigo".
            consulta.Parameters.AddWithValue("condutor", "%" + condutor + "%");
            consulta.Parameters.AddWithValue("cidadefim", "%" + cidadefim + "%");
            try
            {

                Conn.Open();
                NpgsqlDataReader leitura = consulta.ExecuteReader();
                // No matching rows gives an empty list, and a caught exception gives null. Callers
                // can tell the two apart, unlike with buscaMdfe.
                if (leitura.HasRows == true)
                {

                    while (leitura.Read())
                    {
                        // Each row goes through the same CL_Mdfe constructor as buscaMdfe, joined
                        // vehicle and owner columns included.
                        lista.Add(new CL_Mdfe(leitura));

                    }
                    leitura.Close();
                    return lista;

                }

                else return lista;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }

        }

        public static String atualizaProtocolo(Int32 codigo, String serie, String protocolo, String tipo, String con)
        {
            // Same connection setup as the other methods.
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {

                Conn.Open();
                String update = "UPDATE mdfe SET";
                // Each tipo writes the column that listar's status filters test. EMISSAO sets
                // m_protocol (tipo "1"/"2"). ENCERRA sets m_protenc and stamps m_encer with the
                // current time (tipo "3"). CANC sets m_protcanc and m_sitdoc '02' (tipo "4"). Any
                // other tipo leaves the SET list empty, so the statement fails and the exception
                // text is returned.
                if (tipo == "EMISSAO") update += " m_protocol=@nProt";
                else if (tipo == "ENCERRA") update += " m_protenc=@nProt, m_encer = @data";
                else if (tipo == "CANC") update += " m_protcanc=@nProt, m_sitdoc = '02'";
                update += " WHERE m_codigo=@codigo AND m_serie=@serie";
                NpgsqlCommand consulta = new NpgsqlCommand(update, Conn);
                consulta.Parameters.AddWithValue("nProt", protocolo);
                consulta.Parameters.AddWithValue("codigo", codigo);
                consulta.Parameters.AddWithValue("serie", serie);
                // Bound on every call, but only the ENCERRA branch references @data. The time
                // comes from the client clock at execution.
                consulta.Parameters.AddWithValue("data", DateTime.Now);
                consulta.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// With tipo "E", stores the issue protocol on the manifest found by its access key and
        /// moves the company's manifest counter past this number. With tipo "I", records the voided
        /// manifest number as a voided note (model 58) in movnf. The other arguments are not used.
        /// </summary>
        public static String atualizaProtocolo(Int32 cStat, String xMotivo, String dhRecbto, String nProt, String m_chave, Int32 lote, String recibo, Int32 nota, String m_serie, String tipo, String emp_tpemis, CL_Mdfe objMdfe, String mdfeEmpresa, String con)
        {
            // Uses the same connection setup, so con is applied before the string is rebuilt.
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                string update = "";
                if (tipo == "E")
                {
                    // The company column name cannot be sent as a parameter, so it is spliced into
                    // the SQL text. This check lets through only a plain identifier (letter or
                    // underscore first, then letters, digits or underscores). A null mdfeEmpresa
                    // becomes "", fails the match and throws; the catch logs the exception and
                    // returns its text.
                    if (!Regex.IsMatch(mdfeEmpresa ?? "", "^[A-Za-z_][A-Za-z0-9_]*$")) throw new ArgumentException("Nome de coluna inválido: " + mdfeEmpresa);
                    // Both statements run in one command. The counter value is written as literal
                    // text: with nota 41, the second statement becomes "UPDATE empresa SET
                    // <column>= 42;". That statement has no WHERE clause, so it sets the column on
                    // every row of empresa.
                    update = "UPDATE mdfe SET m_protocol=@nProt WHERE m_chave=@nf_chavenf; UPDATE empresa SET " + mdfeEmpresa + "= " + (nota + 1) + ";";
                }
                else if (tipo == "I")
                    update = "INSERT INTO movnf (nf_sitdoc, nf_nota, nf_serie, nf_chavenf, nf_moddoc, nf_tipo, nf_nrproto, nf_statimp, nf_dtcan) " +
                        "VALUES ('05', @nf_nota, @nf_serie, @nf_chavenf, @nf_moddoc, 2, @nProt, @cStat, @dhRecbto)";
                // With a tipo other than "E" or "I", update stays "" and the command carries no
                // SQL.
                NpgsqlCommand consulta = new NpgsqlCommand(update, Conn);
                consulta.Parameters.AddWithValue("nProt", nProt);
                consulta.Parameters.AddWithValue("nf_chavenf", m_chave);
                // @nota is bound but appears in neither statement; in the "E" branch the number
                // reaches the SQL only through the text concatenation above.
                consulta.Parameters.AddWithValue("nota", nota);
                consulta.Parameters.AddWithValue("nf_nota", nota);
                consulta.Parameters.AddWithValue("nf_serie", m_serie);
                // Every inserted movnf row gets model "58". Together with nf_sitdoc '05' and
                // nf_tipo 2 fixed in the statement, this marks the row as a voided manifest
                // number.
                consulta.Parameters.AddWithValue("nf_moddoc", "58");
                consulta.Parameters.AddWithValue("cStat", cStat);
                // dhRecbto is passed as the string received and fills nf_dtcan. cStat fills
                // nf_statimp and nProt fills nf_nrproto.
                consulta.Parameters.AddWithValue("dhRecbto", dhRecbto);
                consulta.ExecuteScalar();
                // "OK" is returned once the command runs without an exception, whichever branch
                // built it.
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }
    }
}
