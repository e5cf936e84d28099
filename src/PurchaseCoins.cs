/*
 * Runs the game's in-app purchase flow and a rewarded-video popup. Each public Buy or Unlock
 * method passes one configured product id to AndroidInAppPurchases.PurchaseItem, with this
 * component as the receiver for purchase events. PurchaseSuccessful then matches the returned id
 * against those same fields and applies the grant. A grant can write PlayerPrefs flags, add coins
 * through playerUtilityStore, call buttonManager or GunSelection (both found with FindObjectOfType
 * when needed) and hide the store buttons. WatchVideo drives the popup, and ShowAd grants the
 * video reward through AdCallbackhanler.
 */
using System.Collections;
using GSSAndroidInApp;
using UnityEngine;
using UnityEngine.Advertisements;

public class PurchaseCoins : MonoBehaviour,IinAppPurchaseEvents
{


    /// <summary>
    /// Product ids are set in the Inspector. PurchaseSuccessful compares them by exact string
    /// equality in a fixed if/else order, so if two fields hold the same id only the earlier branch
    /// runs.
    /// </summary>
    public string UnlockedAllLevelsId ;
    public string RemoveAdds_ID;
    public string Both;
    public string UnlockAllGunsID;
    public string buy_1000_Coins;
    public string buy_2000_Coins;
    public string buy_5000_Coins;
    public string buy_10000_Coins;


    public GameObject UnlockAllLevelsPurchase;
    public GameObject RemoveAdds;
    public GameObject Doboth;
    public GameObject UnlockAllGunsBtn;

    public GameObject RewardVideoPOpup;
    public GameObject VideoNotAvalible;
    public GameObject RewardedVideoButton;

    /// <summary>
    /// Hides every store button and the rewarded-video button when the scene starts, without
    /// reading any saved PlayerPrefs flag first.
    /// </summary>
    void Start()
    {
        UnlockAllLevelsPurchase.SetActive(false);
        RewardedVideoButton.SetActive(false);
        Doboth.SetActive(false);

             RemoveAdds.SetActive(false);
             Doboth.SetActive(false);

            Doboth.SetActive(false);
            UnlockAllLevelsPurchase.SetActive(false);
            RemoveAdds.SetActive(false);
        
            RewardedVideoButton.SetActive(false);
            Doboth.SetActive(false);
            UnlockAllGunsBtn.SetActive(false);

    }


    #region inapp


    /// <summary>
    /// An id that matches no field falls through every branch and changes nothing.
    /// </summary>
    public void PurchaseSuccessful(string id)
    {
        
            if (id == RemoveAdds_ID)
            {
                PlayerPrefs.SetInt("ShowAds", 1);
            RemoveAdds.SetActive(false);
                Doboth.SetActive(false);
            }
      else     if (id == UnlockedAllLevelsId)
            {
                FindObjectOfType<buttonManager>().UnlockedLevelPurchased();
                PlayerPrefs.SetInt("AllLevelsUnlocked", 1);
                UnlockAllLevelsPurchase.SetActive(false);
            RewardedVideoButton.SetActive(false);
                Doboth.SetActive(false);
            }

            else if (id == UnlockAllGunsID)
            {
                FindObjectOfType<GunSelection>().UnlockAllGunAfterPurchase();
                PlayerPrefs.SetInt("allgunpurchased", 1);

            UnlockAllGunsBtn.SetActive(false);
            Doboth.SetActive(false);


        }
        else if (id == Both)
            {
                FindObjectOfType<buttonManager>().UnlockedLevelPurchased();
                PlayerPrefs.SetInt("AllLevelsUnlocked", 1);
                PlayerPrefs.SetInt("ShowAds", 1);
            PlayerPrefs.SetInt("DidBoth", 1);
		
                FindObjectOfType<GunSelection>().UnlockAllGunAfterPurchase();
                PlayerPrefs.SetInt("allgunpurchased", 1);

                UnlockAllGunsBtn.SetActive(false);
            playerUtilityStore.SetTotalCoinsYouHave(10000 + playerUtilityStore.GetTotalCoinsYouHave());

            FindObjectOfType<buttonManager>().UpdateTotalCoins();
            RemoveAdds.SetActive(false);
            Doboth.SetActive(false);
            
                UnlockAllLevelsPurchase.SetActive(false);
            RewardedVideoButton.SetActive(false);
        }



        else if (id == buy_1000_Coins)
            {
                // Each coin pack reads the stored total, adds the pack size and writes it back. It
                // then asks buttonManager to refresh the shown balance. For example, 300 plus the
                // 1000 pack saves 1300.
                playerUtilityStore.SetTotalCoinsYouHave(1000 + playerUtilityStore.GetTotalCoinsYouHave());

                FindObjectOfType<buttonManager>().UpdateTotalCoins();

             }

            else if (id == buy_2000_Coins)
            {
                playerUtilityStore.SetTotalCoinsYouHave(2000 + playerUtilityStore.GetTotalCoinsYouHave());

                FindObjectOfType<buttonManager>().UpdateTotalCoins();
    }
            else if (id == buy_5000_Coins)
            {
                playerUtilityStore.SetTotalCoinsYouHave(5000 + playerUtilityStore.GetTotalCoinsYouHave());
	
                FindObjectOfType<buttonManager>().UpdateTotalCoins();
        
	        }
	
		
		
            else if (id == buy_10000_Coins)
            {
                playerUtilityStore.SetTotalCoinsYouHave(10000 + playerUtilityStore.GetTotalCoinsYouHave());

			

                FindObjectOfType<buttonManager>().UpdateTotalCoins();
                 
           
            }
		
	

      
    }

    /// <summary>
    /// Command strings are matched case-sensitively, and any other string is ignored.
    /// </summary>
    public void WatchVideo(string todo)
    {
        if (todo == "showpopup")
        {
            
            RewardVideoPOpup.SetActive(true);

        }
        else if (todo == "hidePopup")
        {
            RewardVideoPOpup.SetActive(false);
        }
        else if (todo == "showad")
        {
            ShowAd();
            RewardVideoPOpup.SetActive(false);
        }
    }
    /// <summary>
    /// Passes ShowResult.Finished straight to the callback, so each call grants the reward. It then
    /// shows the not-available notice for one second.
    /// </summary>
    public void ShowAd()
    {
        AdCallbackhanler(ShowResult.Finished);
        VideoNotAvalible.SetActive(true);
        RewardVideoPOpup.SetActive(false);
            StartCoroutine(Notavail());
    
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so the notice stays visible while Time.timeScale is zero.
    /// </summary>
    IEnumerator Notavail()
    {
        yield return new WaitForSeconds(1);
        VideoNotAvalible.SetActive(false);
    }

    /// <summary>
    /// Only a finished result calls RewardComplete. Skipped and failed results are just logged.
    /// </summary>
    void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                FindObjectOfType<buttonManager>().RewardComplete();

                Debug.Log("Ad Finished. Rewarding player...");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }
    #endregion
    public void RestorePurchase()
    {
        
    }

    

    /// <summary>
    /// Starts the level-unlock purchase. The grant is applied later, when PurchaseSuccessful
    /// receives this id.
    /// </summary>
    public void UnlockedAllLevels()
    {
        AndroidInAppPurchases.PurchaseItem( UnlockedAllLevelsId, this);

    }

    public void RemoveAdsPermanent()
    {
        AndroidInAppPurchases.PurchaseItem( RemoveAdds_ID, this);

     }

    public void BothUnlock()
    {
        AndroidInAppPurchases.PurchaseItem( Both, this);

    }

    public void UnlockAllGuns()
    {
        AndroidInAppPurchases.PurchaseItem( UnlockAllGunsID, this);

    }



    public void Buy_1000Coins()
    {
        AndroidInAppPurchases.PurchaseItem( buy_1000_Coins, this);

    }

    public void Buy_2000Coins()
    {
        AndroidInAppPurchases.PurchaseItem( buy_2000_Coins, this);

    }

    public void Buy_5000Coins()
    {
        AndroidInAppPurchases.PurchaseItem( buy_5000_Coins, this);

    }

    public void Buy_10000Coins()
    {
        AndroidInAppPurchases.PurchaseItem( buy_10000_Coins, this);

    }


    /// <summary>
    /// These restore and transaction callbacks only log a message and grant nothing.
    /// </summary>
    public void RestoreSuccessful()
    {
        print("Restore_Succesf");
    }

    public void transactionSuccessfulEvent(string restoreID)
    {
        print("Transaction_Succesf");
    }
}
