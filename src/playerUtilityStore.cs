/*
 * Keeps player progress in PlayerPrefs through static setter and getter pairs keyed by
 * ConstantsCustom: kill count, unlocked level, selected level, eight gun slots, equipped gun ID
 * and coins. Each getter first writes a default when its key is absent and then reads it back, so
 * a getter also writes on first use. Setters store values unchecked, and nothing here calls
 * PlayerPrefs.Save, so values reach disk when Unity saves PlayerPrefs, such as on a normal quit.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerUtilityStore : MonoBehaviour {
    /// <summary>
    /// Overwrites the stored total rather than adding to it, so callers pass the new total, e.g. 12
    /// read plus 1 kill gives 13.
    /// </summary>
    public static void SetTotalNoOfEnimiesKilled(int noofenimies) {
        PlayerPrefs.SetInt(ConstantsCustom.TotalNoOfEnimiesKilled, noofenimies);
    }
    public static int GetTotalNoOfEnimiesKilled() {
        // A fresh install has no key, so this stores 0 and returns 0.
        if (!PlayerPrefs.HasKey(ConstantsCustom.TotalNoOfEnimiesKilled)) {
            PlayerPrefs.SetInt(ConstantsCustom.TotalNoOfEnimiesKilled, 0);
        }
        return PlayerPrefs.GetInt(ConstantsCustom.TotalNoOfEnimiesKilled);
    }
    public static void SetUnlockedLevelNo(int levelunlocked) {
        PlayerPrefs.SetInt(ConstantsCustom.UNLOCKEDLEVELSNO, levelunlocked);
    }
    /// <summary>
    /// Starts at 1, not 0: the first call on a fresh install stores 1 and returns 1.
    /// </summary>
    public static int GetUnlockedLevelNo() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.UNLOCKEDLEVELSNO)) {
            PlayerPrefs.SetInt(ConstantsCustom.UNLOCKEDLEVELSNO, 1);
        }
        return PlayerPrefs.GetInt(ConstantsCustom.UNLOCKEDLEVELSNO);
    }

    /// <summary>
    /// Stored separately from the unlocked level; nothing here keeps the selected number at or
    /// below it.
    /// </summary>
    public static void SetCurrentSelectedLevelNo(int levelno) {
        PlayerPrefs.SetInt(ConstantsCustom.CURRENTSELECTEDLEVEL, levelno);
    }
    /// <summary>
    /// Defaults to 1 like the unlocked level, so both agree on a fresh install.
    /// </summary>
    public static int GetCurrentSelectedLevelNo() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.CURRENTSELECTEDLEVEL)) {
            PlayerPrefs.SetInt(ConstantsCustom.CURRENTSELECTEDLEVEL, 1);
        }
        return PlayerPrefs.GetInt(ConstantsCustom.CURRENTSELECTEDLEVEL);
    }

    /// <summary>
    /// Each of the eight gun slots has its own key and follows the same pattern; the int is stored
    /// as given and its meaning is left to callers.
    /// </summary>
    public static void SetUnlockedGun_1(int numm) {

        PlayerPrefs.SetInt(ConstantsCustom.GUN_1, numm);
    }

    /// <summary>
    /// An absent key defaults to 0, as it does for every gun slot.
    /// </summary>
    public static int GetUnlockedGun_1() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.GUN_1)) {
            PlayerPrefs.SetInt(ConstantsCustom.GUN_1, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.GUN_1);
    }
    public static void SetUnlockedGun_2(int numm) {

        PlayerPrefs.SetInt(ConstantsCustom.GUN_2, numm);
    }

    public static int GetUnlockedGun_2() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.GUN_2)) {
            PlayerPrefs.SetInt(ConstantsCustom.GUN_2, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.GUN_2);
    }
    public static void SetUnlockedGun_3(int numm) {

        PlayerPrefs.SetInt(ConstantsCustom.GUN_3, numm);
    }

    public static int GetUnlockedGun_3() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.GUN_3)) {
            PlayerPrefs.SetInt(ConstantsCustom.GUN_3, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.GUN_3);
    }
    public static void SetUnlockedGun_4(int numm) {

        PlayerPrefs.SetInt(ConstantsCustom.GUN_4, numm);
    }

    public static int GetUnlockedGun_4() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.GUN_4)) {
            PlayerPrefs.SetInt(ConstantsCustom.GUN_4, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.GUN_4);
    }

    public static void SetUnlockedGun_5(int numm) {

        PlayerPrefs.SetInt(ConstantsCustom.GUN_5, numm);
    }

    public static int GetUnlockedGun_5() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.GUN_5)) {
            PlayerPrefs.SetInt(ConstantsCustom.GUN_5, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.GUN_5);
    }

    public static void SetUnlockedGun_6(int numm) {

        PlayerPrefs.SetInt(ConstantsCustom.GUN_6, numm);
    }

    public static int GetUnlockedGun_6() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.GUN_6)) {
            PlayerPrefs.SetInt(ConstantsCustom.GUN_6, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.GUN_6);
    }

    public static void SetUnlockedGun_7(int numm) {

        PlayerPrefs.SetInt(ConstantsCustom.GUN_7, numm);
    }

    public static int GetUnlockedGun_7() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.GUN_7)) {
            PlayerPrefs.SetInt(ConstantsCustom.GUN_7, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.GUN_7);
    }
    /// <summary>
    /// The last of the eight gun slots, handled the same way as the first.
    /// </summary>
    public static void SetUnlockedGun_8(int numm) {

        PlayerPrefs.SetInt(ConstantsCustom.GUN_8, numm);
    }

    public static int GetUnlockedGun_8() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.GUN_8)) {
            PlayerPrefs.SetInt(ConstantsCustom.GUN_8, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.GUN_8);
    }

    /// <summary>
    /// Takes any int; nothing here ties the ID to a gun slot above.
    /// </summary>
    public static void SetCurrentEquipedGunID(int GunID) {


        PlayerPrefs.SetInt(ConstantsCustom.CURRENT_EQUIPED_GUN_ID, GunID);
    }

    /// <summary>
    /// With no key yet, the equipped ID is 0.
    /// </summary>
    public static int GetCurrentEquipedGunID() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.CURRENT_EQUIPED_GUN_ID)) {
            PlayerPrefs.SetInt(ConstantsCustom.CURRENT_EQUIPED_GUN_ID, 0);
        }

        return PlayerPrefs.GetInt(ConstantsCustom.CURRENT_EQUIPED_GUN_ID);
    }

    /// <summary>
    /// Replaces the coin balance, so a purchase must read, subtract and write back, e.g. 500 minus
    /// 120 stores 380; negative values are stored as given.
    /// </summary>
    public static void SetTotalCoinsYouHave(int coins) {


        PlayerPrefs.SetInt(ConstantsCustom.TOTALCOINS, coins);
    }
    /// <summary>
    /// A fresh install starts with 0 coins.
    /// </summary>
    public static int GetTotalCoinsYouHave() {
        if (!PlayerPrefs.HasKey(ConstantsCustom.TOTALCOINS)) {
            PlayerPrefs.SetInt(ConstantsCustom.TOTALCOINS, 0);
        }
        return PlayerPrefs.GetInt(ConstantsCustom.TOTALCOINS);
    }



}
