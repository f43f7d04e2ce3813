/*
 * Imports an order from a branch database into the local database reached through con. The user
 * picks a branch and an order number. btnBuscar_Click loads that order, its customer and its items
 * from the branch, matches the customer by CPF/CNPJ in the local database, keeps the result in
 * objPedido, and then enables Importar. btnImportar_Click rejects orders that already have PED
 * movements, gets a new local order code, renumbers that pedido row to the branch order number and
 * writes each item. If a step fails, desfazImportacao deletes the partly written order.
 */
using BANCO;
using NEGOCIO;
using NumericBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.OUTROS
{
    public class Frm_ImportaPedido : Form
    {
        /// <summary>
        /// Local database connection string, used for local lookups, for every write and for error
        /// logging.
        /// </summary>
        private string con;
        /// <summary>
        /// Only its u_email is read, and only when the import asks NG_Pedido.buscaCod for a new
        /// order code.
        /// </summary>
        private CL_Dalbetor objDalbetor;
        private CL_Empresa objEmpresa;
        /// <summary>
        /// Backs cmbFilial. btnBuscar_Click reads an entry by the combo's SelectedIndex, so the two
        /// must keep the same order.
        /// </summary>
        private List<CL_Filial> objListFilial;
        /// <summary>
        /// Set by a successful search and read by the import. preparaNovo sets it to null and
        /// disables Importar together, so the import never runs on a missing order.
        /// </summary>
        private CL_Pedido objPedido;

        private IContainer components;
        private Button btnSair;
        private Button btnBuscar;
        private Label label1;
        private Label label2;
        private ComboBox cmbFilial;
        private NumericBox.NumericBox txtPedido;
        private DataGridView gvPedido;
        private Label label3;
        private Label label4;
        private TextBox txtNome;
        private TextBox txtCgc;
        private Button btnImportar;
        private Label label5;
        private TextBox txtTotal;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private Label label6;
        private NumericBox.NumericBox txtOperacao;

        public Frm_ImportaPedido(string con, CL_Dalbetor objDalbetor)
        {
            try
            {
                this.con = con;
                this.objDalbetor = objDalbetor;

                InitializeComponent();

                gvPedido.AutoGenerateColumns = false;

                // Closing inside the constructor is deferred to the Load event, so when the
                // company or branch lookup fails, the form closes as soon as it is shown.
                this.objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa != null)
                {
                    this.objListFilial = new NG_Filial().listar(con);
                    if (objListFilial != null)
                    {
                        cmbFilial.DataSource = objListFilial;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados das filiais", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Load += (s, ev) => Close();
                    }
                }
                else
                {
                    MessageBox.Show("Erro ao buscar os dados da empresa", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Load += (s, ev) => Close();
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged and shown, but the form is still created and can
                // open with an empty branch list.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_ImportaPedido_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees Enter before the focused
            // control does. Enter moves to the next control, Shift+Enter moves back, and the key
            // press is suppressed.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // Thousand separators are removed before parsing, so "1.234" becomes 1234. A value
                // of zero or less does nothing and shows no message.
                int p_cod = Convert.ToInt32(txtPedido.Text.Replace(".", ""));
                if (p_cod > 0)
                {
                    CL_Filial objFilial = this.objListFilial.ElementAt(cmbFilial.SelectedIndex);
                    // The branch's host, port, user, password and database name are joined with
                    // "*" and then passed through MD5Crypt.Criptografar. Every branch-side lookup
                    // below uses the result.
                    string strCon = objFilial.f_host.ToString().Trim() + "*" + objFilial.f_porta.ToString().Trim() + "*" + objFilial.f_user.ToString().Trim() + "*" + objFilial.f_senhadb.ToString().Trim() + "*" + objFilial.f_bd.ToString().Trim();
                    strCon = MD5Crypt.Criptografar(strCon);

                    this.objPedido = new NG_Pedido().buscaPedido(p_cod, this.objEmpresa.emp_emissor, strCon);
                    if (objPedido != null)
                    {
                        // The customer is first read from the branch by the order's p_codcli.
                        this.objPedido.particip = new NG_Particip().buscaParticip(this.objPedido.p_codcli.ToString(), strCon);
                        if (this.objPedido.particip != null)
                        {
                            // The customer's CPF/CNPJ is then looked up in the local database. A
                            // result of 0 means it is not registered there.
                            int codparticip = NG_Particip.verificaParticip(this.objPedido.particip.p_cgc, con);
                            if (codparticip != 0)
                            {
                                // The branch customer is replaced by the local one, so its
                                // p_clicod, which the import writes with each item, is the local
                                // code.
                                this.objPedido.particip = new NG_Particip().buscaParticip(codparticip.ToString(), con);
                                if (this.objPedido.particip != null)
                                {
                                    // Items are fetched from the branch by order code. Importar is
                                    // enabled only when the order, both customers and the items
                                    // were all found.
                                    this.objPedido.pedidos = new NG_Pedidos().buscaPedidos(this.objPedido.p_cod, strCon);
                                    if (this.objPedido.pedidos != null)
                                    {
                                        txtNome.Text = objPedido.particip.p_codNome;
                                        txtCgc.Text = objPedido.particip.p_cgc;
                                        txtTotal.Text = objPedido.p_total.ToString("F2");

                                        gvPedido.DataSource = this.objPedido.pedidos;

                                        btnImportar.Enabled = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível buscar os itens do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        preparaNovo();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados do participante na matriz", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    preparaNovo();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Participante não cadastrado na filial", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                preparaNovo();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar os dados do participante da importação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            preparaNovo();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        preparaNovo();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void preparaNovo()
        {
            // Clears the fetched order and the displayed fields and disables Importar. It runs
            // after each failed lookup and after a successful undo.
            objPedido = null;
            txtCgc.Text = "";
            txtNome.Text = "";
            txtTotal.Text = "";
            txtOperacao.Text = "0";
            btnImportar.Enabled = false;
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            try
            {
                // Any movement of type PED already recorded locally for this order number means it
                // was imported before.
                List<CL_Movim> objListMov = new NG_Movim().buscaMovimNota(this.objPedido.p_cod, "PED", 0, con);
                if (objListMov != null && objListMov.Count > 0)
                {
                    MessageBox.Show("Pedido já importado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    preparaNovo();
                }
                else
                {
                    // A positive result is the code of a local pedido row, which the next
                    // statement renumbers to the branch order number. Zero or less stops the
                    // import with no undo.
                    int codigoPedido = NG_Pedido.buscaCod(this.objDalbetor.u_email, this.objPedido.p_vend, 0, 0, 0, con);
                    if (codigoPedido > 0)
                    {
                        string att = "UPDATE pedido SET p_cod=" + this.objPedido.p_cod + " WHERE p_cod=" + codigoPedido;
                        string retorno = NG_Funcoes.att(att, con);
                        if (retorno == "OK")
                        {
                            string retItens = "OK";
                            // The loop continues past failed items so that every item is
                            // attempted. A single failure marks the whole import as failed.
                            foreach (CL_Pedidos pedidos in this.objPedido.pedidos)
                            {
                                retorno = NG_Pedidos.gravaPedidos(pedidos, this.objPedido.p_condic, this.objPedido.particip.p_clicod, 0, con);
                                // Only the first two characters are compared, so any return value
                                // beginning with "OK" counts as success.
                                if (retorno.Substring(0, 2) != "OK")
                                    retItens = "ERRO";
                            }

                            if (retItens != "OK")
                            {
                                MessageBox.Show("Erro ao importar os itens", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // After the renumbering, the order is deleted under the branch
                                // order number.
                                desfazImportacao(this.objPedido.p_cod);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível atualizar o código do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The renumbering failed, so the row still has its generated code, and
                            // that is the code deleted.
                            desfazImportacao(codigoPedido);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível inserir o registro de pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void desfazImportacao(int p_cod)
        {
            try
            {
                // Both deletes go in one command string: items in pedidos by ped_cod first, then
                // the header in pedido by p_cod.
                string deletaPedido = "DELETE FROM pedidos WHERE ped_cod=" + p_cod + "; DELETE FROM pedido WHERE p_cod=" + p_cod;
                string retorno = NG_Funcoes.att(deletaPedido, con);
                if (retorno == "OK")
                {
                    preparaNovo();
                }
                else
                {
                    // When the delete fails, the form keeps its data and Importar stays enabled.
                    MessageBox.Show("Não foi possível deletar o pedido. Entre em contado com a DORLANEX", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components, if any, before the base form releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The grid columns bind to est_cod, est_nome, ped_qtdade and
        /// ped_total by DataPropertyName, which matters because the constructor turns off automatic
        /// column generation. The branch combo shows f_nome. Importar starts disabled, and
        /// KeyPreview is enabled for the Enter-key navigation.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_ImportaPedido));
            this.btnSair = new Button();
            this.btnBuscar = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmbFilial = new ComboBox();
            this.txtPedido = new NumericBox.NumericBox();
            this.gvPedido = new DataGridView();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtNome = new TextBox();
            this.txtCgc = new TextBox();
            this.btnImportar = new Button();
            this.label5 = new Label();
            this.txtTotal = new TextBox();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.label6 = new Label();
            this.txtOperacao = new NumericBox.NumericBox();
            ((ISupportInitialize)(this.gvPedido)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSair
            // 
            this.btnSair.Location = new Point(196, 64);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(90, 23);
            this.btnSair.TabIndex = 103;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(82, 64);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(90, 23);
            this.btnBuscar.TabIndex = 102;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 13);
            this.label1.TabIndex = 99;
            this.label1.Text = "Empresa:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(18, 37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 13);
            this.label2.TabIndex = 104;
            this.label2.Text = "Pedido:";
            // 
            // cmbFilial
            // 
            this.cmbFilial.DisplayMember = "f_nome";
            this.cmbFilial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFilial.FormattingEnabled = true;
            this.cmbFilial.Location = new Point(64, 13);
            this.cmbFilial.Name = "cmbFilial";
            this.cmbFilial.Size = new Size(348, 21);
            this.cmbFilial.TabIndex = 105;
            this.cmbFilial.ValueMember = "f_codigo";
            // 
            // txtPedido
            // 
            this.txtPedido.BackColor = SystemColors.Window;
            this.txtPedido.Cursor = Cursors.Default;
            this.txtPedido.Location = new Point(64, 34);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.NegativeNumberColor = Color.Red;
            this.txtPedido.NoDigitsAfterDecimalSymbol = 0;
            this.txtPedido.Size = new Size(75, 20);
            this.txtPedido.TabIndex = 106;
            this.txtPedido.Text = "0";
            // 
            // gvPedido
            // 
            this.gvPedido.AllowUserToAddRows = false;
            this.gvPedido.AllowUserToDeleteRows = false;
            this.gvPedido.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPedido.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.gvPedido.Location = new Point(12, 172);
            this.gvPedido.Name = "gvPedido";
            this.gvPedido.ReadOnly = true;
            this.gvPedido.RowHeadersWidth = 15;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gvPedido.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvPedido.Size = new Size(400, 307);
            this.gvPedido.TabIndex = 107;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(41, 99);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 13);
            this.label3.TabIndex = 108;
            this.label3.Text = "Nome:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 118);
            this.label4.Name = "label4";
            this.label4.Size = new Size(68, 13);
            this.label4.TabIndex = 109;
            this.label4.Text = "CPF / CNPJ:";
            // 
            // txtNome
            // 
            this.txtNome.Location = new Point(82, 96);
            this.txtNome.Name = "txtNome";
            this.txtNome.ReadOnly = true;
            this.txtNome.Size = new Size(330, 20);
            this.txtNome.TabIndex = 110;
            // 
            // txtCgc
            // 
            this.txtCgc.Location = new Point(82, 116);
            this.txtCgc.Name = "txtCgc";
            this.txtCgc.ReadOnly = true;
            this.txtCgc.Size = new Size(125, 20);
            this.txtCgc.TabIndex = 111;
            // 
            // btnImportar
            // 
            this.btnImportar.Enabled = false;
            this.btnImportar.Location = new Point(311, 64);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new Size(90, 23);
            this.btnImportar.TabIndex = 112;
            this.btnImportar.Text = "Importar";
            this.btnImportar.UseVisualStyleBackColor = true;
            this.btnImportar.Click += new EventHandler(this.btnImportar_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(250, 120);
            this.label5.Name = "label5";
            this.label5.Size = new Size(34, 13);
            this.label5.TabIndex = 113;
            this.label5.Text = "Total:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new Point(287, 116);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new Size(125, 20);
            this.txtTotal.TabIndex = 114;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "est_cod";
            this.Column1.HeaderText = "Código";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "est_nome";
            this.Column2.HeaderText = "Nome";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 130;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ped_qtdade";
            dataGridViewCellStyle2.Format = "N2";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column3.HeaderText = "Quantidade";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "ped_total";
            dataGridViewCellStyle3.Format = "N2";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column4.HeaderText = "Total";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(229, 139);
            this.label6.Name = "label6";
            this.label6.Size = new Size(57, 13);
            this.label6.TabIndex = 115;
            this.label6.Text = "Operação:";
            // 
            // txtOperacao
            // 
            this.txtOperacao.BackColor = SystemColors.Window;
            this.txtOperacao.Cursor = Cursors.Default;
            this.txtOperacao.Location = new Point(287, 136);
            this.txtOperacao.Name = "txtOperacao";
            this.txtOperacao.NegativeNumberColor = Color.Red;
            this.txtOperacao.Size = new Size(125, 20);
            this.txtOperacao.TabIndex = 116;
            this.txtOperacao.Text = "0,00";
            // 
            // Frm_ImportaPedido
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 489);
            this.Controls.Add(this.txtOperacao);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnImportar);
            this.Controls.Add(this.txtCgc);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gvPedido);
            this.Controls.Add(this.txtPedido);
            this.Controls.Add(this.cmbFilial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_ImportaPedido";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Importa Pedido - Frm_ImportaPedido";
            this.KeyDown += new KeyEventHandler(this.Frm_ImportaPedido_KeyDown);
            ((ISupportInitialize)(this.gvPedido)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
