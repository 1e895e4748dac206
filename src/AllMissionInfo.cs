using UnityEngine;

/// <summary>
/// Every mission's task, name and enemy total, from index 0 for mission 1.
/// </summary>
public class AllMissionInfo : MonoBehaviour
{
    public string[] MissionTask;
    public string[] MissionName;
    public int[] TotalKillInMission;
}
