using UnityEngine;


// Grenade that reports its sources when its lifetime runs out
public class InheritedGrenade : vp_Grenade
{
    vp_Timer.Handle Timer = new vp_Timer.Handle();

    void OnDestroy()
    {
        // Cancels the pending timer so its callback cannot run after this object is destroyed.
        Timer.Cancel();
    }



    void Start()
    {
        vp_Timer.In(LifeTime, delegate
        {
            // Receivers get both the source and the original source, and having no receiver is
            // allowed.
            transform.SendMessage("DieBySources", new Transform[] { m_Source, m_OriginalSource }, SendMessageOptions.DontRequireReceiver);
        }, Timer);
    }


}
