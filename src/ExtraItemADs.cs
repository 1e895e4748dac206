/*
 * Each method moves one GAui field in or out together with its children, and RateusAnimate_out
 * only forwards to EnjoyingWindwoAnimate_out; calling a method whose field is still null throws a
 * NullReferenceException.
 */
using UnityEngine;

/// <summary>
/// Moves the HUD's pop-ups and the rate-us window in and out.
/// </summary>
public class ExtraItemADs : MonoBehaviour
{
    public GAui armorPick, headshoot, healthfull, magzinefull, EnjoyingWindow;

    public void armorPick_in() { armorPick.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren); }
    public void headshoot_in() { headshoot.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren); }
    public void healthfull_in() { healthfull.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren); }
    /// <summary>
    /// Despite its name, it moves magzinefull in, like the _in methods.
    /// </summary>
    public void Resetmagzine() { magzinefull.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren); }
    public void EnjoyingWindwoAnimate_in() { EnjoyingWindow.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren); }
    public void EnjoyingWindwoAnimate_out() { EnjoyingWindow.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren); }
    public void RateusAnimate_out() { EnjoyingWindwoAnimate_out(); }
}
