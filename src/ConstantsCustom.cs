/// <summary>
/// PlayerPrefs keys of the progress store.
/// </summary>
public static class ConstantsCustom
{
    /// <summary>
    /// Each key's stored string equals its constant's name, and PlayerPrefs finds saved values only
    /// by exact key, so changing a string leaves progress saved under the old one unread.
    /// </summary>
    public const string TotalNoOfEnimiesKilled = "TotalNoOfEnimiesKilled";
    public const string UNLOCKEDLEVELSNO = "UNLOCKEDLEVELSNO";
    public const string CURRENTSELECTEDLEVEL = "CURRENTSELECTEDLEVEL";
    public const string GUN_1 = "GUN_1";
    public const string GUN_2 = "GUN_2";
    public const string GUN_3 = "GUN_3";
    public const string GUN_4 = "GUN_4";
    public const string GUN_5 = "GUN_5";
    public const string GUN_6 = "GUN_6";
    public const string GUN_7 = "GUN_7";
    public const string GUN_8 = "GUN_8";
    public const string CURRENT_EQUIPED_GUN_ID = "CURRENT_EQUIPED_GUN_ID";
    public const string TOTALCOINS = "TOTALCOINS";
}
