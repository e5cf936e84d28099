using UnityEngine;
using Xunit;

public class StoreTests
{
    [Fact]
    public void ProgressStoreKeepsItsDefaults()
    {
        PlayerPrefs.DeleteAll();
        Assert.Equal(0, playerUtilityStore.GetTotalCoinsYouHave());
        Assert.Equal(1, playerUtilityStore.GetUnlockedLevelNo());
        Assert.Equal(1, playerUtilityStore.GetCurrentSelectedLevelNo());
        Assert.Equal(0, playerUtilityStore.GetCurrentEquipedGunID());
        Assert.True(PlayerPrefs.HasKey(ConstantsCustom.TOTALCOINS));
    }
}
