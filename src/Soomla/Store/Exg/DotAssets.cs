/*
 * Declares the store catalog that IAPControl passes to SoomlaStore.Initialize: four lifetime
 * goods, each bought through the platform market, and no currencies, currency packs or categories.
 * IAPControl buys with the ID constants, so each constant must equal the item ID and product ID
 * strings repeated inside its good.
 */
using Soomla.Store;
using Soomla;

namespace Soomla.Store.Exg
{
    /// <summary>
    /// This class defines our game's economy, which includes virtual goods, virtual
    /// currencies, currency packs, and virtual categories.
    /// </summary>
    public class DotAssets : IStoreAssets
    {

		public const string REMOVE_AD_ID          = "com.dropout.unwynd.removead";

		public const string SET_1_ID          = "com.dropout.unwynd.set1";
		public const string SET_2_ID          = "com.dropout.unwynd.set2";

		public const string GAME_ID          = "com.dropout.unwynd.game";

		/// <summary>
		/// The float passed to PurchaseWithMarket is the market price; lifetime goods are bought
		/// once and kept.
		/// </summary>
		public static VirtualGood REMOVE_AD = new LifetimeVG(
            "Remove Ads",                                    // name
            "Disables advertisments",                                // description
            "com.dropout.unwynd.removead",                                   // item id
			new PurchaseWithMarket("com.dropout.unwynd.removead",1f)
            );

		

		

		public static VirtualGood SET_1= new LifetimeVG(
			"3Dots Set",                                     // name
			"Unlock 3Dots Set",                             // description
			"com.dropout.unwynd.set1",                                   // item id
			new PurchaseWithMarket("com.dropout.unwynd.set1",1f)
			);
		
		public static VirtualGood SET_2= new LifetimeVG(
			"4Dots Set",                                     // name
			"Unlock 4Dots Set",                                // description
			"com.dropout.unwynd.set2",                                   // item id
			new PurchaseWithMarket("com.dropout.unwynd.set2",1f)
			);
		

		
		/// <summary>
		/// The full-game good is priced 2f, against 1f for each of the other three.
		/// </summary>
		public static VirtualGood GAME_FULL= new LifetimeVG(
			"Full Game!",                                     // name
			"Unlock All Sets.Remove All Ads",                                // description
			"com.dropout.unwynd.game",                                   // item id
			new PurchaseWithMarket("com.dropout.unwynd.game",2f)
			);



		public int GetVersion() {
			return 0;
		}

		public VirtualCurrency[] GetCurrencies()
		{
		    return new VirtualCurrency[]{
				};
		}
        
        public VirtualGood[] GetGoods()
        {
			// Only these four goods are in the catalog, so a new good must be added here as well
			// as declared above.
			return new VirtualGood[] {REMOVE_AD,SET_1,SET_2,GAME_FULL};
        }
        
        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            return new VirtualCurrencyPack[]{
					};
        }
        
        public VirtualCategory[] GetCategories() {
            return new VirtualCategory[]{};
        }

        public LifetimeVG[] GetNonConsumableItems() {
            return new LifetimeVG[]{};
        }
    }
}
