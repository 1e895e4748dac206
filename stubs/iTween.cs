// Stand-in for the iTween tweening asset (not served by any registry): Hash and ValueTo only.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private float from, to, time;
    private string onupdate, oncomplete;
    private double elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Moves a value from "from" to "to" over "time" seconds of scaled time, linearly, sending
    /// "onupdate" with the value to the target every frame and "oncomplete" once at the end.</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = Convert.ToSingle(args["from"]);
        tween.to = Convert.ToSingle(args["to"]);
        tween.time = Convert.ToSingle(args["time"]);
        tween.onupdate = (string)args["onupdate"];
        tween.oncomplete = (string)args["oncomplete"];
    }

    private void Update()
    {
        elapsed = Math.Min(elapsed + Time.deltaTime, time);
        gameObject.SendMessage(onupdate, from + (to - from) * (float)(elapsed / time));
        if (elapsed < time)
            return;
        gameObject.SendMessage(oncomplete);
        Destroy(this);
    }
}
