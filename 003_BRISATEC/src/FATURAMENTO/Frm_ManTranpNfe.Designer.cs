namespace BRISATEC.OUTROS
{
    partial class Frm_ManTranpNfe
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbTpFrete = new System.Windows.Forms.ComboBox();
            this.txtTransp = new System.Windows.Forms.TextBox();
            this.txtNomeTransp = new System.Windows.Forms.TextBox();
            this.txtCgc = new System.Windows.Forms.TextBox();
            this.txtIest = new System.Windows.Forms.TextBox();
            this.txtEndereco = new System.Windows.Forms.TextBox();
            this.txtCidade = new System.Windows.Forms.TextBox();
            this.txtUf = new System.Windows.Forms.TextBox();
            this.txtPlaca1 = new System.Windows.Forms.TextBox();
            this.txtPlaca2 = new System.Windows.Forms.TextBox();
            this.txtPlaca3 = new System.Windows.Forms.TextBox();
            this.txtUfVeiculo = new System.Windows.Forms.TextBox();
            this.txtRntc = new System.Windows.Forms.TextBox();
            this.txtQtdVol = new NumericBox.NumericBox();
            this.txtEspecie = new System.Windows.Forms.TextBox();
            this.txtMarca = new System.Windows.Forms.TextBox();
            this.txtNrVol = new NumericBox.NumericBox();
            this.txtPesoBruto = new NumericBox.NumericBox();
            this.txtPesoLiq = new NumericBox.NumericBox();
            this.txtFrete = new NumericBox.NumericBox();
            this.txtAcesso = new NumericBox.NumericBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_cmbTpFrete = new System.Windows.Forms.Label();
            this.lbl_txtTransp = new System.Windows.Forms.Label();
            this.lbl_txtNomeTransp = new System.Windows.Forms.Label();
            this.lbl_txtCgc = new System.Windows.Forms.Label();
            this.lbl_txtIest = new System.Windows.Forms.Label();
            this.lbl_txtEndereco = new System.Windows.Forms.Label();
            this.lbl_txtCidade = new System.Windows.Forms.Label();
            this.lbl_txtUf = new System.Windows.Forms.Label();
            this.lbl_txtPlaca1 = new System.Windows.Forms.Label();
            this.lbl_txtPlaca2 = new System.Windows.Forms.Label();
            this.lbl_txtPlaca3 = new System.Windows.Forms.Label();
            this.lbl_txtUfVeiculo = new System.Windows.Forms.Label();
            this.lbl_txtRntc = new System.Windows.Forms.Label();
            this.lbl_txtQtdVol = new System.Windows.Forms.Label();
            this.lbl_txtEspecie = new System.Windows.Forms.Label();
            this.lbl_txtMarca = new System.Windows.Forms.Label();
            this.lbl_txtNrVol = new System.Windows.Forms.Label();
            this.lbl_txtPesoBruto = new System.Windows.Forms.Label();
            this.lbl_txtPesoLiq = new System.Windows.Forms.Label();
            this.lbl_txtFrete = new System.Windows.Forms.Label();
            this.lbl_txtAcesso = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // cmbTpFrete
            this.cmbTpFrete.Location = new System.Drawing.Point(118, 8);
            this.cmbTpFrete.Name = "cmbTpFrete";
            this.cmbTpFrete.Size = new System.Drawing.Size(150, 21);
            this.cmbTpFrete.TabIndex = 0;
            this.cmbTpFrete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // txtTransp
            this.txtTransp.Location = new System.Drawing.Point(390, 8);
            this.txtTransp.Name = "txtTransp";
            this.txtTransp.Size = new System.Drawing.Size(150, 20);
            this.txtTransp.TabIndex = 1;
            this.txtTransp.Leave += new System.EventHandler(this.txtTransp_Leave);
            // txtNomeTransp
            this.txtNomeTransp.Location = new System.Drawing.Point(662, 8);
            this.txtNomeTransp.Name = "txtNomeTransp";
            this.txtNomeTransp.Size = new System.Drawing.Size(300, 20);
            this.txtNomeTransp.TabIndex = 2;
            // txtCgc
            this.txtCgc.Location = new System.Drawing.Point(118, 37);
            this.txtCgc.Name = "txtCgc";
            this.txtCgc.Size = new System.Drawing.Size(150, 20);
            this.txtCgc.TabIndex = 3;
            // txtIest
            this.txtIest.Location = new System.Drawing.Point(390, 37);
            this.txtIest.Name = "txtIest";
            this.txtIest.Size = new System.Drawing.Size(150, 20);
            this.txtIest.TabIndex = 4;
            // txtEndereco
            this.txtEndereco.Location = new System.Drawing.Point(662, 37);
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.Size = new System.Drawing.Size(300, 20);
            this.txtEndereco.TabIndex = 5;
            // txtCidade
            this.txtCidade.Location = new System.Drawing.Point(118, 65);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.Size = new System.Drawing.Size(150, 20);
            this.txtCidade.TabIndex = 6;
            // txtUf
            this.txtUf.Location = new System.Drawing.Point(390, 65);
            this.txtUf.Name = "txtUf";
            this.txtUf.Size = new System.Drawing.Size(150, 20);
            this.txtUf.TabIndex = 7;
            // txtPlaca1
            this.txtPlaca1.Location = new System.Drawing.Point(662, 65);
            this.txtPlaca1.Name = "txtPlaca1";
            this.txtPlaca1.Size = new System.Drawing.Size(150, 20);
            this.txtPlaca1.TabIndex = 8;
            // txtPlaca2
            this.txtPlaca2.Location = new System.Drawing.Point(118, 93);
            this.txtPlaca2.Name = "txtPlaca2";
            this.txtPlaca2.Size = new System.Drawing.Size(150, 20);
            this.txtPlaca2.TabIndex = 9;
            // txtPlaca3
            this.txtPlaca3.Location = new System.Drawing.Point(390, 93);
            this.txtPlaca3.Name = "txtPlaca3";
            this.txtPlaca3.Size = new System.Drawing.Size(150, 20);
            this.txtPlaca3.TabIndex = 10;
            // txtUfVeiculo
            this.txtUfVeiculo.Location = new System.Drawing.Point(662, 93);
            this.txtUfVeiculo.Name = "txtUfVeiculo";
            this.txtUfVeiculo.Size = new System.Drawing.Size(150, 20);
            this.txtUfVeiculo.TabIndex = 11;
            // txtRntc
            this.txtRntc.Location = new System.Drawing.Point(118, 121);
            this.txtRntc.Name = "txtRntc";
            this.txtRntc.Size = new System.Drawing.Size(150, 20);
            this.txtRntc.TabIndex = 12;
            // txtQtdVol
            this.txtQtdVol.Location = new System.Drawing.Point(390, 121);
            this.txtQtdVol.Name = "txtQtdVol";
            this.txtQtdVol.Size = new System.Drawing.Size(100, 20);
            this.txtQtdVol.TabIndex = 13;
            this.txtQtdVol.NoDigitsAfterDecimalSymbol = 0;
            this.txtQtdVol.Text = "0";
            // txtEspecie
            this.txtEspecie.Location = new System.Drawing.Point(612, 121);
            this.txtEspecie.Name = "txtEspecie";
            this.txtEspecie.Size = new System.Drawing.Size(150, 20);
            this.txtEspecie.TabIndex = 14;
            // txtMarca
            this.txtMarca.Location = new System.Drawing.Point(118, 149);
            this.txtMarca.Name = "txtMarca";
            this.txtMarca.Size = new System.Drawing.Size(150, 20);
            this.txtMarca.TabIndex = 15;
            // txtNrVol
            this.txtNrVol.Location = new System.Drawing.Point(390, 149);
            this.txtNrVol.Name = "txtNrVol";
            this.txtNrVol.Size = new System.Drawing.Size(100, 20);
            this.txtNrVol.TabIndex = 16;
            this.txtNrVol.NoDigitsAfterDecimalSymbol = 0;
            this.txtNrVol.Text = "0";
            // txtPesoBruto
            this.txtPesoBruto.Location = new System.Drawing.Point(612, 149);
            this.txtPesoBruto.Name = "txtPesoBruto";
            this.txtPesoBruto.Size = new System.Drawing.Size(100, 20);
            this.txtPesoBruto.TabIndex = 17;
            this.txtPesoBruto.Text = "0";
            // txtPesoLiq
            this.txtPesoLiq.Location = new System.Drawing.Point(834, 149);
            this.txtPesoLiq.Name = "txtPesoLiq";
            this.txtPesoLiq.Size = new System.Drawing.Size(100, 20);
            this.txtPesoLiq.TabIndex = 18;
            this.txtPesoLiq.Text = "0";
            // txtFrete
            this.txtFrete.Location = new System.Drawing.Point(118, 177);
            this.txtFrete.Name = "txtFrete";
            this.txtFrete.Size = new System.Drawing.Size(100, 20);
            this.txtFrete.TabIndex = 19;
            this.txtFrete.Text = "0";
            // txtAcesso
            this.txtAcesso.Location = new System.Drawing.Point(340, 177);
            this.txtAcesso.Name = "txtAcesso";
            this.txtAcesso.Size = new System.Drawing.Size(100, 20);
            this.txtAcesso.TabIndex = 20;
            this.txtAcesso.Text = "0";
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(8, 209);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 28);
            this.btnConfirma.TabIndex = 21;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(120, 209);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 22;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_cmbTpFrete.AutoSize = true;
            this.lbl_cmbTpFrete.Location = new System.Drawing.Point(8, 11);
            this.lbl_cmbTpFrete.Name = "lbl_cmbTpFrete";
            this.lbl_cmbTpFrete.Text = "Modalidade do frete";
            this.lbl_txtTransp.AutoSize = true;
            this.lbl_txtTransp.Location = new System.Drawing.Point(280, 11);
            this.lbl_txtTransp.Name = "lbl_txtTransp";
            this.lbl_txtTransp.Text = "Transportador";
            this.lbl_txtNomeTransp.AutoSize = true;
            this.lbl_txtNomeTransp.Location = new System.Drawing.Point(552, 11);
            this.lbl_txtNomeTransp.Name = "lbl_txtNomeTransp";
            this.lbl_txtNomeTransp.Text = "Nome";
            this.lbl_txtCgc.AutoSize = true;
            this.lbl_txtCgc.Location = new System.Drawing.Point(8, 40);
            this.lbl_txtCgc.Name = "lbl_txtCgc";
            this.lbl_txtCgc.Text = "CNPJ / CPF";
            this.lbl_txtIest.AutoSize = true;
            this.lbl_txtIest.Location = new System.Drawing.Point(280, 40);
            this.lbl_txtIest.Name = "lbl_txtIest";
            this.lbl_txtIest.Text = "Inscrição Est.";
            this.lbl_txtEndereco.AutoSize = true;
            this.lbl_txtEndereco.Location = new System.Drawing.Point(552, 40);
            this.lbl_txtEndereco.Name = "lbl_txtEndereco";
            this.lbl_txtEndereco.Text = "Endereço";
            this.lbl_txtCidade.AutoSize = true;
            this.lbl_txtCidade.Location = new System.Drawing.Point(8, 68);
            this.lbl_txtCidade.Name = "lbl_txtCidade";
            this.lbl_txtCidade.Text = "Cidade";
            this.lbl_txtUf.AutoSize = true;
            this.lbl_txtUf.Location = new System.Drawing.Point(280, 68);
            this.lbl_txtUf.Name = "lbl_txtUf";
            this.lbl_txtUf.Text = "UF";
            this.lbl_txtPlaca1.AutoSize = true;
            this.lbl_txtPlaca1.Location = new System.Drawing.Point(552, 68);
            this.lbl_txtPlaca1.Name = "lbl_txtPlaca1";
            this.lbl_txtPlaca1.Text = "Placa 1";
            this.lbl_txtPlaca2.AutoSize = true;
            this.lbl_txtPlaca2.Location = new System.Drawing.Point(8, 96);
            this.lbl_txtPlaca2.Name = "lbl_txtPlaca2";
            this.lbl_txtPlaca2.Text = "Placa 2";
            this.lbl_txtPlaca3.AutoSize = true;
            this.lbl_txtPlaca3.Location = new System.Drawing.Point(280, 96);
            this.lbl_txtPlaca3.Name = "lbl_txtPlaca3";
            this.lbl_txtPlaca3.Text = "Placa 3";
            this.lbl_txtUfVeiculo.AutoSize = true;
            this.lbl_txtUfVeiculo.Location = new System.Drawing.Point(552, 96);
            this.lbl_txtUfVeiculo.Name = "lbl_txtUfVeiculo";
            this.lbl_txtUfVeiculo.Text = "UF do veículo";
            this.lbl_txtRntc.AutoSize = true;
            this.lbl_txtRntc.Location = new System.Drawing.Point(8, 124);
            this.lbl_txtRntc.Name = "lbl_txtRntc";
            this.lbl_txtRntc.Text = "RNTC";
            this.lbl_txtQtdVol.AutoSize = true;
            this.lbl_txtQtdVol.Location = new System.Drawing.Point(280, 124);
            this.lbl_txtQtdVol.Name = "lbl_txtQtdVol";
            this.lbl_txtQtdVol.Text = "Qtde volumes";
            this.lbl_txtEspecie.AutoSize = true;
            this.lbl_txtEspecie.Location = new System.Drawing.Point(502, 124);
            this.lbl_txtEspecie.Name = "lbl_txtEspecie";
            this.lbl_txtEspecie.Text = "Espécie";
            this.lbl_txtMarca.AutoSize = true;
            this.lbl_txtMarca.Location = new System.Drawing.Point(8, 152);
            this.lbl_txtMarca.Name = "lbl_txtMarca";
            this.lbl_txtMarca.Text = "Marca";
            this.lbl_txtNrVol.AutoSize = true;
            this.lbl_txtNrVol.Location = new System.Drawing.Point(280, 152);
            this.lbl_txtNrVol.Name = "lbl_txtNrVol";
            this.lbl_txtNrVol.Text = "Numeração";
            this.lbl_txtPesoBruto.AutoSize = true;
            this.lbl_txtPesoBruto.Location = new System.Drawing.Point(502, 152);
            this.lbl_txtPesoBruto.Name = "lbl_txtPesoBruto";
            this.lbl_txtPesoBruto.Text = "Peso bruto";
            this.lbl_txtPesoLiq.AutoSize = true;
            this.lbl_txtPesoLiq.Location = new System.Drawing.Point(724, 152);
            this.lbl_txtPesoLiq.Name = "lbl_txtPesoLiq";
            this.lbl_txtPesoLiq.Text = "Peso líquido";
            this.lbl_txtFrete.AutoSize = true;
            this.lbl_txtFrete.Location = new System.Drawing.Point(8, 180);
            this.lbl_txtFrete.Name = "lbl_txtFrete";
            this.lbl_txtFrete.Text = "Frete";
            this.lbl_txtAcesso.AutoSize = true;
            this.lbl_txtAcesso.Location = new System.Drawing.Point(230, 180);
            this.lbl_txtAcesso.Name = "lbl_txtAcesso";
            this.lbl_txtAcesso.Text = "Outras despesas";
            this.Controls.Add(this.cmbTpFrete);
            this.Controls.Add(this.lbl_cmbTpFrete);
            this.Controls.Add(this.txtTransp);
            this.Controls.Add(this.lbl_txtTransp);
            this.Controls.Add(this.txtNomeTransp);
            this.Controls.Add(this.lbl_txtNomeTransp);
            this.Controls.Add(this.txtCgc);
            this.Controls.Add(this.lbl_txtCgc);
            this.Controls.Add(this.txtIest);
            this.Controls.Add(this.lbl_txtIest);
            this.Controls.Add(this.txtEndereco);
            this.Controls.Add(this.lbl_txtEndereco);
            this.Controls.Add(this.txtCidade);
            this.Controls.Add(this.lbl_txtCidade);
            this.Controls.Add(this.txtUf);
            this.Controls.Add(this.lbl_txtUf);
            this.Controls.Add(this.txtPlaca1);
            this.Controls.Add(this.lbl_txtPlaca1);
            this.Controls.Add(this.txtPlaca2);
            this.Controls.Add(this.lbl_txtPlaca2);
            this.Controls.Add(this.txtPlaca3);
            this.Controls.Add(this.lbl_txtPlaca3);
            this.Controls.Add(this.txtUfVeiculo);
            this.Controls.Add(this.lbl_txtUfVeiculo);
            this.Controls.Add(this.txtRntc);
            this.Controls.Add(this.lbl_txtRntc);
            this.Controls.Add(this.txtQtdVol);
            this.Controls.Add(this.lbl_txtQtdVol);
            this.Controls.Add(this.txtEspecie);
            this.Controls.Add(this.lbl_txtEspecie);
            this.Controls.Add(this.txtMarca);
            this.Controls.Add(this.lbl_txtMarca);
            this.Controls.Add(this.txtNrVol);
            this.Controls.Add(this.lbl_txtNrVol);
            this.Controls.Add(this.txtPesoBruto);
            this.Controls.Add(this.lbl_txtPesoBruto);
            this.Controls.Add(this.txtPesoLiq);
            this.Controls.Add(this.lbl_txtPesoLiq);
            this.Controls.Add(this.txtFrete);
            this.Controls.Add(this.lbl_txtFrete);
            this.Controls.Add(this.txtAcesso);
            this.Controls.Add(this.lbl_txtAcesso);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(970, 245);
            this.Name = "Frm_ManTranpNfe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transporte da Nota";
            this.KeyPreview = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbTpFrete;
        private System.Windows.Forms.TextBox txtTransp;
        private System.Windows.Forms.TextBox txtNomeTransp;
        private System.Windows.Forms.TextBox txtCgc;
        private System.Windows.Forms.TextBox txtIest;
        private System.Windows.Forms.TextBox txtEndereco;
        private System.Windows.Forms.TextBox txtCidade;
        private System.Windows.Forms.TextBox txtUf;
        private System.Windows.Forms.TextBox txtPlaca1;
        private System.Windows.Forms.TextBox txtPlaca2;
        private System.Windows.Forms.TextBox txtPlaca3;
        private System.Windows.Forms.TextBox txtUfVeiculo;
        private System.Windows.Forms.TextBox txtRntc;
        private NumericBox.NumericBox txtQtdVol;
        private System.Windows.Forms.TextBox txtEspecie;
        private System.Windows.Forms.TextBox txtMarca;
        private NumericBox.NumericBox txtNrVol;
        private NumericBox.NumericBox txtPesoBruto;
        private NumericBox.NumericBox txtPesoLiq;
        private NumericBox.NumericBox txtFrete;
        private NumericBox.NumericBox txtAcesso;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_cmbTpFrete;
        private System.Windows.Forms.Label lbl_txtTransp;
        private System.Windows.Forms.Label lbl_txtNomeTransp;
        private System.Windows.Forms.Label lbl_txtCgc;
        private System.Windows.Forms.Label lbl_txtIest;
        private System.Windows.Forms.Label lbl_txtEndereco;
        private System.Windows.Forms.Label lbl_txtCidade;
        private System.Windows.Forms.Label lbl_txtUf;
        private System.Windows.Forms.Label lbl_txtPlaca1;
        private System.Windows.Forms.Label lbl_txtPlaca2;
        private System.Windows.Forms.Label lbl_txtPlaca3;
        private System.Windows.Forms.Label lbl_txtUfVeiculo;
        private System.Windows.Forms.Label lbl_txtRntc;
        private System.Windows.Forms.Label lbl_txtQtdVol;
        private System.Windows.Forms.Label lbl_txtEspecie;
        private System.Windows.Forms.Label lbl_txtMarca;
        private System.Windows.Forms.Label lbl_txtNrVol;
        private System.Windows.Forms.Label lbl_txtPesoBruto;
        private System.Windows.Forms.Label lbl_txtPesoLiq;
        private System.Windows.Forms.Label lbl_txtFrete;
        private System.Windows.Forms.Label lbl_txtAcesso;
    }
}
