namespace BRISATEC.FATURAMENTO {
    partial class emite_NFePedido {
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing) {
                    if (disposing && (components != null)) {
                            components.Dispose();
                    }
                    base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(emite_NFePedido));
            this.label1 = new System.Windows.Forms.Label();
            this.txtPedido = new System.Windows.Forms.TextBox();
            this.btnNfe = new System.Windows.Forms.Button();
            this.btnConemb = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtClieFatu = new System.Windows.Forms.TextBox();
            this.txtClieFatuNome = new System.Windows.Forms.TextBox();
            this.chkArquivo = new System.Windows.Forms.CheckBox();
            this.btnPlacaVeiculo = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtClieEntr = new System.Windows.Forms.TextBox();
            this.txtClieEntrNome = new System.Windows.Forms.TextBox();
            this.txtPreLigadoPedi = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPedidoFilho = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPedido
            // 
            this.txtPedido.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPedido, "txtPedido");
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.TextChanged += new System.EventHandler(this.txtNfFilho_TextChanged);
            this.txtPedido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNfFilho_KeyDown);
            this.txtPedido.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNfFilho_KeyPress);
            this.txtPedido.Leave += new System.EventHandler(this.txtNfFilho_Leave);
            // 
            // btnNfe
            // 
            resources.ApplyResources(this.btnNfe, "btnNfe");
            this.btnNfe.Name = "btnNfe";
            this.btnNfe.UseVisualStyleBackColor = true;
            this.btnNfe.Click += new System.EventHandler(this.btnNfe_Click);
            // 
            // btnConemb
            // 
            resources.ApplyResources(this.btnConemb, "btnConemb");
            this.btnConemb.Name = "btnConemb";
            this.btnConemb.UseVisualStyleBackColor = true;
            this.btnConemb.Click += new System.EventHandler(this.btnConemb_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtSerie
            // 
            this.txtSerie.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSerie, "txtSerie");
            this.txtSerie.Name = "txtSerie";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtClieFatu
            // 
            resources.ApplyResources(this.txtClieFatu, "txtClieFatu");
            this.txtClieFatu.Name = "txtClieFatu";
            this.txtClieFatu.Leave += new System.EventHandler(this.txtClieFatu_Leave);
            // 
            // txtClieFatuNome
            // 
            resources.ApplyResources(this.txtClieFatuNome, "txtClieFatuNome");
            this.txtClieFatuNome.Name = "txtClieFatuNome";
            // 
            // chkArquivo
            // 
            resources.ApplyResources(this.chkArquivo, "chkArquivo");
            this.chkArquivo.Name = "chkArquivo";
            this.chkArquivo.UseVisualStyleBackColor = true;
            // 
            // btnPlacaVeiculo
            // 
            resources.ApplyResources(this.btnPlacaVeiculo, "btnPlacaVeiculo");
            this.btnPlacaVeiculo.Name = "btnPlacaVeiculo";
            this.btnPlacaVeiculo.UseVisualStyleBackColor = true;
            this.btnPlacaVeiculo.Click += new System.EventHandler(this.btnPlacaVeiculo_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtClieEntr
            // 
            this.txtClieEntr.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtClieEntr, "txtClieEntr");
            this.txtClieEntr.Name = "txtClieEntr";
            this.txtClieEntr.Leave += new System.EventHandler(this.txtClieEntr_Leave);
            // 
            // txtClieEntrNome
            // 
            this.txtClieEntrNome.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.txtClieEntrNome, "txtClieEntrNome");
            this.txtClieEntrNome.Name = "txtClieEntrNome";
            this.txtClieEntrNome.ReadOnly = true;
            // 
            // txtPreLigadoPedi
            // 
            resources.ApplyResources(this.txtPreLigadoPedi, "txtPreLigadoPedi");
            this.txtPreLigadoPedi.Name = "txtPreLigadoPedi";
            this.txtPreLigadoPedi.TabStop = false;
            this.txtPreLigadoPedi.Leave += new System.EventHandler(this.txtPreLigadoPedi_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtPedidoFilho
            // 
            this.txtPedidoFilho.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPedidoFilho, "txtPedidoFilho");
            this.txtPedidoFilho.Name = "txtPedidoFilho";
            this.txtPedidoFilho.TextChanged += new System.EventHandler(this.txtPedidoFilho_TextChanged);
            this.txtPedidoFilho.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPedidoFilho_KeyDown);
            this.txtPedidoFilho.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPedidoFilho_KeyPress);
            this.txtPedidoFilho.Leave += new System.EventHandler(this.txtPedidoFilho_Leave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // emite_NFePedido
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPreLigadoPedi);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPedidoFilho);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtClieEntr);
            this.Controls.Add(this.txtClieEntrNome);
            this.Controls.Add(this.btnPlacaVeiculo);
            this.Controls.Add(this.chkArquivo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtClieFatu);
            this.Controls.Add(this.txtClieFatuNome);
            this.Controls.Add(this.btnConemb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.btnNfe);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPedido);
            this.Name = "emite_NFePedido";
            this.ResumeLayout(false);
            this.PerformLayout();

            }

            #endregion

            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.TextBox txtPedido;
            private System.Windows.Forms.Button btnNfe;
            private System.Windows.Forms.Button btnConemb;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.CheckBox chkArquivo;
            private System.Windows.Forms.Button btnPlacaVeiculo;
            private System.Windows.Forms.Label label4;
            private System.Windows.Forms.TextBox txtClieFatuNome;
            private System.Windows.Forms.TextBox txtClieFatu;
            private System.Windows.Forms.TextBox txtClieEntrNome;
            private System.Windows.Forms.TextBox txtClieEntr;
            private System.Windows.Forms.TextBox txtPreLigadoPedi;
            private System.Windows.Forms.Label label5;
            private System.Windows.Forms.Label label6;
            private System.Windows.Forms.TextBox txtPedidoFilho;
            private System.Windows.Forms.Label label7;
            private System.Windows.Forms.Label label8;
    }
}
