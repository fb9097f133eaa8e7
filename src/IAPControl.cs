/*
 * Bridges the Soomla store to the game. Buttons call the buy methods, and when a purchase
 * completes, OnItemPurchased writes unlock flags to PlayerPrefs and refreshes the ad and chapter
 * objects in the scene. Start must run before any purchase, since it initializes the store with
 * DotAssets, starts the billing service in the background and subscribes the handler.
 */
using UnityEngine;

using Soomla;
using Soomla.Store;

using Soomla.Store.Exg;




public class IAPControl : MonoBehaviour {

	public static IAPControl i;

	void Awake () {

		if (!i) {
			i = this;
			DontDestroyOnLoad(gameObject);
		} else
			Destroy(gameObject);
	}
	
	public void removeAds(){
		StoreInventory.BuyItem (DotAssets.REMOVE_AD_ID);
	}

	public void buySET1(){
		StoreInventory.BuyItem (DotAssets.SET_1_ID);
	}

	public void buySET2(){
		StoreInventory.BuyItem (DotAssets.SET_2_ID);
	}

	public void buyGAME(){
		StoreInventory.BuyItem (DotAssets.GAME_ID);
	}



	void Start () {

		SoomlaStore.Initialize(new DotAssets());
		SoomlaStore.StartIabServiceInBg();
		StoreEvents.OnItemPurchased += OnItemPurchased;
	}



	void resetPurchases(){

		// Takes one of each item out of the local inventory, then asks the store to restore
		// transactions.
		StoreInventory.TakeItem (DotAssets.REMOVE_AD_ID,1);
		StoreInventory.TakeItem (DotAssets.SET_1_ID,1);
		StoreInventory.TakeItem (DotAssets.SET_2_ID,1);
		StoreInventory.TakeItem (DotAssets.GAME_ID,1);
		SoomlaStore.RestoreTransactions ();

	}

	void debugBalance(){
		Debug.Log (StoreInventory.GetItemBalance (DotAssets.REMOVE_AD_ID));
		Debug.Log (StoreInventory.GetItemBalance (DotAssets.SET_1_ID));
		Debug.Log (StoreInventory.GetItemBalance (DotAssets.SET_2_ID));
		Debug.Log (StoreInventory.GetItemBalance (DotAssets.GAME_ID));
	}



	void OnItemPurchased(PurchasableVirtualItem arg1, string arg2){
		
		// These ID literals must equal the DotAssets constants, and an AdControl instance must
		// exist, or the AdControl.i calls throw.
		if(arg1.ID=="com.dropout.unwynd.removead"){
			PlayerPrefs.SetString("ads","no");			
			PlayerPrefs.Save ();
			AdControl.i.checkAdEnable ();
			AdControl.i.hideAds();
			AdControl.i.destroyAds();

			if(FindObjectOfType<buyRemoveAds>()!=null){
				FindObjectOfType<buyRemoveAds>().checkButtonStatus();
			}

		}
		
		if(arg1.ID=="com.dropout.unwynd.game"){
			PlayerPrefs.SetString("ads","no");		
			
			AdControl.i.checkAdEnable ();
			AdControl.i.hideAds();
			AdControl.i.destroyAds();

			// The full game sets the same keys as ad removal and both sets together, then saves
			// once for all of them.
			PlayerPrefs.SetString("chapter2","unlocked");
			PlayerPrefs.SetString("chapter3","unlocked");
			PlayerPrefs.SetString("fullgame","yes");
			PlayerPrefs.Save ();

		
			// FindObjectOfType returns null when no such object is in the scene, so these calls
			// need both objects present; the chapter keys match the object names that
			// updateChapterLocks reads.
			FindObjectOfType<updateChapterLocks>().updateStats ();
			
			FindObjectOfType<UnlockGameButton>().checkStatus();
			
		}

		if(arg1.ID=="com.dropout.unwynd.set1"){
			PlayerPrefs.SetString("chapter2","unlocked");
			PlayerPrefs.Save ();
			FindObjectOfType<updateChapterLocks>().updateStats ();
			
		}

		
		if(arg1.ID=="com.dropout.unwynd.set2"){
			PlayerPrefs.SetString("chapter3","unlocked");
			PlayerPrefs.Save ();
			FindObjectOfType<updateChapterLocks>().updateStats ();
			
		}

	}



	
	void Update () {
	
	}


}
