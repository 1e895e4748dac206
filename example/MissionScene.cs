// Builds the mission scene in code, as the engine would load it: the start and the tests use it.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class MissionScene
{
    /// <summary>Resets the engine and the game's state, then loads mission 1 as the menu would.</summary>
    public static void Begin()
    {
        EngineHost.Reset();
        foreach (FieldInfo field in typeof(PlayerPref).GetFields())
            field.SetValue(null, null);
        EngineHost.Loader = Load;
        Application.LoadLevel(1);
        PlayerPref.MissionNo = 1;
        PlayerPref.TotalEnemy = GameObject.Find("AllMissionInfo").GetComponent<AllMissionInfo>().TotalKillInMission[0];
    }

    /// <summary>Builds the level of a build index; level 0, the menu, is not part of this code.</summary>
    public static void Load(int level)
    {
        if (level == 0)
        {
            Console.WriteLine("Level 0 (the menu) loaded");
            return;
        }
        GameObject manager = new GameObject("GP_Manager");
        GP_manager gp = manager.AddComponent<GP_manager>();
        gp.is_apply_change = true;
        gp.hints = new[] { "Aim for the head.", "Reload behind cover.", "Throw a grenade at a group." };
        GameObject pause = Make("Pause", manager.transform);
        gp.GPGamePause = new GP_manager.GP_GamePause { Pause = pause };
        gp.GPMain = new GP_manager.GP_MainC { Pause = pause };
        gp.info = new GameObject("AllMissionInfo").AddComponent<AllMissionInfo>();
        gp.info.MissionTask = new[] { "Clear the camp", "Free the hostage", "Defuse the bomb", "Hold the bridge", "Take the base" };
        gp.info.MissionName = new[] { "Camp", "Village", "Station", "Bridge", "Base" };
        gp.info.TotalKillInMission = new[] { 3, 4, 5, 6, 8 };
        Fill(gp, manager.transform);
        foreach (string part in new[] { "crossHair1", "crossCentre" })
            Find(part).AddComponent<Image>();
        Make("bar_simple", gp.GPMain.powerbar.transform).AddComponent<Image>();
        Make("bar_glow", gp.GPMain.powerbar.transform).AddComponent<Image>();
        Transform panel = Make("Panel", pause.transform).transform;
        Make("BOTTOM", panel);
        Make("BOTTOM_withoutnet", panel);
        Fill(manager.AddComponent<ExtraItemADs>(), manager.transform);
        Fill(manager.AddComponent<GP_animation>(), manager.transform);
        Target target = manager.AddComponent<Target>();
        manager.AddComponent<Adss>();
        manager.AddComponent<UnityAdsExample>();

        GameObject player = new GameObject("FPS Player");
        player.AddComponent<FPSPlayer>().WeaponEffectsComponent = player.AddComponent<WeaponEffects>();
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 1.6f, 0);
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraControl>().playerObj = player;
        camera.AddComponent<ColorCorrectionCurves>().enabled = false;

        GameObject gun = new GameObject("Rifle") { layer = 8 };
        Make("Scope", gun.transform).layer = 8;
        Make("Magazine", gun.transform).layer = 8;
        PlayerPref.CurrentGun = gun;

        GameObject hostageObject = new GameObject("Hostage");
        hostageObject.AddComponent<NavMeshAgent>();
        hostageObject.AddComponent<Animator>();
        Hostage hostage = hostageObject.AddComponent<Hostage>();
        hostage.Player = player.transform;
        Fill(hostage, null);
        hostage.Target.position = new Vector3(8, 0, 0);
        target.hostages = new[] { hostage };

        GameObject intro = new GameObject("Info");
        Info info = intro.AddComponent<Info>();
        Fill(info, intro.transform);
        info.m_Canvas.gameObject.AddComponent<GraphicRaycaster>().enabled = false;

        foreach (string hidden in new[] { "Pause", "Gamecompleted", "GameOver", "Zoomimage", "GlowArmor", "healthanimation", "bar_glow", "Missioninfosimple" })
            Find(hidden).SetActive(false);
    }

    /// <summary>Makes an object for each empty serialized field of the holder (the engine's part when it
    /// loads a scene): a GameObject, or one holding the field's component, or a group for a nested
    /// serialized class, filled in turn; a GAui starts moved out.</summary>
    private static void Fill(object holder, Transform parent)
    {
        foreach (FieldInfo field in holder.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            object value = field.GetValue(holder);
            if (!type.IsNested && (value != null || !typeof(UnityEngine.Object).IsAssignableFrom(type)))
                continue;
            GameObject part = Make(field.Name, parent);
            part.SetActive(type != typeof(GAui));
            if (value == null)
            {
                value = type.IsNested ? Activator.CreateInstance(type)
                    : type == typeof(GameObject) ? part
                    : type == typeof(Transform) ? part.transform
                    : (object)part.AddComponent(type);
                field.SetValue(holder, value);
            }
            if (type.IsNested)
                Fill(value, part.transform);
        }
    }

    private static GameObject Make(string name, Transform parent)
    {
        GameObject part = new GameObject(name);
        part.transform.parent = parent;
        return part;
    }

    /// <summary>The first object of the scene with that name, active or not.</summary>
    public static GameObject Find(string name) => EngineHost.objects.Find(o => o.name == name);
}
