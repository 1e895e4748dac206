using UnityEngine;

/// <summary>
/// The in-game state that the scripts share while a mission runs.
/// </summary>
public static class PlayerPref
{
    public static int Health, KillEnemy, TotalEnemy, MissionNo, LevelNo, TotalDoller, TotalMedal;
    public static int TotalGrenade, TotalArmor, BulletLeft, Ammo, Fov;
    public static int ExtraTask_achivement, TotalExtraTask, TotalQuest;
    // In minutes, as GP_MissionInfo.TotalExtraItemTime.
    public static int DefuseBombTime;
    public static bool is_apply_change, isExtraItemPick, IsGameOver, IsGamePause, isMinesTextShow, isGarnadeThrough;
    public static bool IsPickArmor, IsStartArmor, IsZoom, IsComeFromMenu;
    public static float TotalTimePlayed;
    public static GameObject CurrentGun;
    public static string MissionTask, MissionName, CurrentWeaponName;
}
