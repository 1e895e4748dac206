/*
 * Runs the in-mission HUD and the mission flow. Start resets the shared PlayerPref statics and
 * reloads saved cash, medals, grenades and armor. Update then advances the static timer and drives
 * either a countdown or an elapsed clock, but only while the game is neither over nor paused.
 * Other scripts call the public methods on kills, health changes, ammo use, zoom and button
 * presses; these update labels and write counters to PlayerPrefs. A mission ends through
 * CheckMissionCompleteCondition into GameCompleted, or through Timeover or Hostage into GameOver.
 * Both freeze Time.timeScale, and Replay, NextMission, Home and Resume each set it back to 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityEngine.SceneManagement;

public class GP_manager : MonoBehaviour
{
    [Serializable]
    public class GP_MainC
    {
        public Text TxtCash;
        public Text TxtMedal;
        public Text TxtHealth;
        public Text TxtBulletLeft;
        public Text TxtTime;
        public Text TxtKill;
        public Text TxtAmmo;
        public Text TxtGarnade;
        public Text TxtArmor;
        public Image ImgArmor;
        public Image PowerBar;
        public GameObject crossHair1;
        public GameObject crossCentre;
        public GameObject Menu;
        public GameObject Pause;
        public GameObject Minimap;
        public GameObject FPSMenu;
        public GameObject GlowArmor;
        public GameObject powerbar;
        public GameObject ArmorAds;
        public GameObject healthanimation;
    }
    /// <summary>
    /// Holds the controls that Zoom_in1 hides and Zoom_out shows again. It also holds the slider
    /// whose value becomes PlayerPref.Fov and the weapon camera whose field of view Zoom_out resets
    /// to 90.
    /// </summary>
    [Serializable]
    public class Zoom
    {
        public GameObject Zoomimage;
        public GameObject MainMenu;
        public GameObject Jump;
        public GameObject garnade;
        public GameObject Gun;
        public GameObject MoveInput;
        public Slider ZoomSlider;
        public Camera WeaponCamera;
    }
    [Serializable]
    public class GP_GameComplete
    {
        public Text TxtCash;
        public Text TxtQuest;
        public Text Hint;
        public GameObject Gamecompleted;
    }
    [Serializable]
    public class GP_GamePause
    {
        public Text hint;
        public GameObject Pause;
        public AudioSource music;
    }
    [Serializable]
    public class GP_GameOver
    {
        public GameObject GameOver;
        public Text Cash;
        public Text Quest;
        public Text Hint;
    }
    /// <summary>
    /// Per-mission settings that Resetvalues copies into PlayerPref. TotalExtraItemTime is the
    /// countdown length Update uses when IsExtraItemPick is set. TotalExtraItemPick is the number
    /// of extra items CheckMissionCompleteCondition requires.
    /// </summary>
    [Serializable]
    public class GP_MissionInfo
    {    
        public int TotalExtraItemTime;
        public bool IsExtraItemPick;
        public int TotalExtraItemPick;
    }
    /// <summary>
    /// Start copies this to PlayerPref.is_apply_change, and Hostage reads it to decide whether to
    /// look up this manager.
    /// </summary>
    public bool is_apply_change;
    public GP_MainC GPMain;
    public Zoom GPZoom;
    public GP_GameComplete GPGameCompleted;
    public GP_GamePause GPGamePause;
    public GP_GameOver GPGameOver;
    public GP_MissionInfo GPMissionInfo;

    /// <summary>
    /// Taken from the player object in Start and used by Timeover to play the explosion.
    /// </summary>
    private WeaponEffects WeaponEffectsComponent;
    /// <summary>
    /// armortime is the fill level the armor drain starts from. minutes, seconds and timeLeft are
    /// scratch values for Update's clock label.
    /// </summary>
    private float armortime = 1f, minutes, seconds, timeLeft;
    /// <summary>
    /// Seconds of scaled play time in the current mission. Because it is static it outlives the
    /// scene, so Resetvalues zeroes it, and saveTotalTime adds it to the lifetime total.
    /// </summary>
    public static float timer;
    /// <summary>
    /// The last BulletLeft value that Ammo drew. Start sets it one above the real count, so the
    /// first Ammo call always redraws the label.
    /// </summary>
    private int bulletLeft;
    public AllMissionInfo info;
    /// <summary>
    /// Hint texts. One is picked at random for the pause, complete and game-over screens, so the
    /// array needs at least one entry.
    /// </summary>
    public string[] hints;

    /// <summary>
    /// Resetvalues must run before the labels are filled. Otherwise the kill label could read a
    /// count left over in the statics from a previous scene instead of 0 of TotalEnemy.
    /// </summary>
    private void Start()
    {
        AudioListener.volume = 1f;
        // Reaches the weapon effects through the main camera's CameraControl.playerObj, so both
        // the camera and the player must exist by the time Start runs.
        WeaponEffectsComponent = Camera.main.GetComponent<CameraControl>().playerObj.GetComponent<FPSPlayer>().WeaponEffectsComponent;

        #region PlayerPref Resetvalue
        Resetvalues();
        #endregion

        #region PlayerPref Setup
        PlayerPref.TotalDoller = PlayerPrefs.GetInt("TotalDoller");
        PlayerPref.TotalMedal = PlayerPrefs.GetInt("TotalMedal");
        PlayerPref.is_apply_change = is_apply_change;
        #endregion

        // Every slider change goes to ValueChangeCheck, including the one Zoom_in1 makes by
        // setting the value.
        GPZoom.ZoomSlider.onValueChanged.AddListener((a) => { ValueChangeCheck(); });
        GPMain.TxtKill.text = PlayerPref.KillEnemy + "/" + PlayerPref.TotalEnemy;
        bulletLeft = PlayerPref.BulletLeft + 1;
        GPMain.TxtCash.text = PlayerPref.TotalDoller.ToString();
        GPMain.TxtMedal.text = PlayerPref.TotalMedal.ToString();
        CrossHairHide();
        PlayerPrefs.SetInt("Total Enemy In Mission " + PlayerPref.MissionNo, PlayerPref.TotalEnemy);
        PlayerPref.TotalGrenade = PlayerPrefs.GetInt("TotalGarnade");
        PlayerPref.TotalArmor = PlayerPrefs.GetInt("TotalArmor");
        GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString("00");
        GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString("00");
        // Shows the armor ads button when the saved armor count is 0 or less.
        ArmorAdsShow();
    }

    /// <summary>
    /// PlayerPref values are static and outlive the scene. So each mission start puts health back
    /// to 100, kills to 0, the zoom FOV to 15, and the game-over and pause flags to false. It also
    /// copies this mission's extra-item settings.
    /// </summary>
    private void Resetvalues()
    {
        timer=0;
        PlayerPref.DefuseBombTime = GPMissionInfo.TotalExtraItemTime;
        PlayerPref.isExtraItemPick = GPMissionInfo.IsExtraItemPick;
        PlayerPref.ExtraTask_achivement = 0;
        PlayerPref.TotalExtraTask = GPMissionInfo.TotalExtraItemPick;
        PlayerPref.Fov = 15;
        PlayerPref.Health = 100;
        PlayerPref.KillEnemy = 0;
        PlayerPref.IsGameOver = false;
        PlayerPref.IsGamePause = false;
        PlayerPref.isMinesTextShow = false;
        PlayerPref.isGarnadeThrough = false;
    }

    /// <summary>
    /// The float slider value is truncated to an int, so 24.9 becomes an FOV of 24.
    /// </summary>
    public void ValueChangeCheck()
    {
        PlayerPref.Fov = (int)GPZoom.ZoomSlider.value;

        PlayerPref.IsGameOver = false;
        PlayerPref.IsGamePause = false;
    }

    /// <summary>
    /// Nothing here runs while the game is over or paused. That also turns off the Android back-key
    /// check on those screens.
    /// </summary>
    private void Update()
    {
        if (PlayerPref.IsGameOver || PlayerPref.IsGamePause)
            return;

        timer += Time.deltaTime;

        if (PlayerPref.isExtraItemPick == true)
        {
            // DefuseBombTime is in minutes and timer is in seconds. For example, with 2 minutes
            // and timer at 115.4 s, timeLeft is 4.6 and the label shows "0:04". Clamping with max
            // timeLeft floors a negative remainder at 0, so the countdown never shows below zero.
            timeLeft = ((PlayerPref.DefuseBombTime*60) - timer);
            timeLeft = Mathf.Clamp(timeLeft, 0, timeLeft);

            minutes = Mathf.Floor(timeLeft / 60);
            seconds = timeLeft % 60;

            // The label turns red in the last 10 seconds of the countdown.
            if (timeLeft <= 10)
                GPMain.TxtTime.color = Color.red;

            if (timeLeft <= 0)
                Timeover(Camera.main.transform.position);
        }
        else
        {
            // Without a countdown the label shows elapsed time. For example, 125.7 s gives minutes
            // 2 and seconds 5.7, shown as "2:05".
            minutes = Mathf.Floor(timer / 60);
            seconds = timer % 60;
        }

        // Minutes print without padding and seconds with two digits. Floor stops 59.6 s from
        // rounding up and showing as "60".
        GPMain.TxtTime.text = string.Format("{0:0}:{1:00}", minutes, Mathf.Floor(seconds));

        // On Android the back key shows the pause panel and freezes time directly. It does not go
        // through Pause, so no ad or hint appears and IsGamePause stays false.
        if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
        {
            GPMain.Pause.SetActive(true);
            Time.timeScale = 0;
        }
    }

    public void Timeover(Vector3 point)
    {
        // The player is damaged, the bars are set to 0 and the explosion plays. GameOver follows
        // after 1 s of scaled time. Marking the game over stops Update calling this every frame.
        PlayerPref.IsGameOver = true;
        GameObject.Find("FPS Player").GetComponent<FPSPlayer>().ApplyDamage(200, null, false);
        Health(0);
        WeaponEffectsComponent.ExplosionEffect(point);
        Invoke("GameOver", 1f);
    }

    /// <summary>
    /// The stored value is truncated, but the bar choice uses the rounded value. For example, 39.6
    /// is stored as 39 yet rounds to 40, so the plain bar shows. A value of 35 shows the glowing
    /// bar and the low-health animation. Both bars get the same fill, Health × 0.01, so 35 fills
    /// them to 0.35.
    /// </summary>
    public void Health(float health)
    {
        PlayerPref.Health = (int)Mathf.Clamp(health, 0, 100);

        if (Mathf.Clamp(Mathf.Round(health), 0, 100) >= 40)
        {
            GPMain.powerbar.transform.FindChild("bar_simple").gameObject.SetActive(true);
            GPMain.powerbar.transform.FindChild("bar_glow").gameObject.SetActive(false);
            GPMain.healthanimation.SetActive(false);
        }
        else
        {
            GPMain.healthanimation.SetActive(true);
            GPMain.powerbar.transform.FindChild("bar_simple").gameObject.SetActive(false);
            GPMain.powerbar.transform.FindChild("bar_glow").gameObject.SetActive(true);
        }
        GPMain.powerbar.transform.FindChild("bar_simple").GetComponent<Image>().fillAmount = PlayerPref.Health * 0.01f;
        GPMain.powerbar.transform.FindChild("bar_glow").GetComponent<Image>().fillAmount = PlayerPref.Health * 0.01f;

    }

    /// <summary>
    /// Reads the saved count rather than the cached one, removes one, floors the result at 0 and
    /// saves it back. Calling it with 0 grenades leaves the count at 0.
    /// </summary>
    public void usegarnade()
    {

        PlayerPref.TotalGrenade = PlayerPrefs.GetInt("TotalGarnade");


        PlayerPref.TotalGrenade--;
        PlayerPref.TotalGrenade = Mathf.Clamp(PlayerPref.TotalGrenade, 0, PlayerPref.TotalGrenade);
        PlayerPrefs.SetInt("TotalGarnade", PlayerPref.TotalGrenade);
        GPMain.TxtGarnade.text = Mathf.Clamp(PlayerPref.TotalGrenade, 0, PlayerPref.TotalGrenade) + string.Empty;
    }

    /// <summary>
    /// Acts only when no armor is active and at least one armor is saved. It spends one, fills the
    /// armor image, marks the armor as picked and hands off to ExtraItemADs. The drain itself is in
    /// StartArmor.
    /// </summary>
    public void usearmor()
    {
        PlayerPref.TotalArmor = PlayerPrefs.GetInt("TotalArmor");
        if (PlayerPref.IsPickArmor == false)
        {

            if (PlayerPref.TotalArmor >= 1)
            {
                PlayerPref.TotalArmor--;
                PlayerPref.TotalArmor = Mathf.Clamp(PlayerPref.TotalArmor, 0, PlayerPref.TotalArmor);
                PlayerPrefs.SetInt("TotalArmor", PlayerPref.TotalArmor);
                GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString("00");
                GPMain.ImgArmor.fillAmount = 1;
                PlayerPref.IsPickArmor = true;
                GPMain.GlowArmor.SetActive(true);
                gameObject.GetComponent<ExtraItemADs>().armorPick_in();
            }
        }
    }
    /// <summary>
    /// Clears both armor flags. The ads button shows only when the cached PlayerPref.TotalArmor is
    /// 0 or below, so it reflects the last count loaded or spent, not a fresh PlayerPrefs read.
    /// </summary>
    public void ArmorAdsShow()
    {
        PlayerPref.IsPickArmor = false;
        PlayerPref.IsStartArmor = false;
        if (PlayerPref.TotalArmor <= 0)
        {
            GPMain.ArmorAds.SetActive(true);
        }
        else
        {
            GPMain.ArmorAds.SetActive(false);
        }
    }
    /// <summary>
    /// Writes 3 to "upgradearmor" and reads it back, so the drain always lasts 3 × 5 = 15 seconds.
    /// iTween moves the value from 1 to 0, calling UpdateArmor with each step and armorend at the
    /// end.
    /// </summary>
    public void StartArmor()
    {
        PlayerPrefs.SetInt("upgradearmor", 3);
        float mytime = PlayerPrefs.GetInt("upgradearmor") * 5f;
        armortime = 1f;
        iTween.ValueTo(gameObject,
                                     iTween.Hash("from", armortime,
                                         "to", armortime * 0.00f,
                                         "time", mytime,
                                         "onupdate", "UpdateArmor",
                                         "oncomplete", "armorend"));
    }
    private void UpdateArmor(float newvalue)
    {
        GPMain.ImgArmor.fillAmount = newvalue;
    }
    /// <summary>
    /// Ends the armor: it clears the flags, hides the glow and re-checks the ads button through
    /// ArmorAdsShow.
    /// </summary>
    private void armorend()
    {
        PlayerPref.IsPickArmor = false;
        PlayerPref.IsStartArmor = false;
        GPMain.GlowArmor.SetActive(false);
        ArmorAdsShow();
    }

    /// <summary>
    /// Redraws only when BulletLeft has changed since the last call, so repeated calls with no
    /// change do nothing.
    /// </summary>
    public void Ammo()
    {
        if (bulletLeft != PlayerPref.BulletLeft)
        {
            bulletLeft = PlayerPref.BulletLeft;
            GPMain.TxtAmmo.text = PlayerPref.BulletLeft + "/" + PlayerPref.Ammo;
        }
    }

    /// <summary>
    /// Does not change PlayerPref.KillEnemy itself, only reads it. Each call counts as one kill in
    /// the all-missions and per-weapon totals, then tests whether the mission is complete.
    /// </summary>
    public void KillEnemy()
    {
        GPMain.TxtKill.text = PlayerPref.KillEnemy + "/" + PlayerPref.TotalEnemy;
        saveTotalEnemiesInMission();
        SaveTotalEnemiesKillInAllMission();
        SaveTotalEnemiesKillByWeapon();
        CheckMissionCompleteCondition();
        if (gameObject.GetComponent<Target>())
        {
            gameObject.GetComponent<Target>().checkClearArea();
        }
    }

    /// <summary>
    /// Needs kills to reach TotalEnemy. With extra items on, ExtraTask_achivement must also reach
    /// TotalExtraItemPick, so 10 of 10 kills with 1 of 2 items does nothing yet. While no item has
    /// been collected, it asks GP_animation to show the target-task text. On success the complete
    /// screen is scheduled 2 s later and the time freeze 3 s later.
    /// </summary>
    public void CheckMissionCompleteCondition()
    {
        if (PlayerPref.KillEnemy >= PlayerPref.TotalEnemy)
        {
            if (GPMissionInfo.IsExtraItemPick)
            {
                if (PlayerPref.ExtraTask_achivement >= GPMissionInfo.TotalExtraItemPick)
                {
                    if (GameObject.Find("GP_Manager").GetComponent<GP_animation>())
                    {
                        GameObject.Find("GP_Manager").GetComponent<GP_animation>().ExtraTaskCompleteHide();
                    }
                    ratesusandlevelcompletesave();

                    Invoke("GameCompleted", 2f);
                    Debug.Log("(allkill = " + PlayerPref.KillEnemy);
                    Invoke("TimeControll", 3);

                }
                if (PlayerPref.ExtraTask_achivement == 0)
                {
                    if (GameObject.Find("GP_Manager").GetComponent<GP_animation>())
                    {
                        GameObject.Find("GP_Manager").GetComponent<GP_animation>().TargetTaskTextShow();
                    }
                }
            }
            else
            {
               ratesusandlevelcompletesave();

                Invoke("GameCompleted", 2f);
                Invoke("TimeControll", 3);
                
            }
        }
    }
    /// <summary>
    /// Queues the rating window only when online and not yet rated. It then unlocks the next
    /// mission if needed. With 3 unlocked and mission 3 done, the count becomes 4; with 5 unlocked
    /// it stays 5. Mission 5 always ends with the count set to 5.
    /// </summary>
    void ratesusandlevelcompletesave ()
    {
        Debug.Log("RAte us window enter");
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            
        }
        else
        {
            Debug.Log("Net Available");
            if (PlayerPrefs.GetInt("IsRate") == 0)
            {
                Debug.Log("Rateus Available");
                StartCoroutine(EnjoyingWindow_in());
            }

        }
        int unlockedLevels = PlayerPrefs.GetInt("Total_unlock_levels");
        if (unlockedLevels <= PlayerPref.MissionNo)
        {
            PlayerPrefs.SetInt("Total_unlock_levels", PlayerPref.MissionNo + 1);
        }
        if (PlayerPref.MissionNo == 5)
        {
            PlayerPrefs.SetInt("Total_unlock_levels", 5);
        }
    }

    /// <summary>
    /// Freezes scaled time; it is scheduled from CheckMissionCompleteCondition.
    /// </summary>
    void TimeControll()
    {
        Time.timeScale = 0;
    }
    /// <summary>
    /// Keeps the best kill count for this mission: the saved value is replaced only by a higher
    /// one.
    /// </summary>
    public void saveTotalEnemiesInMission()
    { 
        if (PlayerPref.KillEnemy > PlayerPrefs.GetInt("Total Enemies Kill In Mission" + PlayerPref.MissionNo))
        {
            PlayerPrefs.SetInt("Total Enemies Kill In Mission" + PlayerPref.MissionNo, PlayerPref.KillEnemy);
        }

    }
    /// <summary>
    /// Adds exactly one kill to the lifetime total per call, whatever KillEnemy holds.
    /// </summary>
    public void SaveTotalEnemiesKillInAllMission()
    {
        int total;
        total = PlayerPrefs.GetInt("Total Enemies Kills In All Missions");
        total++;
        PlayerPrefs.SetInt("Total Enemies Kills In All Missions", total);
        
    }
    /// <summary>
    /// The tally is keyed by PlayerPref.CurrentWeaponName at the moment of the kill.
    /// </summary>
    public void SaveTotalEnemiesKillByWeapon()
    {
        int total;
        total = PlayerPrefs.GetInt("Total Enemies Kills By Weapon " + PlayerPref.CurrentWeaponName);
        total++;
        PlayerPrefs.SetInt("Total Enemies Kills By Weapon " + PlayerPref.CurrentWeaponName,total);
    }
    /// <summary>
    /// Counts any shot type under "Total " plus its name. Only "HeadShot", matched
    /// case-sensitively, also plays the ExtraItemADs headshot animation.
    /// </summary>
    public void SaveTotalHeadShoot(string shottype)
    {
        int total;
        total = PlayerPrefs.GetInt("Total " + shottype);
        total++;
        if (shottype == "HeadShot")
        {
            gameObject.GetComponent<ExtraItemADs>().headshoot_in();
        }
        PlayerPrefs.SetInt("Total " + shottype, total);
        
    }
    /// <summary>
    /// Adds the whole mission timer to the saved lifetime play time. Each call adds the full timer
    /// again, not just the time since the last call.
    /// </summary>
    public void saveTotalTime()
    {
        PlayerPref.TotalTimePlayed = PlayerPrefs.GetFloat("Total Time Played");
        PlayerPref.TotalTimePlayed += timer;
        PlayerPrefs.SetFloat("Total Time Played", PlayerPref.TotalTimePlayed);

    }

    /// <summary>
    /// Sets IsGameOver so Update stops, then shows the complete panel over the hidden HUD. It pays
    /// 12 plus 2 per kill and saves the result, so 7 kills gives "+26". The ad coroutine waits in
    /// real time because this method freezes time at the end.
    /// </summary>
    public void GameCompleted()
    {
        StartCoroutine (showGameoverADs());
        gameObject.GetComponent<Adss>().show_BannerAds();
        AudioListener.volume = 0;
        GPGamePause.music.Pause();
        PlayerPref.IsGameOver = true;
        saveTotalTime();
        GPGameCompleted.Gamecompleted.SetActive(true);
        GPMain.Menu.SetActive(false);
        GPMain.Minimap.SetActive(false);
        GPMain.FPSMenu.SetActive(false);
        GPGameCompleted.Hint.text = hints[UnityEngine.Random.Range(0, hints.Length)];
        GPGameCompleted.TxtQuest.text = "" + PlayerPref.TotalQuest;

        PlayerPref.TotalDoller = PlayerPref.TotalDoller + 12 + PlayerPref.KillEnemy * 2;
        GPGameCompleted.TxtCash.text = "+" + (12 + PlayerPref.KillEnemy * 2);
        PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Skipped when ads have been removed. Random.Range(0, 100) gives 0 to 99, so an odd value
    /// (half the cases) shows a rewarded ad and an even one shows an interstitial.
    /// </summary>
    public void ShowADS()
    {
        if (PlayerPrefs.GetInt("IsRemoveAds") == 0)
        {
            int randomvalue = UnityEngine.Random.Range(0, 100) % 2;
            if (randomvalue == 1)
            {
                gameObject.GetComponent<UnityAdsExample>().ShowRewardedAd(string.Empty);
            }
            else
            {
                gameObject.GetComponent<Adss>().showInterstitial();
            }
        }
    }


    /// <summary>
    /// Redraws the cash, medal, grenade and armor labels from the cached PlayerPref values without
    /// reading PlayerPrefs.
    /// </summary>
    public void Reset()
    {
        GPMain.TxtCash.text = PlayerPref.TotalDoller.ToString() ;
        GPMain.TxtMedal.text = PlayerPref.TotalMedal.ToString();
        GPMain.TxtGarnade.text = PlayerPref.TotalGrenade.ToString("00");
        GPMain.TxtArmor.text = PlayerPref.TotalArmor.ToString("00");
    }

    /// <summary>
    /// Tints the crosshair red; CrossHairColer_white sets it back to white.
    /// </summary>
    public void CrossHairColer_red()
    {
        if (GPMain.crossHair1.GetComponent<Image>().color != Color.red)
        {
            GPMain.crossHair1.GetComponent<Image>().color = Color.red;
        }
        GPMain.crossHair1.GetComponent<Image>().color = Color.red;
    }

    public void CrossHairColer_white()
    {
        GPMain.crossHair1.GetComponent<Image>().color = Color.white;
        if (GPMain.crossHair1.GetComponent<Image>().color != Color.white)
        {
            GPMain.crossHair1.GetComponent<Image>().color = Color.white;
        }
    }

    public void CrossHairHide()
    {
        GPMain.crossHair1.SetActive(false);
    }

    public void CrossHairShow()
    {
        GPMain.crossHair1.SetActive(true);
    }

    /// <summary>
    /// Hides the touch controls and crosshair images at once. After 0.25 s, SetLayerOnAll moves the
    /// current gun to layer 22 and shows the scope image. Setting the slider to 25 also fires
    /// ValueChangeCheck.
    /// </summary>
    public void Zoom_in1()
    {
        GPZoom.MainMenu.SetActive(false);
        GPZoom.Jump.SetActive(false);
        GPZoom.garnade.SetActive(false);
        GPZoom.Gun.SetActive(false);
        GPZoom.MoveInput.SetActive(false);
        StartCoroutine(SetLayerOnAll(22, 0.25f));
        GPZoom.ZoomSlider.value = 25;

        PlayerPref.Fov = (int)GPZoom.ZoomSlider.value;
        GPMain.crossHair1.GetComponent<Image>().enabled = false;
        GPMain.crossCentre.GetComponent<Image>().enabled = false;
        CrossHairHide();
        PlayerPref.IsZoom = true;
    }

    /// <summary>
    /// Undoes Zoom_in1. The controls and crosshair images come back and the gun returns to layer 8,
    /// but crossHair1 is left inactive by CrossHairHide.
    /// </summary>
    public void Zoom_out()
    {
        PlayerPref.IsZoom = false;
        GPZoom.Zoomimage.SetActive(false);
        GPZoom.MainMenu.SetActive(true);
        GPZoom.Jump.SetActive(true);
        GPZoom.garnade.SetActive(true);
        GPZoom.Gun.SetActive(true);
        GPZoom.MoveInput.SetActive(true);
        StartCoroutine(SetLayerOnAll(8, 0f)); 
        GPZoom.WeaponCamera.fieldOfView = 90;
        GPMain.crossHair1.GetComponent<Image>().enabled = true;
        GPMain.crossCentre.GetComponent<Image>().enabled = true;
        CrossHairHide();
    }

    /// <summary>
    /// Uses PlayerPref.CurrentGun as it is after the delay, not as it was when the zoom started.
    /// GetComponentsInChildren with true includes inactive children and the gun itself, so every
    /// part of the model changes layer. Only layer 22 turns on the scope image.
    /// </summary>
    IEnumerator SetLayerOnAll(int layer, float delay)
    {

        yield return new WaitForSeconds(delay);

        GameObject obj = PlayerPref.CurrentGun;
        CrossHairHide();

        obj.layer = layer;
        foreach (Transform t in obj.GetComponentsInChildren<Transform>(true))
        {
            t.gameObject.layer = layer;
        }
        if (layer == 22)
        {
            GPZoom.Zoomimage.SetActive(true);
        }
    }

    /// <summary>
    /// Builds the label as bulletleft/amo, so Amo(30, 12) shows "12/30".
    /// </summary>
    public void Amo(int amo, int bulletleft)
    {
        GPMain.TxtBulletLeft.text = bulletleft + "/" + amo;
    }



    /// <summary>
    /// Hides the banner and restores time before reloading the same scene by name; Start then
    /// resets the mission values.
    /// </summary>
    public void Replay()
    {
        gameObject.GetComponent<Adss>().hide_BannerAds();
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevelName);
    }

    /// <summary>
    /// Undoes Pause: volume goes back to 1, the music resumes through musiconnoff, time is restored
    /// and the pause flag is cleared.
    /// </summary>
    public void Resume()
    {
        AudioListener.volume = 1;
        musiconnoff();
        Time.timeScale = 1;
        PlayerPref.IsGamePause = false;
        gameObject.GetComponent<Adss>().hide_BannerAds();
    }

    public void NextMission()
    {
        gameObject.GetComponent<Adss>().hide_BannerAds();
        // Overwrites the unlock count with the next mission number, even when more missions are
        // already unlocked.
        int nextMission = PlayerPref.MissionNo + 1;
        PlayerPrefs.SetInt("Total_unlock_levels", nextMission);
        PlayerPref.IsComeFromMenu = true;
        info = GameObject.Find("AllMissionInfo").gameObject.GetComponent<AllMissionInfo>();
        PlayerPref.LevelNo = nextMission;
        PlayerPref.MissionNo = nextMission;
        // Missions are numbered from 1 and the info arrays from 0. An AllMissionInfo object must
        // be in the scene, with arrays holding at least nextMission entries.
        PlayerPref.MissionTask = info.MissionTask[nextMission - 1];
        PlayerPref.MissionName = info.MissionName[nextMission - 1];

        PlayerPref.TotalEnemy = info.TotalKillInMission[nextMission - 1];
        Debug.Log("Totalkillenmies==  " + PlayerPref.TotalEnemy);
        // The complete screen froze time, and Time.timeScale persists across scene loads.
        Time.timeScale = 1f;
        // Loads build index nextMission, so mission N's scene must sit at build index N.
        Application.LoadLevel(nextMission);
        PlayerPref.IsComeFromMenu = true;
    }

    /// <summary>
    /// Restores time and adds this mission's timer to the lifetime total, then loads build index 0.
    /// </summary>
    public void Home()
    {
        gameObject.GetComponent<Adss>().hide_BannerAds();
        Time.timeScale = 1;
        saveTotalTime();
        Application.LoadLevel(0);
    }

   /// <summary>
   /// Sets IsGamePause so Update stops, silences audio and picks a hint. Both bottom panels are
   /// hidden first, then only the online or the offline one is shown. Time is frozen last, and the
   /// ad coroutine waits in real time so it still runs.
   /// </summary>
   public void Pause()
    {
        StartCoroutine(showPauseAds());
        gameObject.GetComponent<Adss>().show_BannerAds();
        AudioListener.volume = 0;
        GPGamePause.music.Pause();
        GPGamePause.hint.text= hints[UnityEngine.Random.Range(0, hints.Length)];
        PlayerPref.IsGamePause = true;

        GameObject parentpanel = GPGamePause.Pause.transform.FindChild("Panel").gameObject;
        parentpanel.transform.FindChild("BOTTOM").gameObject.SetActive(false);
        parentpanel.transform.FindChild("BOTTOM_withoutnet").gameObject.SetActive(false);

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            parentpanel.transform.FindChild("BOTTOM_withoutnet").gameObject.SetActive(true);
        }
        else
        {
            parentpanel.transform.FindChild("BOTTOM").gameObject.SetActive(true);
        }
        Time.timeScale = 0;
    }
    /// <summary>
    /// Waits in real time so the ad still appears after GameCompleted has frozen time.
    /// </summary>
    IEnumerator showGameoverADs()
    {
        yield return new WaitForSecondsRealtime(1);
        ShowADS();
    }
    /// <summary>
    /// Makes the same 50/50 ad choice as ShowADS after one real second. A real-time wait is needed
    /// because GameOver sets timeScale to 0 right after starting this.
    /// </summary>
    IEnumerator GameoverAds()
    {
        yield return new WaitForSecondsRealtime(1);
        if (PlayerPrefs.GetInt("IsRemoveAds") == 0)
        {
            int randomvalue = UnityEngine.Random.Range(0, 100) % 2;
            if (randomvalue == 1)
            {
                gameObject.GetComponent<UnityAdsExample>().ShowRewardedAd(string.Empty);
            }
            else
            {
                gameObject.GetComponent<Adss>().showInterstitial();
            }
        }
    }
    /// <summary>
    /// Makes the same ad choice as ShowADS after a 0.5 s real-time wait, because Pause freezes
    /// time.
    /// </summary>
    IEnumerator showPauseAds()
    {
        yield return new WaitForSecondsRealtime(0.5f);
        if (PlayerPrefs.GetInt("IsRemoveAds") == 0)
        {
            int randomvalue = UnityEngine.Random.Range(0, 100) % 2;
            if (randomvalue == 1)
            {
                gameObject.GetComponent<UnityAdsExample>().ShowRewardedAd(string.Empty);
            }
            else
            {
                gameObject.GetComponent<Adss>().showInterstitial();
            }
        }
    }
    /// <summary>
    /// setting and unsetting freeze and restore time for a settings screen without touching the
    /// pause flag.
    /// </summary>
    public void setting()
    {
        Time.timeScale = 0;
    }
    public void unsetting()
    {
        Time.timeScale = 1;
    }
    /// <summary>
    /// Works like GameCompleted, but turns on the camera's ColorCorrectionCurves and shows the
    /// game-over panel. It pays the same 12 plus 2 per kill, so 4 kills gives "+20".
    /// </summary>
    public void GameOver()
    {
        gameObject.GetComponent<Adss>().show_BannerAds();
        AudioListener.volume = 0;
        Camera.main.transform.GetComponent<ColorCorrectionCurves>().enabled = true;
        GPGamePause.music.Pause();
        PlayerPref.IsGameOver = true;
        GPMain.Menu.SetActive(false);
        GPMain.Minimap.SetActive(false);
        GPMain.FPSMenu.SetActive(false);
        GPGameOver.GameOver.SetActive(true);
        GPGameOver.Hint.text = hints[UnityEngine.Random.Range(0, hints.Length)];
        GPGameOver.Quest.text = "" + PlayerPref.TotalQuest;

        PlayerPref.TotalDoller = PlayerPref.TotalDoller +12 + PlayerPref.KillEnemy * 2;
        GPGameOver.Cash.text = "+" + (12 + PlayerPref.KillEnemy * 2);
        PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
        StartCoroutine(GameoverAds());
        Time.timeScale = 0;
    }

    public void healthTextanimate()
    {
        gameObject.GetComponent<ExtraItemADs>().healthfull_in();
    }

    public void magzinefullanimation()
    {
        gameObject.GetComponent<ExtraItemADs>().Resetmagzine();
    }

    /// <summary>
    /// When "music" is 1 the track starts over through Play. Otherwise UnPause resumes it from
    /// where Pause stopped it.
    /// </summary>
    public void musiconnoff()
    {
        if (PlayerPrefs.GetInt("music") == 1)
        {
            GPGamePause.music.Play();
        }
        else
        {
            GPGamePause.music.UnPause();
        }
    }

    /// <summary>
    /// A real-time wait of 2.7 s, which outlasts the 2 s delay before GameCompleted freezes time.
    /// </summary>
    IEnumerator EnjoyingWindow_in()
    {
        yield return new WaitForSecondsRealtime(2.7f);
        gameObject.GetComponent<ExtraItemADs>().EnjoyingWindwoAnimate_in();
    }
    public void EnjoyingWindow_out()
    {
        gameObject.GetComponent<ExtraItemADs>().EnjoyingWindwoAnimate_out();
    }
    /// <summary>
    /// Marks the player as rated, so ratesusandlevelcompletesave stops queueing the window. It then
    /// opens the Google Play page built from the app's bundle identifier.
    /// </summary>
    public void RateUs(string url)
    {

        PlayerPrefs.SetInt("IsRate", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
        gameObject.GetComponent<ExtraItemADs>().RateusAnimate_out();
    }







}
