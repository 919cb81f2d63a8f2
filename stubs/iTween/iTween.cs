// Replacement for the iTween tweening library (asset store), ValueTo only: the value runs linearly
// from "from" to "to" over "time" seconds of game time, sent each frame to the target's "onupdate"
// method, then "oncomplete" is sent. A frozen game (timeScale 0) freezes the tween.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    float from, to, time, elapsed;
    string onupdate, oncomplete;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.from = Convert.ToSingle(args["from"]);
        tween.to = Convert.ToSingle(args["to"]);
        tween.time = Convert.ToSingle(args["time"]);
        tween.onupdate = args["onupdate"] as string;
        tween.oncomplete = args["oncomplete"] as string;
    }

    void Update()
    {
        if (Time.deltaTime == 0) return;
        elapsed += Time.deltaTime;
        float done = time > 0 ? Mathf.Clamp(elapsed / time, 0f, 1f) : 1f;
        if (onupdate != null) gameObject.SendMessage(onupdate, from + (to - from) * done);
        if (done < 1f) return;
        if (oncomplete != null) gameObject.SendMessage(oncomplete);
        Destroy(this);
    }
}
