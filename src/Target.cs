using UnityEngine;

/// <summary>
/// Hands each kill on to the mission's hostages, passing over one already destroyed.
/// </summary>
public class Target : MonoBehaviour
{
    public Hostage[] hostages;

    public void checkClearArea()
    {
        foreach (Hostage hostage in hostages)
        {
            if (hostage)
                hostage.Rescue_hostage();
        }
    }
}
