/*
 * Passes 1 to each of playerUtilityStore's eight SetUnlockedGun setters, numbers 1 to 8, in a
 * single call; calling it again just sets the same values once more.
 */
using UnityEngine;

public class GunSelection : MonoBehaviour
{
    /// <summary>
    /// Unlocks all eight guns after the guns purchase.
    /// </summary>
    public void UnlockAllGunAfterPurchase()
    {
        playerUtilityStore.SetUnlockedGun_1(1);
        playerUtilityStore.SetUnlockedGun_2(1);
        playerUtilityStore.SetUnlockedGun_3(1);
        playerUtilityStore.SetUnlockedGun_4(1);
        playerUtilityStore.SetUnlockedGun_5(1);
        playerUtilityStore.SetUnlockedGun_6(1);
        playerUtilityStore.SetUnlockedGun_7(1);
        playerUtilityStore.SetUnlockedGun_8(1);
    }
}
