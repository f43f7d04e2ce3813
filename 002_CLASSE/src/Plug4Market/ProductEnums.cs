/*
 * Maps each sales channel to a fixed integer identifier and tags it with a DescriptionAttribute
 * from System.ComponentModel that classifies the channel as "Marketplace" or "E-Commerce".
 * Reflection can read this text at runtime from the enum field. A second enum pairs each product
 * condition with a lowercase text form. All values are written out explicitly, so the numbers stay
 * fixed if members are reordered or new ones are inserted.
 */
using System.ComponentModel;

namespace CLASSE.Plug4Market
{
    /// <summary>
    /// Identificadores dos canais disponíveis na Plug4Market
    /// </summary>
	public enum ProductCanais
	{
		// Identificadores
		[Description("Marketplace")]
		Amazon = 1,
		/// <summary>
		/// The Description text names only the channel kind, not the channel, so many members share
		/// "Marketplace" and the text cannot be turned back into one specific member.
		/// </summary>
		[Description("Marketplace")]
		CasasBahiaMarketplace = 2,
		[Description("Marketplace")]
		MagazineLuiza = 4,
		[Description("Marketplace")]
		Netshoes = 5,
		[Description("Marketplace")]
		AmericanasMarketplace = 6,
		[Description("Marketplace")]
		MercadoLivre = 7,
		[Description("Marketplace")]
		Carrefour = 8,
		[Description("Marketplace")]
		MadeiraMadeira = 9,
		[Description("Marketplace")]
		Dafiti = 10,
		/// <summary>
		/// E-Commerce members are mixed with marketplaces in numeric order, so the kind must come
		/// from the attribute and not from where a member sits in the list.
		/// </summary>
		[Description("E-Commerce")]
		Magento1 = 11,
		[Description("Marketplace")]
		LojasColombo = 16,
		[Description("E-Commerce")]
		ClimbaCommerce = 17,
		[Description("Marketplace")]
		Centauro = 19,
		[Description("Marketplace")]
		LeroyMerlin = 20,
		[Description("E-Commerce")]
		WooCommerce = 23,
		[Description("E-Commerce")]
		VTEX = 24,
		[Description("E-Commerce")]
		WakeCommerce = 25,
		[Description("Marketplace")]
		Shopee = 26,
		[Description("Marketplace")]
		CEA = 27,
		[Description("E-Commerce")]
		ISET = 29,
		[Description("E-Commerce")]
		LojaIntegrada = 31,
		[Description("E-Commerce")]
		Magento2 = 32,
		[Description("Marketplace")]
		Renner = 33,
		[Description("Marketplace")]
		Riachuelo = 34,
		[Description("E-Commerce")]
		CWS = 35,
		[Description("Marketplace")]
		Olist = 36,
		[Description("E-Commerce")]
		TrayCommerce = 38,
		[Description("E-Commerce")]
		Linx = 39,
		[Description("Marketplace")]
		CasaVideo = 40,
		[Description("Marketplace")]
		Decathlon = 41,
		[Description("Marketplace")]
		GrupoSoma = 42,
		[Description("Marketplace")]
		Vertem = 45,
		[Description("Marketplace")]
		RDMarketplace = 46,
		[Description("Marketplace")]
		Reserva = 48,
		[Description("Marketplace")]
		ShopHub = 49,
		[Description("Marketplace")]
		LojasMM = 50,
		[Description("Marketplace")]
		Polishop = 53,
		[Description("E-Commerce")]
		B4C = 54,
		[Description("Marketplace")]
		Balaroti = 55,
		[Description("Marketplace")]
		ConnectParts = 57,
		[Description("Marketplace")]
		Fibracirurgica = 58,
		[Description("Marketplace")]
		KeepRunning = 59,
		[Description("Marketplace")]
		Pangeia = 60,
		[Description("Marketplace")]
		OffPremium = 61,
		[Description("Marketplace")]
		ShoppingCalcado = 62,
		[Description("Marketplace")]
		Sicredi = 63,
		[Description("Marketplace")]
		AliExpress = 64,
		[Description("E-Commerce")]
		Simplo7 = 66,
		[Description("Marketplace")]
		Camicado = 67,
		[Description("E-Commerce")]
		F1Commerce = 68,
		[Description("E-Commerce")]
		MKX = 69,
		[Description("E-Commerce")]
		NuvemShop = 70,
		[Description("E-Commerce")]
		Flexy = 71,
		[Description("E-Commerce")]
		Magazord = 72,
		[Description("Marketplace")]
		Shein = 74,
		[Description("E-Commerce")]
		VNDA = 76,
		[Description("Marketplace")]
		Zema = 77,
		[Description("Marketplace")]
		Sicoob = 78,
		[Description("Marketplace")]
		ViaWear = 79,
		[Description("Marketplace")]
		CentroFashion = 80,
		[Description("Marketplace")]
		Passarela = 81,
		[Description("Marketplace")]
		Privalia = 83,
		[Description("E-Commerce")]
		Krooze = 85,
		[Description("Marketplace")]
		Posthaus = 86,
		[Description("E-Commerce")]
		WooCommerceB2B = 87,
		[Description("Marketplace")]
		Ramarim = 88,
		[Description("Marketplace")]
		LeBiscuit = 89,
		[Description("Marketplace")]
		OscarCalcados = 90,
		[Description("Marketplace")]
		Angeloni = 91,
		[Description("Marketplace")]
		Confortflex = 92,
		[Description("Marketplace")]
		VentureShop = 93,
		[Description("Marketplace")]
		Pitstop = 94,
		[Description("Marketplace")]
		Belgo = 95,
		[Description("Marketplace")]
		Dormed = 96,
		[Description("Marketplace")]
		BabyBiz = 97,
		[Description("Marketplace")]
		WebContinental = 98,
		/// <summary>
		/// At 101, GrupoItapua is the highest value. The list skips numbers such as 3 and 12 to 15.
		/// Casting a skipped number, for example (ProductCanais)3, still compiles and runs, but the
		/// result has no member name and no Description attribute to read.
		/// </summary>
		[Description("Marketplace")]
		GrupoItapua = 101,
	}

    /// <summary>
    /// Estado ou Condição do Produto
    /// </summary>
    public enum ProductCondition
	{
		// Integer values
		[Description("novo")]
		Novo = 0,
		/// <summary>
		/// Novo is 0, which is the default for the enum, so a ProductCondition field that is never
		/// assigned reads as Novo, with the text "novo".
		/// </summary>
		[Description("usado")]
		Usado = 1,
	}
}
