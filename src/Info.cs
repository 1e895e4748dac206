/*
 * Runs a timed mission intro. newsd plays music and animates the title and skip button in. It
 * shows the simple mission info after skiptime seconds and destroys this object one second later,
 * unless skipinfo cancels the pending info.
 */
using UnityEngine;
using UnityEngine.UI;
public class Info : MonoBehaviour
{
    public Canvas m_Canvas;
    public GAui title, skip;
    public AudioSource music;
    public GameObject Missioninfosimple;
    /// <summary>
    /// In seconds: the default 20 shows the info at 20 s and destroys the object at 21 s.
    /// </summary>
    public int skiptime=20;
    void Start()
    {
        GUIAnimSystem.Instance.SetGraphicRaycasterEnable(m_Canvas, true);
    }

    void Awake()
    {
        if (this.enabled == true)
        {
            GUIAnimSystem.Instance.m_AutoAnimation = false;
        }
    }
    public void newsd()
    {
        Invoke("startotherinfo", skiptime);
        music.Play();
        title.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
        skip.MoveIn(GUIAnimSystem.eGUIMove.Self);
        Destroy(this.gameObject, skiptime + 1);
    }
    public void startotherinfo()
    {
        Missioninfosimple.SetActive(true);
    }
    public void skipinfo()
    {
        CancelInvoke("startotherinfo");
    }
}
