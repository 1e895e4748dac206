using UnityEngine;

/// <summary>
/// Moves the extra-task-complete text out and the target-task text in.
/// </summary>
public class GP_animation : MonoBehaviour
{
    public GAui ExtraTaskComplete, TargetTaskText;

    public void ExtraTaskCompleteHide() { ExtraTaskComplete.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren); }
    public void TargetTaskTextShow() { TargetTaskText.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren); }
}
