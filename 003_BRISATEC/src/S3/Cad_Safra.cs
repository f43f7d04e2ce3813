/*
 * A Windows Forms screen for listing, adding, editing and deleting CL_Safra records, each with an
 * id and a description, through NG_Safra. The grid is filled from NG_Safra().listar, and the
 * record to work on comes from a grid double-click or from typing an id and leaving the field. The
 * altera mode is set by the Manutenção and Exclusão buttons or by loading a record, and Confirma
 * sends it to NG_Safra.gravaSafra. Every handler that catches an exception logs it through
 * NG_Funcoes.gravaErro with the same con value and then shows it.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.S3
{
    public class Cad_Safra : Form
    {
        /// <summary>
        /// Holds the rows bound to gvSafra, in the same order, so a grid row index picks the
        /// matching record. It is replaced on every carregarGrid call.
        /// </summary>
        private List<CL_Safra> objListSafra;
        /// <summary>
        /// Operation mode passed to gravaSafra: 0 new, 1 edit, 2 delete. Each open instance of this
        /// form keeps its own mode, as it does its own list above.
        /// </summary>
        private int altera;
        /// <summary>
        /// Passed unchanged to every NG_Safra and NG_Funcoes.gravaErro call.
        /// </summary>
        private String con;

        private IContainer components;
        private GroupBox gbDados;
        private DataGridView gvSafra;
        private Button btnSair;
        private Button btnAbandona;
        private Button btnConfirma;
        private Button btnExclusao;
        private Button btnManutencao;
        private TextBox txtDescricao;
        private NumericBox.NumericBox txtID;
        private Label label2;
        private Label label1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;

        public Cad_Safra()
        {
        }

        public Cad_Safra(String con)
        {
            // con is set before InitializeComponent and carregarGrid, because the first listing
            // already needs it.
            this.con = con;
            InitializeComponent();
            // With auto-generation off, only Column1 and Column2 appear, bound by DataPropertyName
            // to s_id and s_descricao.
            gvSafra.AutoGenerateColumns = false;
            carregarGrid();
        }

        private void carregarGrid()
        {
            try
            {
                // Clearing the source first makes the grid rebind even when listar returns the
                // same list instance.
                gvSafra.DataSource = null;
                objListSafra = new NG_Safra().listar(con);
                if (objListSafra != null)
                {
                    gvSafra.DataSource = objListSafra;
                }
                else
                {
                    MessageBox.Show("Erro ao listar as safras", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvSafra_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a header double-click, which is ignored. The grid sits inside
                // gbDados, so this only fires after habiltaBtn(true) has enabled that group.
                if (e.RowIndex >= 0)
                {
                    CL_Safra objSafra = new CL_Safra();
                    objSafra = objListSafra.ElementAt(e.RowIndex);
                    setDadosSafra(objSafra);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setDadosSafra(CL_Safra objSafra)
        {
            try
            {
                // Delete mode survives loading a record, while any other mode turns into edit. For
                // example, after Exclusão (2) it stays 2, and from 0 it becomes 1.
                altera = altera != 2 ? 1 : 2;

                txtID.Text = objSafra.s_id.ToString();
                txtDescricao.Text = objSafra.s_descricao;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // A code of 0 or less is treated as a failed lookup, and the form stays out of
                // edit mode.
                int proximoCodigo = NG_Safra.buscaCodigo(con);
                if (proximoCodigo > 0)
                {
                    altera = 0;
                    txtID.Text = proximoCodigo.ToString();
                    habiltaBtn(true);
                    txtDescricao.Focus();
                }
                else
                {
                    MessageBox.Show("Não foi possível localizar o próximo código", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExclusao_Click(object sender, EventArgs e)
        {
            // Focus goes to the id field, so the record to delete is loaded by txtID_Leave once
            // the user types an id and moves on.
            altera = 2;
            habiltaBtn(true);
            txtID.Focus();
        }

        private void habiltaBtn(bool ativa)
        {
            try
            {
                // Confirm, abandon and the data group are always enabled opposite to exclude,
                // maintain and exit. The user is either editing or choosing an action, never both.
                btnAbandona.Enabled = ativa;
                btnConfirma.Enabled = ativa;
                gbDados.Enabled = ativa;
                btnExclusao.Enabled = !ativa;
                btnManutencao.Enabled = !ativa;
                btnSair.Enabled = !ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Safra objSafra = new CL_Safra();
                // Dots are stripped before parsing, so a displayed "1.234" becomes 1234. Text that
                // still isn't numeric throws and lands in the catch below.
                objSafra.s_id = Convert.ToInt32(txtID.Text.Replace(".", ""));
                objSafra.s_descricao = txtDescricao.Text.Trim();

                // Only the exact string "OK" counts as success, and any other text is shown as the
                // error.
                String ret = NG_Safra.gravaSafra(objSafra, altera, con);

                if (ret == "OK")
                {
                    // After success, preparaNovo reloads the grid so the change shows, and it
                    // returns the form to its idle state.
                    preparaNovo();
                }
                else
                {
                    String mensagem = "";
                    if (altera == 0)
                    {
                        mensagem = "Não foi possível cadastrar a safra, ERRO: " + ret;
                    }
                    else if (altera == 1)
                    {
                        mensagem = "Não foi possível cadastrar a safra, ERRO: " + ret;
                    }
                    else if (altera == 2)
                    {
                        mensagem = "Não foi possível cadastrar a safra, ERRO: " + ret;
                    }
                    else
                    {
                        mensagem = "ERRO: " + ret;
                    }
                    MessageBox.Show(mensagem, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            preparaNovo();
        }

        private void preparaNovo()
        {
            try
            {
                // Resets to new mode, reloads the grid, disables editing and puts the id back to
                // "0", the value txtID_Leave reads as "no record".
                altera = 0;
                carregarGrid();
                habiltaBtn(false);
                txtID.Text = "0";
                txtDescricao.Text = "";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtID_Leave(object sender, EventArgs e)
        {
            try
            {
                // An id of "0" cancels the operation through preparaNovo. Because txtID_Leave also
                // runs on leaving the field after Manutenção has filled it, a nonzero id is looked
                // up here whichever mode is active.
                if (txtID.Text != "0")
                {
                    CL_Safra objSafra = new NG_Safra().buscaSafra(Convert.ToInt32(txtID.Text.Replace(".", "")), con);
                    if (objSafra != null)
                    {
                        // setDadosSafra keeps delete mode and otherwise switches the form to edit
                        // mode.
                        setDadosSafra(objSafra);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados da safra", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    preparaNovo();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Cad_Safra_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Enter before the focused control. Enter moves
            // focus forward in tab order, Shift+Enter moves it back, and focus wraps at the ends.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with gbDados, Confirma and Abandona disabled, which is the same idle
        /// state that habiltaBtn(false) restores. txtID starts at "0" and shows no decimal digits.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Cad_Safra));
            gbDados = new GroupBox();
            txtDescricao = new TextBox();
            txtID = new NumericBox.NumericBox();
            label2 = new Label();
            label1 = new Label();
            gvSafra = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            btnSair = new Button();
            btnAbandona = new Button();
            btnConfirma = new Button();
            btnExclusao = new Button();
            btnManutencao = new Button();
            gbDados.SuspendLayout();
            ((ISupportInitialize)gvSafra).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            gbDados.Controls.Add(txtDescricao);
            gbDados.Controls.Add(txtID);
            gbDados.Controls.Add(label2);
            gbDados.Controls.Add(label1);
            gbDados.Controls.Add(gvSafra);
            gbDados.Enabled = false;
            gbDados.Location = new Point(13, 13);
            gbDados.Name = "gbDados";
            gbDados.Size = new Size(419, 249);
            gbDados.TabIndex = 0;
            gbDados.TabStop = false;
            // 
            // txtDescricao
            // 
            txtDescricao.CharacterCasing = CharacterCasing.Upper;
            txtDescricao.Location = new Point(68, 223);
            txtDescricao.MaxLength = 50;
            txtDescricao.Name = "txtDescricao";
            txtDescricao.Size = new Size(208, 20);
            txtDescricao.TabIndex = 4;
            // 
            // txtID
            // 
            txtID.BackColor = SystemColors.Window;
            txtID.Cursor = Cursors.Default;
            txtID.Location = new Point(68, 203);
            txtID.Name = "txtID";
            txtID.NegativeNumberColor = Color.Red;
            txtID.NoDigitsAfterDecimalSymbol = 0;
            txtID.Size = new Size(47, 20);
            txtID.TabIndex = 3;
            txtID.Text = "0";
            txtID.Leave += new EventHandler(txtID_Leave);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(7, 226);
            label2.Name = "label2";
            label2.Size = new Size(58, 13);
            label2.TabIndex = 2;
            label2.Text = "Descrição:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(44, 207);
            label1.Name = "label1";
            label1.Size = new Size(21, 13);
            label1.TabIndex = 1;
            label1.Text = "ID:";
            // 
            // gvSafra
            // 
            gvSafra.AllowUserToAddRows = false;
            gvSafra.AllowUserToDeleteRows = false;
            gvSafra.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvSafra.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2 });
            gvSafra.Location = new Point(7, 20);
            gvSafra.Name = "gvSafra";
            gvSafra.ReadOnly = true;
            gvSafra.Size = new Size(402, 180);
            gvSafra.TabIndex = 0;
            gvSafra.CellDoubleClick += new DataGridViewCellEventHandler(gvSafra_CellDoubleClick);
            // 
            // Column1
            // 
            Column1.DataPropertyName = "s_id";
            Column1.HeaderText = "ID";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // Column2
            // 
            Column2.DataPropertyName = "s_descricao";
            Column2.HeaderText = "Descrição";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.Width = 250;
            // 
            // btnSair
            // 
            btnSair.Location = new Point(341, 268);
            btnSair.Name = "btnSair";
            btnSair.Size = new Size(75, 23);
            btnSair.TabIndex = 11;
            btnSair.Text = "Sair";
            btnSair.UseVisualStyleBackColor = true;
            btnSair.Click += new EventHandler(btnSair_Click);
            // 
            // btnAbandona
            // 
            btnAbandona.Enabled = false;
            btnAbandona.Location = new Point(261, 268);
            btnAbandona.Name = "btnAbandona";
            btnAbandona.Size = new Size(75, 23);
            btnAbandona.TabIndex = 8;
            btnAbandona.Text = "Abandona";
            btnAbandona.UseVisualStyleBackColor = true;
            btnAbandona.Click += new EventHandler(btnAbandona_Click);
            // 
            // btnConfirma
            // 
            btnConfirma.Enabled = false;
            btnConfirma.Location = new Point(181, 268);
            btnConfirma.Name = "btnConfirma";
            btnConfirma.Size = new Size(75, 23);
            btnConfirma.TabIndex = 7;
            btnConfirma.Text = "Confirma";
            btnConfirma.UseVisualStyleBackColor = true;
            btnConfirma.Click += new EventHandler(btnConfirma_Click);
            // 
            // btnExclusao
            // 
            btnExclusao.Location = new Point(100, 268);
            btnExclusao.Name = "btnExclusao";
            btnExclusao.Size = new Size(75, 23);
            btnExclusao.TabIndex = 9;
            btnExclusao.Text = "Exclusão";
            btnExclusao.UseVisualStyleBackColor = true;
            btnExclusao.Click += new EventHandler(btnExclusao_Click);
            // 
            // btnManutencao
            // 
            btnManutencao.Location = new Point(20, 268);
            btnManutencao.Name = "btnManutencao";
            btnManutencao.Size = new Size(75, 23);
            btnManutencao.TabIndex = 6;
            btnManutencao.Text = "Manutenção";
            btnManutencao.UseVisualStyleBackColor = true;
            btnManutencao.Click += new EventHandler(btnManutencao_Click);
            // 
            // Cad_Safra
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(445, 304);
            this.Controls.Add(btnSair);
            this.Controls.Add(btnAbandona);
            this.Controls.Add(btnConfirma);
            this.Controls.Add(btnExclusao);
            this.Controls.Add(btnManutencao);
            this.Controls.Add(gbDados);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_Safra";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro de Safra - Cad_Safra";
            this.KeyDown += new KeyEventHandler(Cad_Safra_KeyDown);
            gbDados.ResumeLayout(false);
            gbDados.PerformLayout();
            ((ISupportInitialize)gvSafra).EndInit();
            this.ResumeLayout(false);
        }
    }
}
