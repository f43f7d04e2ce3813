/*
 * Loads the sales condition, participant and fiscal group for the order being invoiced, and fills
 * the form's header fields, requisition grid and installment boxes. setDadosRequis is the entry
 * point. If the order has no condition, the user picks one in a search dialog, and the pick is
 * checked against the emission type. Condition, participant and group are then looked up in that
 * order, and a failed lookup shows its own error and stops there. The method then totals the
 * requisitions that still have a pending quantity, fills the installment terms through
 * setPrazosDuplicata when the condition generates duplicates, and calls recalculaDupl. limpaTxt
 * returns every field to its default and then calls verificaSerieNumNota. The methods share state
 * through the form's fields: objOserv, objCondic, objParticip, objGrupo, objEmpresa,
 * objListRequis, totalPedido and con.
 */
using System;




using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using System.Security.Cryptography;
using System.Net.Security;


namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFePedido : Form
    {
        
        /// <summary>
        /// Expects objOserv, objListRequis, objEmpresa and con to be set before the call. It writes
        /// objCondic, objParticip, objGrupo and totalPedido, and setPrazosDuplicata and
        /// recalculaDupl then read these, so the order of steps inside matters.
        /// </summary>
        private void setDadosRequis()
        {
            try
            {
            	// A condition code of 0 means the order carries no condition, and the dialog is
            	// the only place here where one gets set. If the user picks nothing, or the CFOP
            	// check rejects the pick, o_condic stays 0 and the lookup below still runs with 0.
            	if(objOserv.o_condic == 0){
            		//No caso de serem varios pedidos pra mesma NF 
            		//Pergunta pro usuario qual condic le
            		CL_Condic aux = new CL_Condic();
            		PESQUISAS.Frm_PesqCondic pesqCondic = new PESQUISAS.Frm_PesqCondic();
            		// The dialog blocks until it closes, and its result is read from the condic
            		// property afterwards.
            		pesqCondic.ShowDialog(con,0,0);
            		
            		aux = pesqCondic.condic;
            		
            		// A null result skips both CFOP checks and leaves o_condic unchanged.
            		if(aux != null){
            			//Ve se a C.Fiscal pertence ao tipo de emissao -> Produtos/Serviços
            			if($"{tipoEmissao}" == "1" || $"{tipoEmissao}" == "2" || $"{tipoEmissao}" == "3" || $"{tipoEmissao}" == "4" || $"{tipoEmissao}" == "C"){ 
            				// Dots are removed before the comparison, so a condition stored as
            				// "5.933" and one stored as "5933" are both rejected for products.
            				if(aux.c_cfisc.Replace(".","") == "5933"){
            					MessageBox.Show("CFOP Inválida para Produtos","Atenção",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            				}else{
            					objOserv.o_condic  = aux.c_cod;
            				}
            			} else
            			{
            				// This is the inverse of the product rule: in this branch 5933 is the
            				// only CFOP accepted. For example, "5.102" becomes "5102", which fails
            				// the check and leaves o_condic at 0.
            				if(aux.c_cfisc.Replace(".","") != "5933")
            				{
            					MessageBox.Show("CFOP Inválida para Serviço","Atenção",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            				}else{
            					objOserv.o_condic  = aux.c_cod;
            				}
            		    }
            		}
            	}
                // Uses either the condition already on the order or the one just chosen. Every
                // later step hangs off this result.
                objCondic = new NG_Condic().buscaCondic(objOserv.o_condic , con);
                if (objCondic != null)
                {
                    txtCCondic.Text = objCondic.c_cod.ToString();
                    txtCondic.Text = objCondic.c_nome;
                    // The participant is looked up by the client code converted to text.
                    objParticip = new NG_Particip().buscaParticip(objOserv.o_clicod.ToString(), con);
                    if (objParticip != null)
                    {
                        CL_PartIdentificacao objIdentificacao = new CL_PartIdentificacao();
                        // Identification data is loaded only for a positive identifier. Otherwise
                        // objParticip.identificacao keeps whatever the lookup returned.
                        if (objParticip.p_nidecli > 0 )
                        {
                            objParticip.identificacao = new NG_PartIdentificacao().buscaPartIdent(objParticip.p_nidecli, con);
                        }

                        // Picks the CFOP field by comparing states. If the emitter and the
                        // participant have the same emp_est/p_est value, c_cfisc is used; if they
                        // differ, c_cfiscuf is used. The chosen code is then used to look up the
                        // fiscal group.
                        objGrupo = new NG_Grupo().buscaGrupo(objEmpresa.emp_est == objParticip.p_est ? objCondic.c_cfisc : objCondic.c_cfiscuf, con);
                        if (objGrupo != null)
                        {
                            txtData.Text = objOserv.o_emis.ToShortDateString();
                            txtCFOP.Text = objGrupo.gru_cfisc + " - " + objGrupo.gru_nome;

                            // Clearing DataSource first makes the grid rebind even when
                            // objListRequis is the same list instance as before. Assigning the
                            // same reference again does not refresh a WinForms grid.
                            gvRequis.DataSource = null;

                            gvRequis.DataSource = objListRequis;
                            
                            // This method only ever makes the duplicate group visible and never
                            // hides it.
                            if(objCondic.c_dupl == "S"){
                            	gbDupl.Visible = true;
                            }
                            
                            txtParticip.Text = objParticip.p_clicod.ToString() + " - " + objParticip.p_nome;

                            // The total is reset so that repeated calls do not add up. Only
                            // requisitions with a positive pending quantity count, and each
                            // contributes its full req_total. Example: pending 2 with total 100
                            // and pending 0 with total 50 gives 100.
                            totalPedido = 0;
                            foreach (CL_Requis req in objListRequis)
                            {
                                if (req.req_qtpend > 0)
                                {
                                    // For one specific emitter setting, VAR items are renamed in
                                    // place. This changes the shared objects in objListRequis, so
                                    // later uses of the list see the new name.
                                    if (req.req_estcod == "VAR" && objEmpresa.emp_emissor == "ZENRINO")
                                    {
                                        req.req_estnome = "MAO DE OBRA";
                                    }
                                    totalPedido += req.req_total;
                                }
                            }
                            // Runs after totalPedido is final. recalculaDupl below runs whether or
                            // not the condition generates duplicates.
                            if(objCondic.c_dupl == "S"){
                            	setPrazosDuplicata();
                            }
                            
                            recalculaDupl();
                            
                            
                            
                            // The total is formatted with the current culture's number format.
                            txtTotal.Text = totalPedido.ToString();
                            // For the listed emitter values, the user may edit the condition code
                            // by hand. Nothing here disables it again for other values.
                            if($"{objEmpresa.emp_emissor}" == "DORLANEX" || $"{objEmpresa.emp_emissor}" == "CLIENTE_B"|| $"{objEmpresa.emp_emissor}" == "CLIENTE_C" || $"{objEmpresa.emp_emissor}" == "CLIENTE_D"){
                            	txtCCondic.Enabled = true;
                            }
                            
                            // A different list of emitter values unlocks the field for the
                            // customer to be billed.
                            if($"{objEmpresa.emp_emissor}" == "DORLANEX" || $"{objEmpresa.emp_emissor}" == "BRIVANO" || $"{objEmpresa.emp_emissor}" == "CLIENTE_D"){
                            	txtClienteFaturar.Enabled = true;
                            }
                            
                            
                        }
                        else
                        {
                            // Reached when no group matches the CFOP chosen above. The fields
                            // filled so far keep their values.
                            MessageBox.Show("Não foi possível localizar os dados da CFOP", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar os dados do participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível localizar a condição de venda", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception error)
            {
                // Any exception, including one raised by setPrazosDuplicata or recalculaDupl, is
                // logged through con and shown in full to the user. Fields already set are not
                // rolled back.
                NG_Funcoes.gravaErro(error.ToString(),con);
                MessageBox.Show("ERRO: " + error.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills up to 24 installment slots from objCondic. For each slot, a positive day count
        /// shows the term and a due date counted from the current clock, not from the order's
        /// emission date; zero or a negative count shows "0" and a blank date. Example: c_cond1 =
        /// 30 shows 30 and the date 30 days from now. objCondic must be non-null; otherwise the
        /// exception goes to the catch below. The value boxes are not touched here.
        /// </summary>
        private void setPrazosDuplicata(){
            try
            {
                if(objCondic.c_cond1 > 0){
                    txtPrazo1.Text = objCondic.c_cond1.ToString();
                    txtDt1.Text = DateTime.Now.AddDays(objCondic.c_cond1).ToShortDateString();
                }else{
                    // A negative term is also displayed as "0", so the original value is not
                    // visible on the form.
                    txtPrazo1.Text = "0";
                    txtDt1.Text = "";
                }
                if(objCondic.c_cond2 > 0){
                    txtPrazo2.Text = objCondic.c_cond2.ToString();
                    txtDt2.Text = DateTime.Now.AddDays(objCondic.c_cond2).ToShortDateString();
                }else{
                    txtPrazo2.Text = "0";
                    txtDt2.Text = "";
                }
                if(objCondic.c_cond3 > 0){
                    txtPrazo3.Text = objCondic.c_cond3.ToString();
                    txtDt3.Text = DateTime.Now.AddDays(objCondic.c_cond3).ToShortDateString();
                }else{
                    txtPrazo3.Text = "0";
                    txtDt3.Text = "";
                }
                if(objCondic.c_cond4 > 0){
                    txtPrazo4.Text = objCondic.c_cond4.ToString();
                    txtDt4.Text = DateTime.Now.AddDays(objCondic.c_cond4).ToShortDateString();
                }else{
                    txtPrazo4.Text = "0";
                    txtDt4.Text = "";
                }
                if(objCondic.c_cond5 > 0){
                    txtPrazo5.Text = objCondic.c_cond5.ToString();
                    txtDt5.Text = DateTime.Now.AddDays(objCondic.c_cond5).ToShortDateString();
                }else{
                    txtPrazo5.Text = "0";
                    txtDt5.Text = "";
                }
                if(objCondic.c_cond6 > 0){
                    txtPrazo6.Text = objCondic.c_cond6.ToString();
                    txtDt6.Text = DateTime.Now.AddDays(objCondic.c_cond6).ToShortDateString();
                }else{
                    txtPrazo6.Text = "0";
                    txtDt6.Text = "";
                }
                if(objCondic.c_cond7 > 0){
                    txtPrazo7.Text = objCondic.c_cond7.ToString();
                    txtDt7.Text = DateTime.Now.AddDays(objCondic.c_cond7).ToShortDateString();
                }else{
                    txtPrazo7.Text = "0";
                    txtDt7.Text = "";
                }
                if(objCondic.c_cond8 > 0){
                    txtPrazo8.Text = objCondic.c_cond8.ToString();
                    txtDt8.Text = DateTime.Now.AddDays(objCondic.c_cond8).ToShortDateString();
                }else{
                    txtPrazo8.Text = "0";
                    txtDt8.Text = "";
                }
                if(objCondic.c_cond9 > 0){
                    txtPrazo9.Text = objCondic.c_cond9.ToString();
                    txtDt9.Text = DateTime.Now.AddDays(objCondic.c_cond9).ToShortDateString();
                }else{
                    txtPrazo9.Text = "0";
                    txtDt9.Text = "";
                }
                // Slots 10 to 24 follow the same rule, each with its own condition field and text
                // boxes.
                if(objCondic.c_cond10 > 0){
                    txtPrazo10.Text = objCondic.c_cond10.ToString();
                    txtDt10.Text = DateTime.Now.AddDays(objCondic.c_cond10).ToShortDateString();
                }else{
                    txtPrazo10.Text = "0";
                    txtDt10.Text = "";
                }
                if(objCondic.c_cond11 > 0){
                    txtPrazo11.Text = objCondic.c_cond11.ToString();
                    txtDt11.Text = DateTime.Now.AddDays(objCondic.c_cond11).ToShortDateString();
                }else{
                    txtPrazo11.Text = "0";
                    txtDt11.Text = "";
                }
                if(objCondic.c_cond12 > 0){
                    txtPrazo12.Text = objCondic.c_cond12.ToString();
                    txtDt12.Text = DateTime.Now.AddDays(objCondic.c_cond12).ToShortDateString();
                }else{
                    txtPrazo12.Text = "0";
                    txtDt12.Text = "";
                }
                if(objCondic.c_cond13 > 0){
                    txtPrazo13.Text = objCondic.c_cond13.ToString();
                    txtDt13.Text = DateTime.Now.AddDays(objCondic.c_cond13).ToShortDateString();
                }else{
                    txtPrazo13.Text = "0";
                    txtDt13.Text = "";
                }
                if(objCondic.c_cond14 > 0){
                    txtPrazo14.Text = objCondic.c_cond14.ToString();
                    txtDt14.Text = DateTime.Now.AddDays(objCondic.c_cond14).ToShortDateString();
                }else{
                    txtPrazo14.Text = "0";
                    txtDt14.Text = "";
                }
                if(objCondic.c_cond15 > 0){
                    txtPrazo15.Text = objCondic.c_cond15.ToString();
                    txtDt15.Text = DateTime.Now.AddDays(objCondic.c_cond15).ToShortDateString();
                }else{
                    txtPrazo15.Text = "0";
                    txtDt15.Text = "";
                }
                if(objCondic.c_cond16 > 0){
                    txtPrazo16.Text = objCondic.c_cond16.ToString();
                    txtDt16.Text = DateTime.Now.AddDays(objCondic.c_cond16).ToShortDateString();
                }else{
                    txtPrazo16.Text = "0";
                    txtDt16.Text = "";
                }
                if(objCondic.c_cond17 > 0){
                    txtPrazo17.Text = objCondic.c_cond17.ToString();
                    txtDt17.Text = DateTime.Now.AddDays(objCondic.c_cond17).ToShortDateString();
                }else{
                    txtPrazo17.Text = "0";
                    txtDt17.Text = "";
                }
                if(objCondic.c_cond18 > 0){
                    txtPrazo18.Text = objCondic.c_cond18.ToString();
                    txtDt18.Text = DateTime.Now.AddDays(objCondic.c_cond18).ToShortDateString();
                }else{
                    txtPrazo18.Text = "0";
                    txtDt18.Text = "";
                }
                if(objCondic.c_cond19 > 0){
                    txtPrazo19.Text = objCondic.c_cond19.ToString();
                    txtDt19.Text = DateTime.Now.AddDays(objCondic.c_cond19).ToShortDateString();
                }else{
                    txtPrazo19.Text = "0";
                    txtDt19.Text = "";
                }
                if(objCondic.c_cond20 > 0){
                    txtPrazo20.Text = objCondic.c_cond20.ToString();
                    txtDt20.Text = DateTime.Now.AddDays(objCondic.c_cond20).ToShortDateString();
                }else{
                    txtPrazo20.Text = "0";
                    txtDt20.Text = "";
                }
                if(objCondic.c_cond21 > 0){
                    txtPrazo21.Text = objCondic.c_cond21.ToString();
                    txtDt21.Text = DateTime.Now.AddDays(objCondic.c_cond21).ToShortDateString();
                }else{
                    txtPrazo21.Text = "0";
                    txtDt21.Text = "";
                }
                if(objCondic.c_cond22 > 0){
                    txtPrazo22.Text = objCondic.c_cond22.ToString();
                    txtDt22.Text = DateTime.Now.AddDays(objCondic.c_cond22).ToShortDateString();
                }   else{
                    txtPrazo22.Text = "0";
                    txtDt22.Text = "";
                }
                if(objCondic.c_cond23 > 0){
                    txtPrazo23.Text = objCondic.c_cond23.ToString();
                    txtDt23.Text = DateTime.Now.AddDays(objCondic.c_cond23).ToShortDateString();
                }else{
                    txtPrazo23.Text = "0";
                    txtDt23.Text = "";
                }
                if(objCondic.c_cond24 > 0){
                    txtPrazo24.Text = objCondic.c_cond24.ToString();
                    txtDt24.Text = DateTime.Now.AddDays(objCondic.c_cond24).ToShortDateString();
                }else{
                    txtPrazo24.Text = "0";
                    txtDt24.Text = "";
                }
                
                
                
            }
            catch (Exception e)
            {
                // Errors are logged and shown the same way as in setDadosRequis, and slots already
                // filled stay as they are.
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Resets the form for a new invoice. Code, term, value and total fields get "0", while
        /// date and free-text fields get an empty string. The grid, the duplicate group's
        /// visibility and the enabled states of fields are not touched.
        /// </summary>
        private void limpaTxt()
        {

            try
            {
                // txtCCondic is reset to "0" even if it was enabled for editing earlier; its
                // enabled state is left as it was.
                txtCCondic.Text = "0";
                txtCFOP.Text = "";
                txtCondic.Text = "";
                txtCVend.Text = "0";
                txtData.Text = "";
                txtDesc.Text = "0";
                // All 24 due dates are cleared, matching the slots that setPrazosDuplicata fills.
                txtDt1.Text = "";
                txtDt2.Text = "";
                txtDt3.Text = "";
                txtDt4.Text = "";
                txtDt5.Text = "";
                txtDt6.Text = "";
                txtDt7.Text = "";
                txtDt8.Text = "";
                txtDt9.Text = "";
                txtDt10.Text = "";
                txtDt11.Text = "";
                txtDt12.Text = "";
                txtDt13.Text = "";
                txtDt14.Text = "";
                txtDt15.Text = "";
                txtDt16.Text = "";
                txtDt17.Text = "";
                txtDt18.Text = "";
                txtDt19.Text = "";
                txtDt20.Text = "";
                txtDt21.Text = "";
                txtDt22.Text = "";
                txtDt23.Text = "";
                txtDt24.Text = "";
                // All 24 terms return to "0", the same value setPrazosDuplicata uses for an unused
                // slot.
                txtPrazo1.Text = "0";
                txtPrazo2.Text = "0";
                txtPrazo3.Text = "0";
                txtPrazo4.Text = "0";
                txtPrazo5.Text = "0";
                txtPrazo6.Text = "0";
                txtPrazo7.Text = "0";
                txtPrazo8.Text = "0";
                txtPrazo9.Text = "0";
                txtPrazo10.Text = "0";
                txtPrazo11.Text = "0";
                txtPrazo12.Text = "0";
                txtPrazo13.Text = "0";
                txtPrazo14.Text = "0";
                txtPrazo15.Text = "0";
                txtPrazo16.Text = "0";
                txtPrazo17.Text = "0";
                txtPrazo18.Text = "0";
                txtPrazo19.Text = "0";
                txtPrazo20.Text = "0";
                txtPrazo21.Text = "0";
                txtPrazo22.Text = "0";
                txtPrazo23.Text = "0";
                txtPrazo24.Text = "0";
                // The installment value boxes are reset here but are not written by
                // setPrazosDuplicata.
                txtValor1.Text = "0";
                txtValor2.Text = "0";
                txtValor3.Text = "0";
                txtValor4.Text = "0";
                txtValor5.Text = "0";
                txtValor6.Text = "0";
                txtValor7.Text = "0";
                txtValor8.Text = "0";
                txtValor9.Text = "0";
                txtValor10.Text = "0";
                txtValor11.Text = "0";
                txtValor12.Text = "0";
                txtValor13.Text = "0";
                txtValor14.Text = "0";
                txtValor15.Text = "0";
                txtValor16.Text = "0";
                txtValor17.Text = "0";
                txtValor18.Text = "0";
                txtValor19.Text = "0";
                txtValor20.Text = "0";
                txtValor21.Text = "0";
                txtValor22.Text = "0";
                txtValor23.Text = "0";
                txtValor24.Text = "0";
                // Both observation fields, the participant label, the order number, the total and
                // the salesperson name are cleared next.
                txtObs1.Text = "";
                txtObs2.Text = "";
                txtParticip.Text = "";
                txtPed.Text = "0";
                txtTotal.Text = "0";
                txtVend.Text = "";
                
                // Runs last, after every field is cleared and still inside the try, so its
                // failures are logged by the same handler.
                verificaSerieNumNota();
            }
            catch (Exception e)
            {
                // A failure partway through leaves the fields before it cleared and those after it
                // unchanged.
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }




    }

}
