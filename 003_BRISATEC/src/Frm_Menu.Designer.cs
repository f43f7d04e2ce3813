namespace BRISATEC
{
    partial class Frm_Menu
    {
        private void InitializeComponentPart2()
        {
            porProdutoToolStripMenuItem.Click += new System.EventHandler(porProdutoToolStripMenuItem_Click);
            porNotaToolStripMenuItem.Name = "porNotaToolStripMenuItem";
            porNotaToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            porNotaToolStripMenuItem.Text = "Por Nota";
            porNotaToolStripMenuItem.Click += new System.EventHandler(porNotaToolStripMenuItem_Click);
            qRCodeToolStripMenuItem.Name = "qRCodeToolStripMenuItem";
            qRCodeToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            qRCodeToolStripMenuItem.Text = "QR Code";
            qRCodeToolStripMenuItem.Click += new System.EventHandler(qRCodeToolStripMenuItem_Click);
            digitaçãoDeMovimentoToolStripMenuItem.Name = "digitaçãoDeMovimentoToolStripMenuItem";
            digitaçãoDeMovimentoToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            digitaçãoDeMovimentoToolStripMenuItem.Text = "Digitação de Movimento";
            digitaçãoDeMovimentoToolStripMenuItem.Visible = false;
            digitaçãoDeMovimentoToolStripMenuItem.Click += new System.EventHandler(digitaçãoDeMovimentoToolStripMenuItem_Click);
            transferênciaEntreProdutosToolStripMenuItem.Name = "transferênciaEntreProdutosToolStripMenuItem";
            transferênciaEntreProdutosToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            transferênciaEntreProdutosToolStripMenuItem.Text = "Transferência entre Produtos";
            transferênciaEntreProdutosToolStripMenuItem.Click += new System.EventHandler(transferênciaEntreProdutosToolStripMenuItem_Click);
            digitaçãoDeLoteToolStripMenuItem.Name = "digitaçãoDeLoteToolStripMenuItem";
            digitaçãoDeLoteToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            digitaçãoDeLoteToolStripMenuItem.Text = "Digitação de Lote";
            digitaçãoDeLoteToolStripMenuItem.Click += new System.EventHandler(digitaçãoDeLoteToolStripMenuItem_Click);
            verificaAlteraçãoDeCadastroFilialToolStripMenuItem.Name = "verificaAlteraçãoDeCadastroFilialToolStripMenuItem";
            verificaAlteraçãoDeCadastroFilialToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            verificaAlteraçãoDeCadastroFilialToolStripMenuItem.Text = "Verifica Alteração de Cadastro Filial";
            verificaAlteraçãoDeCadastroFilialToolStripMenuItem.Visible = false;
            verificaAlteraçãoDeCadastroFilialToolStripMenuItem.Click += new System.EventHandler(verificaAlteraçãoDeCadastroFilialToolStripMenuItem_Click);
            manutençãoProdutosImportaNFeToolStripMenuItem.Name = "manutençãoProdutosImportaNFeToolStripMenuItem";
            manutençãoProdutosImportaNFeToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            manutençãoProdutosImportaNFeToolStripMenuItem.Text = "Manutenção Produtos Importa NFe";
            manutençãoProdutosImportaNFeToolStripMenuItem.Click += new System.EventHandler(manutençãoProdutosImportaNFeToolStripMenuItem_Click);
            participantesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            manutençãoToolStripMenuItem2,
            biometriaToolStripMenuItem,
            tiposDeParticipantesToolStripMenuItem,
            cadastraRegiõesToolStripMenuItem,
            cadastraHistoricosToolStripMenuItem,
            cadastroDeObrasToolStripMenuItem,
            paisToolStripMenuItem1,
            unidadeDeFederaçãoToolStripMenuItem1,
            municípioToolStripMenuItem,
            identificaçãoToolStripMenuItem,
            petsToolStripMenuItem,
            garantiaToolStripMenuItem,
            comandaToolStripMenuItem,
            prospecçãoDeLeadsToolStripMenuItem});
            participantesToolStripMenuItem.Name = "participantesToolStripMenuItem";
            participantesToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            participantesToolStripMenuItem.Text = "Participantes";
            participantesToolStripMenuItem.Visible = false;
            manutençãoToolStripMenuItem2.Name = "manutençãoToolStripMenuItem2";
            manutençãoToolStripMenuItem2.Size = new System.Drawing.Size(191, 22);
            manutençãoToolStripMenuItem2.Text = "Manutenção";
            manutençãoToolStripMenuItem2.Click += new System.EventHandler(manutençãoToolStripMenuItem2_Click);
            biometriaToolStripMenuItem.Name = "biometriaToolStripMenuItem";
            biometriaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            biometriaToolStripMenuItem.Text = "Biometria";
            biometriaToolStripMenuItem.Click += new System.EventHandler(biometriaToolStripMenuItem_Click);
            // tiposDeParticipantesToolStripMenuItem
            tiposDeParticipantesToolStripMenuItem.Name = "tiposDeParticipantesToolStripMenuItem";
            tiposDeParticipantesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            tiposDeParticipantesToolStripMenuItem.Text = "Tipos de Participantes";
            tiposDeParticipantesToolStripMenuItem.Click += new System.EventHandler(tiposDeParticipantesToolStripMenuItem_Click);
            // cadastraRegiõesToolStripMenuItem
            cadastraRegiõesToolStripMenuItem.Name = "cadastraRegiõesToolStripMenuItem";
            cadastraRegiõesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            cadastraRegiõesToolStripMenuItem.Text = "Cadastra Regiões";
            cadastraRegiõesToolStripMenuItem.Click += new System.EventHandler(cadastraRegiõesToolStripMenuItem_Click);
            // cadastraHistoricosToolStripMenuItem
            cadastraHistoricosToolStripMenuItem.Name = "cadastraHistoricosToolStripMenuItem";
            cadastraHistoricosToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            cadastraHistoricosToolStripMenuItem.Text = "Cadastra Históricos";
            cadastraHistoricosToolStripMenuItem.Click += new System.EventHandler(cadastraHistoricosToolStripMenuItem_Click);
            // cadastroDeObrasToolStripMenuItem
            cadastroDeObrasToolStripMenuItem.Name = "cadastroDeObrasToolStripMenuItem";
            cadastroDeObrasToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            cadastroDeObrasToolStripMenuItem.Text = "Cadastro de Obras";
            cadastroDeObrasToolStripMenuItem.Click += new System.EventHandler(cadastroDeObrasToolStripMenuItem_Click);
            // paisToolStripMenuItem1
            paisToolStripMenuItem1.Name = "paisToolStripMenuItem1";
            paisToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
            paisToolStripMenuItem1.Text = "Pais";
            paisToolStripMenuItem1.Click += new System.EventHandler(paisToolStripMenuItem1_Click);
            // unidadeDeFederaçãoToolStripMenuItem1
            unidadeDeFederaçãoToolStripMenuItem1.Name = "unidadeDeFederaçãoToolStripMenuItem1";
            unidadeDeFederaçãoToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
            unidadeDeFederaçãoToolStripMenuItem1.Text = "Unidade de Federação";
            unidadeDeFederaçãoToolStripMenuItem1.Click += new System.EventHandler(unidadeDeFederaçãoToolStripMenuItem1_Click);
            // municípioToolStripMenuItem
            municípioToolStripMenuItem.Name = "municípioToolStripMenuItem";
            municípioToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            municípioToolStripMenuItem.Text = "Município";
            municípioToolStripMenuItem.Click += new System.EventHandler(municípioToolStripMenuItem_Click);
            // identificaçãoToolStripMenuItem
            identificaçãoToolStripMenuItem.Name = "identificaçãoToolStripMenuItem";
            identificaçãoToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            identificaçãoToolStripMenuItem.Text = "Identificação";
            identificaçãoToolStripMenuItem.Click += new System.EventHandler(identificaçãoToolStripMenuItem_Click);
            // petsToolStripMenuItem
            petsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            raçasToolStripMenuItem,
            petsToolStripMenuItem1});
            petsToolStripMenuItem.Name = "petsToolStripMenuItem";
            petsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            petsToolStripMenuItem.Text = "Pets";
            // raçasToolStripMenuItem
            raçasToolStripMenuItem.Name = "raçasToolStripMenuItem";
            raçasToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            raçasToolStripMenuItem.Text = "Raças";
            raçasToolStripMenuItem.Click += new System.EventHandler(raçasToolStripMenuItem_Click);
            // petsToolStripMenuItem1
            petsToolStripMenuItem1.Name = "petsToolStripMenuItem1";
            petsToolStripMenuItem1.Size = new System.Drawing.Size(104, 22);
            petsToolStripMenuItem1.Text = "Pets";
            petsToolStripMenuItem1.Click += new System.EventHandler(petsToolStripMenuItem1_Click);
            // garantiaToolStripMenuItem
            garantiaToolStripMenuItem.Name = "garantiaToolStripMenuItem";
            garantiaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            garantiaToolStripMenuItem.Text = "Garantia";
            garantiaToolStripMenuItem.Click += new System.EventHandler(garantiaToolStripMenuItem_Click);
            // comandaToolStripMenuItem
            comandaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            cadastrarComandaToolStripMenuItem,
            inserirSaldoToolStripMenuItem,
            baixarItemToolStripMenuItem});
            comandaToolStripMenuItem.Name = "comandaToolStripMenuItem";
            comandaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            comandaToolStripMenuItem.Text = "Comanda";
            // cadastrarComandaToolStripMenuItem
            cadastrarComandaToolStripMenuItem.Name = "cadastrarComandaToolStripMenuItem";
            cadastrarComandaToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            cadastrarComandaToolStripMenuItem.Text = "Cadastrar Comanda";
            cadastrarComandaToolStripMenuItem.Click += new System.EventHandler(cadastrarComandaToolStripMenuItem_Click);
            // inserirSaldoToolStripMenuItem
            inserirSaldoToolStripMenuItem.Name = "inserirSaldoToolStripMenuItem";
            inserirSaldoToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            inserirSaldoToolStripMenuItem.Text = "Inserir Saldo";
            inserirSaldoToolStripMenuItem.Click += new System.EventHandler(inserirSaldoToolStripMenuItem_Click);
            // baixarItemToolStripMenuItem
            baixarItemToolStripMenuItem.Name = "baixarItemToolStripMenuItem";
            baixarItemToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            baixarItemToolStripMenuItem.Text = "Baixar Item";
            baixarItemToolStripMenuItem.Click += new System.EventHandler(baixarItemToolStripMenuItem_Click);
            // prospecçãoDeLeadsToolStripMenuItem
            prospecçãoDeLeadsToolStripMenuItem.Name = "prospecçãoDeLeadsToolStripMenuItem";
            prospecçãoDeLeadsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            prospecçãoDeLeadsToolStripMenuItem.Text = "Prospecção de Leads";
            prospecçãoDeLeadsToolStripMenuItem.Visible = false;
            prospecçãoDeLeadsToolStripMenuItem.Click += new System.EventHandler(prospecçãoDeLeadsToolStripMenuItem_Click);
            bancosToolStripMenuItem.Name = "bancosToolStripMenuItem";
            bancosToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            bancosToolStripMenuItem.Text = "Bancos";
            bancosToolStripMenuItem.Visible = false;
            bancosToolStripMenuItem.Click += new System.EventHandler(bancosToolStripMenuItem_Click);
            rotasToolStripMenuItem.Name = "rotasToolStripMenuItem";
            rotasToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            rotasToolStripMenuItem.Text = "Rotas";
            rotasToolStripMenuItem.Visible = false;
            rotasToolStripMenuItem.Click += new System.EventHandler(rotasToolStripMenuItem_Click);
            vendedoresToolStripMenuItem.Name = "vendedoresToolStripMenuItem";
            vendedoresToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            vendedoresToolStripMenuItem.Text = "Vendedores";
            vendedoresToolStripMenuItem.Visible = false;
            vendedoresToolStripMenuItem.Click += new System.EventHandler(vendedoresToolStripMenuItem_Click);
            parametrosFiscaisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            condiçõesToolStripMenuItem,
            tributaçõesToolStripMenuItem,
            parametrosDoICMsToolStripMenuItem,
            nCMToolStripMenuItem,
            historicosToolStripMenuItem,
            cFOPToolStripMenuItem,
            formasDePagamentoToolStripMenuItem,
            bandeirasToolStripMenuItem,
            políticaDeVendaToolStripMenuItem,
            aNPToolStripMenuItem});
            parametrosFiscaisToolStripMenuItem.Name = "parametrosFiscaisToolStripMenuItem";
            parametrosFiscaisToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            parametrosFiscaisToolStripMenuItem.Text = "Parâmetros Fiscais";
            parametrosFiscaisToolStripMenuItem.Visible = false;
            // condiçõesToolStripMenuItem
            condiçõesToolStripMenuItem.Name = "condiçõesToolStripMenuItem";
            condiçõesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            condiçõesToolStripMenuItem.Text = "Condições";
            condiçõesToolStripMenuItem.Click += new System.EventHandler(condiçõesToolStripMenuItem_Click);
            // tributaçõesToolStripMenuItem
            tributaçõesToolStripMenuItem.Name = "tributaçõesToolStripMenuItem";
            tributaçõesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            tributaçõesToolStripMenuItem.Text = "Tributações";
            tributaçõesToolStripMenuItem.Click += new System.EventHandler(tributaçõesToolStripMenuItem_Click);
            parametrosDoICMsToolStripMenuItem.Name = "parametrosDoICMsToolStripMenuItem";
            parametrosDoICMsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            parametrosDoICMsToolStripMenuItem.Text = "Parâmetros do ICMs";
            parametrosDoICMsToolStripMenuItem.Click += new System.EventHandler(parametrosDoICMsToolStripMenuItem_Click);
            // nCMToolStripMenuItem
            nCMToolStripMenuItem.Name = "nCMToolStripMenuItem";
            nCMToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            nCMToolStripMenuItem.Text = "NCM";
            nCMToolStripMenuItem.Click += new System.EventHandler(nCMToolStripMenuItem_Click);
            historicosToolStripMenuItem.Name = "historicosToolStripMenuItem";
            historicosToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            historicosToolStripMenuItem.Text = "Históricos";
            historicosToolStripMenuItem.Click += new System.EventHandler(historicosToolStripMenuItem_Click);
            // cFOPToolStripMenuItem
            cFOPToolStripMenuItem.Name = "cFOPToolStripMenuItem";
            cFOPToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            cFOPToolStripMenuItem.Text = "CFOP";
            cFOPToolStripMenuItem.Click += new System.EventHandler(cFOPToolStripMenuItem_Click);
            formasDePagamentoToolStripMenuItem.Name = "formasDePagamentoToolStripMenuItem";
            formasDePagamentoToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            formasDePagamentoToolStripMenuItem.Text = "Formas de Pagamento";
            formasDePagamentoToolStripMenuItem.Click += new System.EventHandler(formasDePagamentoToolStripMenuItem_Click);
            // bandeirasToolStripMenuItem
            bandeirasToolStripMenuItem.Name = "bandeirasToolStripMenuItem";
            bandeirasToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            bandeirasToolStripMenuItem.Text = "Bandeiras";
            bandeirasToolStripMenuItem.Click += new System.EventHandler(bandeirasToolStripMenuItem_Click);
            // políticaDeVendaToolStripMenuItem
            políticaDeVendaToolStripMenuItem.Name = "políticaDeVendaToolStripMenuItem";
            políticaDeVendaToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            políticaDeVendaToolStripMenuItem.Text = "Política de Venda";
            políticaDeVendaToolStripMenuItem.Click += new System.EventHandler(políticaDeVendaToolStripMenuItem_Click);
            // aNPToolStripMenuItem
            aNPToolStripMenuItem.Name = "aNPToolStripMenuItem";
            aNPToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            aNPToolStripMenuItem.Text = "ANP";
            aNPToolStripMenuItem.Click += new System.EventHandler(aNPToolStripMenuItem_Click);
            // armasDeFogoToolStripMenuItem
            armasDeFogoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            manutençãoToolStripMenuItem3,
            treinamentoCompetiçãoToolStripMenuItem,
            relatóriosToolStripMenuItem2});
            armasDeFogoToolStripMenuItem.Name = "armasDeFogoToolStripMenuItem";
            armasDeFogoToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            armasDeFogoToolStripMenuItem.Text = "Armas de Fogo";
            armasDeFogoToolStripMenuItem.Visible = false;
            // manutençãoToolStripMenuItem3
            manutençãoToolStripMenuItem3.Name = "manutençãoToolStripMenuItem3";
            manutençãoToolStripMenuItem3.Size = new System.Drawing.Size(211, 22);
            manutençãoToolStripMenuItem3.Text = "Manutenção";
            manutençãoToolStripMenuItem3.Click += new System.EventHandler(manutençãoToolStripMenuItem3_Click);
            // treinamentoCompetiçãoToolStripMenuItem
            treinamentoCompetiçãoToolStripMenuItem.Name = "treinamentoCompetiçãoToolStripMenuItem";
            treinamentoCompetiçãoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            treinamentoCompetiçãoToolStripMenuItem.Text = "Treinamento/Competição";
            treinamentoCompetiçãoToolStripMenuItem.Click += new System.EventHandler(treinamentoCompetiçãoToolStripMenuItem_Click);
            relatóriosToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            relatórioToolStripMenuItem,
            mapaVendaArmaToolStripMenuItem,
            mapaMensalArmaToolStripMenuItem,
            mapaDemonstrativoMensamDeArmasToolStripMenuItem,
            controleDeEstoqueDeArmasToolStripMenuItem,
            controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem,
            controleDeVendaToolStripMenuItem,
            habitualidadeToolStripMenuItem,
            associadosToolStripMenuItem});
            relatóriosToolStripMenuItem2.Name = "relatóriosToolStripMenuItem2";
            relatóriosToolStripMenuItem2.Size = new System.Drawing.Size(211, 22);
            relatóriosToolStripMenuItem2.Text = "Relatórios";
            // relatórioToolStripMenuItem
            relatórioToolStripMenuItem.Name = "relatórioToolStripMenuItem";
            relatórioToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            relatórioToolStripMenuItem.Text = "Relatório das Armas";
            relatórioToolStripMenuItem.Click += new System.EventHandler(relatórioToolStripMenuItem_Click);
            mapaVendaArmaToolStripMenuItem.Name = "mapaVendaArmaToolStripMenuItem";
            mapaVendaArmaToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            mapaVendaArmaToolStripMenuItem.Text = "Mapa Mensal de Munição";
            mapaVendaArmaToolStripMenuItem.Click += new System.EventHandler(mapaVendaArmaToolStripMenuItem_Click);
            mapaMensalArmaToolStripMenuItem.Name = "mapaMensalArmaToolStripMenuItem";
            mapaMensalArmaToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            mapaMensalArmaToolStripMenuItem.Text = "Mapa Mensal de Armas";
            mapaMensalArmaToolStripMenuItem.Click += new System.EventHandler(mapaMensalArmaToolStripMenuItem_Click);
            // mapaDemonstrativoMensamDeArmasToolStripMenuItem
            mapaDemonstrativoMensamDeArmasToolStripMenuItem.Name = "mapaDemonstrativoMensamDeArmasToolStripMenuItem";
            mapaDemonstrativoMensamDeArmasToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            mapaDemonstrativoMensamDeArmasToolStripMenuItem.Text = "Mapa Demonstrativo Mensal de Armas";
            mapaDemonstrativoMensamDeArmasToolStripMenuItem.Click += new System.EventHandler(mapaDemonstrativoMensamDeArmasToolStripMenuItem_Click);
            controleDeEstoqueDeArmasToolStripMenuItem.Name = "controleDeEstoqueDeArmasToolStripMenuItem";
            controleDeEstoqueDeArmasToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            controleDeEstoqueDeArmasToolStripMenuItem.Text = "Controle de Estoque de Armas";
            controleDeEstoqueDeArmasToolStripMenuItem.Click += new System.EventHandler(controleDeEstoqueDeArmasToolStripMenuItem_Click);
            // controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem
            controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem.Name = "controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem";
            controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem.Text = "Controle de Venda de Cartuchos de Munição";
            controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem.Click += new System.EventHandler(controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem_Click);
            controleDeVendaToolStripMenuItem.Name = "controleDeVendaToolStripMenuItem";
            controleDeVendaToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            controleDeVendaToolStripMenuItem.Text = "Controle de Venda de Munição";
            controleDeVendaToolStripMenuItem.Click += new System.EventHandler(controleDeVendaToolStripMenuItem_Click);
            habitualidadeToolStripMenuItem.Name = "habitualidadeToolStripMenuItem";
            habitualidadeToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            habitualidadeToolStripMenuItem.Text = "Habitualidade";
            habitualidadeToolStripMenuItem.Click += new System.EventHandler(habitualidadeToolStripMenuItem_Click);
            associadosToolStripMenuItem.Name = "associadosToolStripMenuItem";
            associadosToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            associadosToolStripMenuItem.Text = "Associados";
            associadosToolStripMenuItem.Click += new System.EventHandler(associadosToolStripMenuItem_Click);
            // orçamentoToolStripMenuItem
            orçamentoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            manutençãoToolStripMenuItem11,
            pesquisaToolStripMenuItem,
            liberaOrçamentoToolStripMenuItem});
            orçamentoToolStripMenuItem.Name = "orçamentoToolStripMenuItem";
            orçamentoToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            orçamentoToolStripMenuItem.Text = "Orçamento";
            orçamentoToolStripMenuItem.Visible = false;
            manutençãoToolStripMenuItem11.Name = "manutençãoToolStripMenuItem11";
            manutençãoToolStripMenuItem11.Size = new System.Drawing.Size(169, 22);
            manutençãoToolStripMenuItem11.Text = "Manutenção";
            manutençãoToolStripMenuItem11.Click += new System.EventHandler(manutençãoToolStripMenuItem11_Click);
            pesquisaToolStripMenuItem.Name = "pesquisaToolStripMenuItem";
            pesquisaToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            pesquisaToolStripMenuItem.Text = "Pesquisa";
            pesquisaToolStripMenuItem.Click += new System.EventHandler(pesquisaToolStripMenuItem_Click);
            liberaOrçamentoToolStripMenuItem.Name = "liberaOrçamentoToolStripMenuItem";
            liberaOrçamentoToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            liberaOrçamentoToolStripMenuItem.Text = "Libera Orçamento";
            liberaOrçamentoToolStripMenuItem.Click += new System.EventHandler(liberaOrçamentoToolStripMenuItem_Click);
            ordemDeCompraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            manutençãoToolStripMenuItem12,
            solicitaçãoDePeçasToolStripMenuItem,
            pesquisaToolStripMenuItem2});
            ordemDeCompraToolStripMenuItem.Name = "ordemDeCompraToolStripMenuItem";
            ordemDeCompraToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            ordemDeCompraToolStripMenuItem.Text = "Ordem de Compra";
            ordemDeCompraToolStripMenuItem.Visible = false;
            manutençãoToolStripMenuItem12.Name = "manutençãoToolStripMenuItem12";
            manutençãoToolStripMenuItem12.Size = new System.Drawing.Size(180, 22);
            manutençãoToolStripMenuItem12.Text = "Manutenção";
            manutençãoToolStripMenuItem12.Click += new System.EventHandler(manutençãoToolStripMenuItem12_Click);
            solicitaçãoDePeçasToolStripMenuItem.Name = "solicitaçãoDePeçasToolStripMenuItem";
            solicitaçãoDePeçasToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            solicitaçãoDePeçasToolStripMenuItem.Text = "Solicitação de Peças";
            solicitaçãoDePeçasToolStripMenuItem.Click += new System.EventHandler(solicitaçãoDePeçasToolStripMenuItem_Click);
            pesquisaToolStripMenuItem2.Name = "pesquisaToolStripMenuItem2";
            pesquisaToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            pesquisaToolStripMenuItem2.Text = "Pesquisa";
            pesquisaToolStripMenuItem2.Click += new System.EventHandler(pesquisaToolStripMenuItem2_Click);
            pedidosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            manutençãoToolStripMenuItem4,
            transportadoraStatusToolStripMenuItem,
            junçãoDePedidosToolStripMenuItem,
            exclusãoToolStripMenuItem1,
            exclusãoDePedidosNãoFaturadosToolStripMenuItem,
            pesquisasToolStripMenuItem,
            toolStripMenuItem6,
            importaPedidoToolStripMenuItem,
            cadastroDeStatusToolStripMenuItem,
            junçãoDePedidosPImpressãoToolStripMenuItem,
            cupomToolStripMenuItem,
            solicitaçãoDeCompraToolStripMenuItem});
            pedidosToolStripMenuItem.Name = "pedidosToolStripMenuItem";
            pedidosToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            pedidosToolStripMenuItem.Text = "Pedidos";
            pedidosToolStripMenuItem.Visible = false;
            manutençãoToolStripMenuItem4.Name = "manutençãoToolStripMenuItem4";
            manutençãoToolStripMenuItem4.Size = new System.Drawing.Size(260, 22);
            manutençãoToolStripMenuItem4.Text = "Manutenção";
            manutençãoToolStripMenuItem4.Click += new System.EventHandler(manutençãoToolStripMenuItem4_Click);
            transportadoraStatusToolStripMenuItem.Name = "transportadoraStatusToolStripMenuItem";
            transportadoraStatusToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            transportadoraStatusToolStripMenuItem.Text = "Transportadora / Status / Condição";
            transportadoraStatusToolStripMenuItem.Click += new System.EventHandler(transportadoraStatusToolStripMenuItem_Click);
            junçãoDePedidosToolStripMenuItem.Name = "junçãoDePedidosToolStripMenuItem";
            junçãoDePedidosToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            junçãoDePedidosToolStripMenuItem.Text = "Junção de Pedidos";
            junçãoDePedidosToolStripMenuItem.Visible = false;
            junçãoDePedidosToolStripMenuItem.Click += new System.EventHandler(junçãoDePedidosToolStripMenuItem_Click);
            exclusãoToolStripMenuItem1.Name = "exclusãoToolStripMenuItem1";
            exclusãoToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
            exclusãoToolStripMenuItem1.Text = "Exclusão / Liberação Por Pedido";
            exclusãoToolStripMenuItem1.Click += new System.EventHandler(exclusãoToolStripMenuItem1_Click);
            // exclusãoDePedidosNãoFaturadosToolStripMenuItem
            exclusãoDePedidosNãoFaturadosToolStripMenuItem.Name = "exclusãoDePedidosNãoFaturadosToolStripMenuItem";
            exclusãoDePedidosNãoFaturadosToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            exclusãoDePedidosNãoFaturadosToolStripMenuItem.Text = "Exclusão de Pedidos Não Faturados";
            exclusãoDePedidosNãoFaturadosToolStripMenuItem.Click += new System.EventHandler(exclusãoDePedidosNãoFaturadosToolStripMenuItem_Click);
            pesquisasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            porPedidoToolStripMenuItem,
            porClienteVendedorToolStripMenuItem,
            porDataToolStripMenuItem,
            faturadosNãoFaturadosToolStripMenuItem,
            comissToolStripMenuItem,
            vendasPorProdutoToolStripMenuItem,
            toolStripMenuItem5,
            porVendedorClienteToolStripMenuItem});
            pesquisasToolStripMenuItem.Name = "pesquisasToolStripMenuItem";
            pesquisasToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            pesquisasToolStripMenuItem.Text = "Pesquisas";
            porPedidoToolStripMenuItem.Name = "porPedidoToolStripMenuItem";
            porPedidoToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            porPedidoToolStripMenuItem.Text = "Por Pedido";
            porPedidoToolStripMenuItem.Click += new System.EventHandler(porPedidoToolStripMenuItem_Click);
            porClienteVendedorToolStripMenuItem.Name = "porClienteVendedorToolStripMenuItem";
            porClienteVendedorToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            porClienteVendedorToolStripMenuItem.Text = "Por Cliente";
            porClienteVendedorToolStripMenuItem.Click += new System.EventHandler(porClienteVendedorToolStripMenuItem_Click);
            porDataToolStripMenuItem.Name = "porDataToolStripMenuItem";
            porDataToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            porDataToolStripMenuItem.Text = "Por Data";
            porDataToolStripMenuItem.Click += new System.EventHandler(porDataToolStripMenuItem_Click);
            faturadosNãoFaturadosToolStripMenuItem.Name = "faturadosNãoFaturadosToolStripMenuItem";
            faturadosNãoFaturadosToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            faturadosNãoFaturadosToolStripMenuItem.Text = "Faturados / Não Faturados";
            faturadosNãoFaturadosToolStripMenuItem.Click += new System.EventHandler(faturadosNãoFaturadosToolStripMenuItem_Click);
            comissToolStripMenuItem.Name = "comissToolStripMenuItem";
            comissToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            comissToolStripMenuItem.Text = "Comissões";
            comissToolStripMenuItem.Click += new System.EventHandler(comissToolStripMenuItem_Click);
            vendasPorProdutoToolStripMenuItem.Name = "vendasPorProdutoToolStripMenuItem";
            vendasPorProdutoToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            vendasPorProdutoToolStripMenuItem.Text = "Vendas Por Produto";
            vendasPorProdutoToolStripMenuItem.Click += new System.EventHandler(vendasPorProdutoToolStripMenuItem_Click);
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(214, 22);
            toolStripMenuItem5.Text = "Histórico Pedido";
            toolStripMenuItem5.Click += new System.EventHandler(toolStripMenuItem5_Click);
            porVendedorClienteToolStripMenuItem.Name = "porVendedorClienteToolStripMenuItem";
            porVendedorClienteToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            porVendedorClienteToolStripMenuItem.Text = "Por Vendedor / Cliente";
            porVendedorClienteToolStripMenuItem.Click += new System.EventHandler(porVendedorClienteToolStripMenuItem_Click);
            toolStripMenuItem6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            importarXMLToolStripMenuItem,
            recebíveisToolStripMenuItem1});
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(260, 22);
            toolStripMenuItem6.Text = "Fornecedores Homologados";
            importarXMLToolStripMenuItem.Name = "importarXMLToolStripMenuItem";
            importarXMLToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            importarXMLToolStripMenuItem.Text = "Importar XML";
            importarXMLToolStripMenuItem.Click += new System.EventHandler(importarXMLToolStripMenuItem_Click);
            recebíveisToolStripMenuItem1.Name = "recebíveisToolStripMenuItem1";
            recebíveisToolStripMenuItem1.Size = new System.Drawing.Size(147, 22);
            recebíveisToolStripMenuItem1.Text = "Recebíveis";
            recebíveisToolStripMenuItem1.Click += new System.EventHandler(recebíveisToolStripMenuItem1_Click);
            importaPedidoToolStripMenuItem.Name = "importaPedidoToolStripMenuItem";
            importaPedidoToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            importaPedidoToolStripMenuItem.Text = "Importa Pedido";
            importaPedidoToolStripMenuItem.Click += new System.EventHandler(importaPedidoToolStripMenuItem_Click);
            cadastroDeStatusToolStripMenuItem.Name = "cadastroDeStatusToolStripMenuItem";
            cadastroDeStatusToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            cadastroDeStatusToolStripMenuItem.Text = "Cadastro de Status";
            cadastroDeStatusToolStripMenuItem.Click += new System.EventHandler(cadastroDeStatusToolStripMenuItem_Click);
            // junçãoDePedidosPImpressãoToolStripMenuItem
            junçãoDePedidosPImpressãoToolStripMenuItem.Name = "junçãoDePedidosPImpressãoToolStripMenuItem";
            junçãoDePedidosPImpressãoToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            junçãoDePedidosPImpressãoToolStripMenuItem.Text = "Junção de Pedidos p/ Impressão";
            junçãoDePedidosPImpressãoToolStripMenuItem.Click += new System.EventHandler(junçãoDePedidosPImpressãoToolStripMenuItem_Click);
            cupomToolStripMenuItem.Name = "cupomToolStripMenuItem";
            cupomToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            cupomToolStripMenuItem.Text = "Cupom";
            cupomToolStripMenuItem.Click += new System.EventHandler(cupomToolStripMenuItem_Click);
            solicitaçãoDeCompraToolStripMenuItem.Name = "solicitaçãoDeCompraToolStripMenuItem";
            solicitaçãoDeCompraToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            solicitaçãoDeCompraToolStripMenuItem.Text = "Solicitação de Compra";
            solicitaçãoDeCompraToolStripMenuItem.Click += new System.EventHandler(solicitaçãoDeCompraToolStripMenuItem_Click);
            notaFiscalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            notaDeEntradaToolStripMenuItem,
            notaDeSaídaToolStripMenuItem,
            notaFiscalDeServiçoToolStripMenuItem});
            notaFiscalToolStripMenuItem.Name = "notaFiscalToolStripMenuItem";
            notaFiscalToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            notaFiscalToolStripMenuItem.Text = "Nota Fiscal";
            notaFiscalToolStripMenuItem.Visible = false;
            notaDeEntradaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            digitaçãoToolStripMenuItem3,
            importaXMLToolStripMenuItem,
            downloadXMLToolStripMenuItem,
            consultaNotaToolStripMenuItem,
            excluiNotaToolStripMenuItem1,
            digitaçãoDeFreteToolStripMenuItem});
            notaDeEntradaToolStripMenuItem.Name = "notaDeEntradaToolStripMenuItem";
            notaDeEntradaToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            notaDeEntradaToolStripMenuItem.Text = "Nota de Entrada";
            notaDeEntradaToolStripMenuItem.Visible = false;
            digitaçãoToolStripMenuItem3.Name = "digitaçãoToolStripMenuItem3";
            digitaçãoToolStripMenuItem3.Size = new System.Drawing.Size(169, 22);
            digitaçãoToolStripMenuItem3.Text = "Digitação";
            digitaçãoToolStripMenuItem3.Click += new System.EventHandler(digitaçãoToolStripMenuItem3_Click);
            importaXMLToolStripMenuItem.Name = "importaXMLToolStripMenuItem";
            importaXMLToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            importaXMLToolStripMenuItem.Text = "Importa XML";
            importaXMLToolStripMenuItem.Click += new System.EventHandler(importaXMLToolStripMenuItem_Click);
            downloadXMLToolStripMenuItem.Name = "downloadXMLToolStripMenuItem";
            downloadXMLToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            downloadXMLToolStripMenuItem.Text = "Download XML";
            downloadXMLToolStripMenuItem.Click += new System.EventHandler(downloadXMLToolStripMenuItem_Click);
            consultaNotaToolStripMenuItem.Name = "consultaNotaToolStripMenuItem";
            consultaNotaToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            consultaNotaToolStripMenuItem.Text = "Consulta Nota";
            consultaNotaToolStripMenuItem.Click += new System.EventHandler(consultaNotaToolStripMenuItem_Click);
            excluiNotaToolStripMenuItem1.Name = "excluiNotaToolStripMenuItem1";
            excluiNotaToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            excluiNotaToolStripMenuItem1.Text = "Exclui Nota";
            excluiNotaToolStripMenuItem1.Click += new System.EventHandler(excluiNotaToolStripMenuItem1_Click);
            digitaçãoDeFreteToolStripMenuItem.Name = "digitaçãoDeFreteToolStripMenuItem";
            digitaçãoDeFreteToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            digitaçãoDeFreteToolStripMenuItem.Text = "Digitação de Frete";
            digitaçãoDeFreteToolStripMenuItem.Click += new System.EventHandler(digitaçãoDeFreteToolStripMenuItem_Click);
            notaDeSaídaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            digitaçãoToolStripMenuItem1,
            nFCeToolStripMenuItem,
            PréNotaMenuItem1,
            devoluçãoEntradaToolStripMenuItem,
            DevAutMenuItem7,
            pedidoToolStripMenuItem,
            agruparPedidosMenuItem3,
            consultaNotaToolStripMenuItem1,
            excluiNotaToolStripMenuItem,
            funçõesNFeToolStripMenuItem,
            importaXMLToolStripMenuItem1});
            notaDeSaídaToolStripMenuItem.Name = "notaDeSaídaToolStripMenuItem";
            notaDeSaídaToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            notaDeSaídaToolStripMenuItem.Text = "Nota de Saída";
            notaDeSaídaToolStripMenuItem.Visible = false;
            digitaçãoToolStripMenuItem1.Name = "digitaçãoToolStripMenuItem1";
            digitaçãoToolStripMenuItem1.Size = new System.Drawing.Size(195, 22);
            digitaçãoToolStripMenuItem1.Text = "Digitação";
            digitaçãoToolStripMenuItem1.Click += new System.EventHandler(digitaçãoToolStripMenuItem1_Click);
            nFCeToolStripMenuItem.Name = "nFCeToolStripMenuItem";
            nFCeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            nFCeToolStripMenuItem.Text = "NFCe";
            nFCeToolStripMenuItem.Click += new System.EventHandler(nFCeToolStripMenuItem_Click);
            PréNotaMenuItem1.Name = "PréNotaMenuItem1";
            PréNotaMenuItem1.Size = new System.Drawing.Size(195, 22);
            PréNotaMenuItem1.Text = "Pré-Nota";
            PréNotaMenuItem1.Click += new System.EventHandler(PréNotaMenuItem1_Click);
            devoluçãoEntradaToolStripMenuItem.Name = "devoluçãoEntradaToolStripMenuItem";
            devoluçãoEntradaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            devoluçãoEntradaToolStripMenuItem.Text = "Devolução / Entrada";
            devoluçãoEntradaToolStripMenuItem.Click += new System.EventHandler(devoluçãoEntradaToolStripMenuItem_Click);
            DevAutMenuItem7.Name = "DevAutMenuItem7";
            DevAutMenuItem7.Size = new System.Drawing.Size(195, 22);
            DevAutMenuItem7.Text = "Devolução Automática";
            DevAutMenuItem7.Click += new System.EventHandler(DevAutMenuItem7_Click);
            pedidoToolStripMenuItem.Name = "pedidoToolStripMenuItem";
            pedidoToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            pedidoToolStripMenuItem.Text = "Pedido";
            pedidoToolStripMenuItem.Click += new System.EventHandler(pedidoToolStripMenuItem_Click);
            agruparPedidosMenuItem3.Name = "agruparPedidosMenuItem3";
            agruparPedidosMenuItem3.Size = new System.Drawing.Size(195, 22);
            agruparPedidosMenuItem3.Text = "Agrupar Pedidos";
            agruparPedidosMenuItem3.Click += new System.EventHandler(agruparPedidosMenuItem3_Click);
            consultaNotaToolStripMenuItem1.Name = "consultaNotaToolStripMenuItem1";
            consultaNotaToolStripMenuItem1.Size = new System.Drawing.Size(195, 22);
            consultaNotaToolStripMenuItem1.Text = "Consulta Nota";
            consultaNotaToolStripMenuItem1.Click += new System.EventHandler(consultaNotaToolStripMenuItem1_Click);
            excluiNotaToolStripMenuItem.Name = "excluiNotaToolStripMenuItem";
            excluiNotaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            excluiNotaToolStripMenuItem.Text = "Exclui Nota";
            excluiNotaToolStripMenuItem.Click += new System.EventHandler(excluiNotaToolStripMenuItem_Click);
            funçõesNFeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            cancelaNotaToolStripMenuItem,
            inutilizaNotaToolStripMenuItem,
            toolStripMenuItem4,
            reimprimeNotaToolStripMenuItem,
            reimprimeNotaPedidoToolStripMenuItem,
            cartaDeCorreçãoToolStripMenuItem,
            reimprimeCartaCorrecao,
            manutençãoNFeToolStripMenuItem});
            funçõesNFeToolStripMenuItem.Name = "funçõesNFeToolStripMenuItem";
            funçõesNFeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            funçõesNFeToolStripMenuItem.Text = "Funções NFe";
            cancelaNotaToolStripMenuItem.Name = "cancelaNotaToolStripMenuItem";
            cancelaNotaToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            cancelaNotaToolStripMenuItem.Text = "Cancela Nota";
            cancelaNotaToolStripMenuItem.Click += new System.EventHandler(cancelaNotaToolStripMenuItem_Click);
            inutilizaNotaToolStripMenuItem.Name = "inutilizaNotaToolStripMenuItem";
            inutilizaNotaToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            inutilizaNotaToolStripMenuItem.Text = "Inutiliza Nota";
            inutilizaNotaToolStripMenuItem.Click += new System.EventHandler(inutilizaNotaToolStripMenuItem_Click);
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(230, 22);
            toolStripMenuItem4.Text = "Manifestação do Destinatário";
            toolStripMenuItem4.Click += new System.EventHandler(toolStripMenuItem4_Click);
            reimprimeNotaToolStripMenuItem.Name = "reimprimeNotaToolStripMenuItem";
            reimprimeNotaToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            reimprimeNotaToolStripMenuItem.Text = "Reimprime Nota";
            reimprimeNotaToolStripMenuItem.Click += new System.EventHandler(reimprimeNotaToolStripMenuItem_Click);
            reimprimeNotaPedidoToolStripMenuItem.Name = "reimprimeNotaPedidoToolStripMenuItem";
            reimprimeNotaPedidoToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            reimprimeNotaPedidoToolStripMenuItem.Text = "Reimprime Nota por Pedido";
            reimprimeNotaPedidoToolStripMenuItem.Click += new System.EventHandler(reimprimeNotaPedidoToolStripMenuItem_Click);
            cartaDeCorreçãoToolStripMenuItem.Name = "cartaDeCorreçãoToolStripMenuItem";
            cartaDeCorreçãoToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            cartaDeCorreçãoToolStripMenuItem.Text = "Carta de Correção";
            cartaDeCorreçãoToolStripMenuItem.Click += new System.EventHandler(cartaDeCorreçãoToolStripMenuItem_Click);
            reimprimeCartaCorrecao.Name = "reimprimeCartaCorrecao";
            reimprimeCartaCorrecao.Size = new System.Drawing.Size(230, 22);
            reimprimeCartaCorrecao.Text = "Reimprime Carta de Correção";
            reimprimeCartaCorrecao.Click += new System.EventHandler(reimprimeCartaCorrecao_Click);
            manutençãoNFeToolStripMenuItem.Name = "manutençãoNFeToolStripMenuItem";
            manutençãoNFeToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            manutençãoNFeToolStripMenuItem.Text = "Manutenção NFe";
            manutençãoNFeToolStripMenuItem.Click += new System.EventHandler(manutençãoNFeToolStripMenuItem_Click);
            importaXMLToolStripMenuItem1.Name = "importaXMLToolStripMenuItem1";
            importaXMLToolStripMenuItem1.Size = new System.Drawing.Size(195, 22);
            importaXMLToolStripMenuItem1.Text = "Importa XML";
            importaXMLToolStripMenuItem1.Click += new System.EventHandler(importaXMLToolStripMenuItem1_Click);
            notaFiscalDeServiçoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            digitaçãoToolStripMenuItem2,
            cancelaNFSeToolStripMenuItem});
            notaFiscalDeServiçoToolStripMenuItem.Name = "notaFiscalDeServiçoToolStripMenuItem";
            notaFiscalDeServiçoToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            notaFiscalDeServiçoToolStripMenuItem.Text = "Nota Fiscal de Serviço";
            digitaçãoToolStripMenuItem2.Name = "digitaçãoToolStripMenuItem2";
            digitaçãoToolStripMenuItem2.Size = new System.Drawing.Size(151, 22);
            digitaçãoToolStripMenuItem2.Text = "Emite NFS-e";
            digitaçãoToolStripMenuItem2.Click += new System.EventHandler(digitaçãoToolStripMenuItem2_Click);
            cancelaNFSeToolStripMenuItem.Name = "cancelaNFSeToolStripMenuItem";
            cancelaNFSeToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            cancelaNFSeToolStripMenuItem.Text = "Cancela NFS-e";
            cancelaNFSeToolStripMenuItem.Click += new System.EventHandler(cancelaNFSeToolStripMenuItem_Click);
            financeiroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tipoDoMovimentoToolStripMenuItem,
            situaçãoDoTítuloToolStripMenuItem,
            contasAReceberToolStripMenuItem,
            contasAPagarToolStripMenuItem,
            centroDeCustosToolStripMenuItem,
            chequesPreDatadoToolStripMenuItem,
            cartõesToolStripMenuItem,
            caixaToolStripMenuItem,
            frenteDeCaixaToolStripMenuItem,
            previsãoOrçamentáriaToolStripMenuItem});
            financeiroToolStripMenuItem.Name = "financeiroToolStripMenuItem";
            financeiroToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            financeiroToolStripMenuItem.Text = "Financeiro";
            financeiroToolStripMenuItem.Visible = false;
            // tipoDoMovimentoToolStripMenuItem
            tipoDoMovimentoToolStripMenuItem.Name = "tipoDoMovimentoToolStripMenuItem";
            tipoDoMovimentoToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            tipoDoMovimentoToolStripMenuItem.Text = "Tipo do Movimento";
            tipoDoMovimentoToolStripMenuItem.Click += new System.EventHandler(tipoDoMovimentoToolStripMenuItem_Click);
            situaçãoDoTítuloToolStripMenuItem.Name = "situaçãoDoTítuloToolStripMenuItem";
            situaçãoDoTítuloToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            situaçãoDoTítuloToolStripMenuItem.Text = "Situação do Título";
            situaçãoDoTítuloToolStripMenuItem.Click += new System.EventHandler(situaçãoDoTítuloToolStripMenuItem_Click);
            contasAReceberToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            manutençãoToolStripMenuItem7,
            cadastraTítulosToolStripMenuItem,
            exclusãoToolStripMenuItem,
            junçãoDeTítulosToolStripMenuItem,
            recebimentoToolStripMenuItem,
            saldoCredorToolStripMenuItem,
            encerraPedidoToolStripMenuItem,
            boletoBancáraioToolStripMenuItem,
            reimprimeCarnêToolStripMenuItem,
            reimprimeReciboToolStripMenuItem,
            imprimeDuplicataToolStripMenuItem});
            contasAReceberToolStripMenuItem.Name = "contasAReceberToolStripMenuItem";
            contasAReceberToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            contasAReceberToolStripMenuItem.Text = "Contas a Receber";
            contasAReceberToolStripMenuItem.Visible = false;
            // manutençãoToolStripMenuItem7
            manutençãoToolStripMenuItem7.Name = "manutençãoToolStripMenuItem7";
            manutençãoToolStripMenuItem7.Size = new System.Drawing.Size(172, 22);
            manutençãoToolStripMenuItem7.Text = "Manutenção";
            manutençãoToolStripMenuItem7.Click += new System.EventHandler(manutençãoToolStripMenuItem7_Click);
            cadastraTítulosToolStripMenuItem.Name = "cadastraTítulosToolStripMenuItem";
            cadastraTítulosToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            cadastraTítulosToolStripMenuItem.Text = "Cadastra Títulos";
            cadastraTítulosToolStripMenuItem.Click += new System.EventHandler(cadastraTítulosToolStripMenuItem_Click);
            exclusãoToolStripMenuItem.Name = "exclusãoToolStripMenuItem";
            exclusãoToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            exclusãoToolStripMenuItem.Text = "Exclusão";
            exclusãoToolStripMenuItem.Click += new System.EventHandler(exclusãoToolStripMenuItem_Click);
            junçãoDeTítulosToolStripMenuItem.Name = "junçãoDeTítulosToolStripMenuItem";
            junçãoDeTítulosToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            junçãoDeTítulosToolStripMenuItem.Text = "Junção de Títulos";
            junçãoDeTítulosToolStripMenuItem.Click += new System.EventHandler(junçãoDeTítulosToolStripMenuItem_Click);
            recebimentoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            recebimentoClienteToolStripMenuItem,
            totalToolStripMenuItem,
            porCódigoDeBarrasToolStripMenuItem,
            estornarRecebimentoToolStripMenuItem,
            depósitoPorPedidoToolStripMenuItem});
            recebimentoToolStripMenuItem.Name = "recebimentoToolStripMenuItem";
            recebimentoToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            recebimentoToolStripMenuItem.Text = "Recebimento";
            recebimentoClienteToolStripMenuItem.Name = "recebimentoClienteToolStripMenuItem";
            recebimentoClienteToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            recebimentoClienteToolStripMenuItem.Text = "Recebimento por Cliente";
            recebimentoClienteToolStripMenuItem.Click += new System.EventHandler(recebimentoClienteToolStripMenuItem_Click);
            totalToolStripMenuItem.Name = "totalToolStripMenuItem";
            totalToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            totalToolStripMenuItem.Text = "Total";
            totalToolStripMenuItem.Click += new System.EventHandler(totalToolStripMenuItem_Click);
            porCódigoDeBarrasToolStripMenuItem.Name = "porCódigoDeBarrasToolStripMenuItem";
            porCódigoDeBarrasToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            porCódigoDeBarrasToolStripMenuItem.Text = "Por Código de Barras";
            porCódigoDeBarrasToolStripMenuItem.Click += new System.EventHandler(porCódigoDeBarrasToolStripMenuItem_Click);
            estornarRecebimentoToolStripMenuItem.Name = "estornarRecebimentoToolStripMenuItem";
            estornarRecebimentoToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            estornarRecebimentoToolStripMenuItem.Text = "Estornar Recebimento";
            estornarRecebimentoToolStripMenuItem.Click += new System.EventHandler(estornarRecebimentoToolStripMenuItem_Click);
            depósitoPorPedidoToolStripMenuItem.Name = "depósitoPorPedidoToolStripMenuItem";
            depósitoPorPedidoToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            depósitoPorPedidoToolStripMenuItem.Text = "Depósito por Pedido";
            depósitoPorPedidoToolStripMenuItem.Click += new System.EventHandler(depósitoPorPedidoToolStripMenuItem_Click);
            saldoCredorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            controleSaldoCredorToolStripMenuItem,
            pesquisaClienteToolStripMenuItem,
            apropriarSaldoToolStripMenuItem,
            balanceteToolStripMenuItem3,
            apropriaçãoDeDívidaToolStripMenuItem});
            saldoCredorToolStripMenuItem.Name = "saldoCredorToolStripMenuItem";
            saldoCredorToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            saldoCredorToolStripMenuItem.Text = "Saldo Credor";
            controleSaldoCredorToolStripMenuItem.Name = "controleSaldoCredorToolStripMenuItem";
            controleSaldoCredorToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            controleSaldoCredorToolStripMenuItem.Text = "Controle Saldo Credor";
            controleSaldoCredorToolStripMenuItem.Click += new System.EventHandler(controleSaldoCredorToolStripMenuItem_Click);
            pesquisaClienteToolStripMenuItem.Name = "pesquisaClienteToolStripMenuItem";
            pesquisaClienteToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            pesquisaClienteToolStripMenuItem.Text = "Pesquisa Cliente";
            pesquisaClienteToolStripMenuItem.Click += new System.EventHandler(pesquisaClienteToolStripMenuItem_Click);
            apropriarSaldoToolStripMenuItem.Name = "apropriarSaldoToolStripMenuItem";
            apropriarSaldoToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            apropriarSaldoToolStripMenuItem.Text = "Apropriar Saldo";
            apropriarSaldoToolStripMenuItem.Click += new System.EventHandler(apropriarSaldoToolStripMenuItem_Click);
            balanceteToolStripMenuItem3.Name = "balanceteToolStripMenuItem3";
            balanceteToolStripMenuItem3.Size = new System.Drawing.Size(191, 22);
            balanceteToolStripMenuItem3.Text = "Balancete";
            balanceteToolStripMenuItem3.Click += new System.EventHandler(balanceteToolStripMenuItem3_Click);
            apropriaçãoDeDívidaToolStripMenuItem.Name = "apropriaçãoDeDívidaToolStripMenuItem";
            apropriaçãoDeDívidaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            apropriaçãoDeDívidaToolStripMenuItem.Text = "Apropriação de Dívida";
            apropriaçãoDeDívidaToolStripMenuItem.Click += new System.EventHandler(apropriaçãoDeDívidaToolStripMenuItem_Click);
            encerraPedidoToolStripMenuItem.Name = "encerraPedidoToolStripMenuItem";
            encerraPedidoToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            encerraPedidoToolStripMenuItem.Text = "Encerra Pedido";
            encerraPedidoToolStripMenuItem.Visible = false;
            encerraPedidoToolStripMenuItem.Click += new System.EventHandler(encerraPedidoToolStripMenuItem_Click);
            boletoBancáraioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            remessaParaBancosToolStripMenuItem,
            baixaAlteraVencimentoToolStripMenuItem,
            cobrançaDiretaToolStripMenuItem,
            importaRetornoToolStripMenuItem,
            reimprimeToolStripMenuItem});
            boletoBancáraioToolStripMenuItem.Name = "boletoBancáraioToolStripMenuItem";
            boletoBancáraioToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            boletoBancáraioToolStripMenuItem.Text = "Boleto Bancário";
            remessaParaBancosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            remessaBoletosEmitidosToolStripMenuItem});
            remessaParaBancosToolStripMenuItem.Name = "remessaParaBancosToolStripMenuItem";
            remessaParaBancosToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            remessaParaBancosToolStripMenuItem.Text = "Remessa para Bancos";
            remessaBoletosEmitidosToolStripMenuItem.Name = "remessaBoletosEmitidosToolStripMenuItem";
            remessaBoletosEmitidosToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            remessaBoletosEmitidosToolStripMenuItem.Text = "Remessa Boletos Emitidos";
            remessaBoletosEmitidosToolStripMenuItem.Click += new System.EventHandler(remessaBoletosEmitidosToolStripMenuItem_Click);
            baixaAlteraVencimentoToolStripMenuItem.Name = "baixaAlteraVencimentoToolStripMenuItem";
            baixaAlteraVencimentoToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            baixaAlteraVencimentoToolStripMenuItem.Text = "Baixa / Altera Vencimento";
            baixaAlteraVencimentoToolStripMenuItem.Click += new System.EventHandler(baixaAlteraVencimentoToolStripMenuItem_Click);
            cobrançaDiretaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            porTítuloToolStripMenuItem,
            porClienteToolStripMenuItem,
            cobrançaMensalToolStripMenuItem});
            cobrançaDiretaToolStripMenuItem.Name = "cobrançaDiretaToolStripMenuItem";
            cobrançaDiretaToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            cobrançaDiretaToolStripMenuItem.Text = "Cobrança Direta";
            porTítuloToolStripMenuItem.Name = "porTítuloToolStripMenuItem";
            porTítuloToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            porTítuloToolStripMenuItem.Text = "Por Título";
            porTítuloToolStripMenuItem.Click += new System.EventHandler(porTítuloToolStripMenuItem_Click);
            porClienteToolStripMenuItem.Name = "porClienteToolStripMenuItem";
            porClienteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            porClienteToolStripMenuItem.Text = "Por Cliente";
            porClienteToolStripMenuItem.Click += new System.EventHandler(porClienteToolStripMenuItem_Click);
            cobrançaMensalToolStripMenuItem.Name = "cobrançaMensalToolStripMenuItem";
            cobrançaMensalToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            cobrançaMensalToolStripMenuItem.Text = "Cobrança Mensal";
            cobrançaMensalToolStripMenuItem.Click += new System.EventHandler(cobrançaMensalToolStripMenuItem_Click);
            importaRetornoToolStripMenuItem.Name = "importaRetornoToolStripMenuItem";
            importaRetornoToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            importaRetornoToolStripMenuItem.Text = "Importa Retorno";
            importaRetornoToolStripMenuItem.Click += new System.EventHandler(importaRetornoToolStripMenuItem_Click);
            reimprimeToolStripMenuItem.Name = "reimprimeToolStripMenuItem";
            reimprimeToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            reimprimeToolStripMenuItem.Text = "Reimprime";
            reimprimeToolStripMenuItem.Click += new System.EventHandler(reimprimeToolStripMenuItem_Click);
            reimprimeCarnêToolStripMenuItem.Name = "reimprimeCarnêToolStripMenuItem";
            reimprimeCarnêToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            reimprimeCarnêToolStripMenuItem.Text = "Reimprime Carnê";
            reimprimeCarnêToolStripMenuItem.Click += new System.EventHandler(reimprimeCarnêToolStripMenuItem_Click);
            reimprimeReciboToolStripMenuItem.Name = "reimprimeReciboToolStripMenuItem";
            reimprimeReciboToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            reimprimeReciboToolStripMenuItem.Text = "Reimprime Recibo";
            reimprimeReciboToolStripMenuItem.Click += new System.EventHandler(reimprimeReciboToolStripMenuItem_Click);
            imprimeDuplicataToolStripMenuItem.Name = "imprimeDuplicataToolStripMenuItem";
            imprimeDuplicataToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            imprimeDuplicataToolStripMenuItem.Text = "Imprime Duplicata";
            imprimeDuplicataToolStripMenuItem.Click += new System.EventHandler(imprimeDuplicataToolStripMenuItem_Click);
            contasAPagarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            manutençãoToolStripMenuItem9,
            pagamentoToolStripMenuItem,
            cadastraTítuloToolStripMenuItem,
            digitaTítuloToolStripMenuItem,
            saldoCredorFornecedoresToolStripMenuItem,
            exclusãoToolStripMenuItem2,
            reimprimeReciboToolStripMenuItem1});
            contasAPagarToolStripMenuItem.Name = "contasAPagarToolStripMenuItem";
            contasAPagarToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            contasAPagarToolStripMenuItem.Text = "Contas a Pagar";
            contasAPagarToolStripMenuItem.Visible = false;
            // manutençãoToolStripMenuItem9
            manutençãoToolStripMenuItem9.Name = "manutençãoToolStripMenuItem9";
            manutençãoToolStripMenuItem9.Size = new System.Drawing.Size(216, 22);
            manutençãoToolStripMenuItem9.Text = "Manutenção";
            manutençãoToolStripMenuItem9.Click += new System.EventHandler(manutençãoToolStripMenuItem9_Click_1);
            // pagamentoToolStripMenuItem
            pagamentoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            porFornecedorToolStripMenuItem,
            entregadoresToolStripMenuItem2,
            estornarPagamentoToolStripMenuItem});
            pagamentoToolStripMenuItem.Name = "pagamentoToolStripMenuItem";
            pagamentoToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            pagamentoToolStripMenuItem.Text = "Pagamento";
            porFornecedorToolStripMenuItem.Name = "porFornecedorToolStripMenuItem";
            porFornecedorToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            porFornecedorToolStripMenuItem.Text = "Por Fornecedor";
            porFornecedorToolStripMenuItem.Click += new System.EventHandler(porFornecedorToolStripMenuItem_Click);
            entregadoresToolStripMenuItem2.Name = "entregadoresToolStripMenuItem2";
            entregadoresToolStripMenuItem2.Size = new System.Drawing.Size(181, 22);
            entregadoresToolStripMenuItem2.Text = "Entregadores";
            entregadoresToolStripMenuItem2.Click += new System.EventHandler(entregadoresToolStripMenuItem2_Click);
            estornarPagamentoToolStripMenuItem.Name = "estornarPagamentoToolStripMenuItem";
        }
    }
}
