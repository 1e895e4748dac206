// Stand-in for the GUI animation asset (not served by any registry): GUIAnimSystem and GAui, whose
// moves show or hide their object at once instead of animating it.
using UnityEngine;
using UnityEngine.UI;

public class GUIAnimSystem : MonoBehaviour
{
    public enum eGUIMove { Self, SelfAndChildren }

    private static GUIAnimSystem instance;
    public bool m_AutoAnimation = true;

    public static GUIAnimSystem Instance => instance ? instance : (instance = new GameObject("GUIAnimSystem").AddComponent<GUIAnimSystem>());

    /// <summary>Sets whether the canvas takes input.</summary>
    public void SetGraphicRaycasterEnable(Canvas canvas, bool enable)
    {
        canvas.GetComponent<GraphicRaycaster>().enabled = enable;
    }
}

public class GAui : MonoBehaviour
{
    public void MoveIn(GUIAnimSystem.eGUIMove mode) => gameObject.SetActive(true);
    public void MoveOut(GUIAnimSystem.eGUIMove mode) => gameObject.SetActive(false);
}
