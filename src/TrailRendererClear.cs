/*
 * Stops a TrailRenderer from showing a stale trail when its object is re-enabled sooner than the
 * trail lifetime after being disabled. It does this by briefly shrinking the trail time and
 * restoring it in Update.
 */
using UnityEngine;


public class TrailRendererClear : MonoBehaviour
{

    private float hideTime = 0;

    private TrailRenderer rend;
    private float time;
    private bool isUpdate = false;


    void Awake()
    {
        rend = GetComponent<TrailRenderer>();
        if (rend == null)
        {
            this.enabled = false;
            return;
        }
        time = rend.time;
        isUpdate = false;
    }

    void OnEnable()
    {
        if (Time.time - hideTime < time)
        {
            rend.time = 0.01f;
            isUpdate = true;
            // Shifts hideTime so Update restores the time about 0.02 s later. For example, with
            // time 2 at Time.time 10, hideTime becomes 8.02 and the time is restored after 10.02.
            hideTime = Time.time - time + 0.02f;
        }
    }
    void OnDisable()
    {
        isUpdate = false;
        hideTime = Time.time;
    }
    void Update()
    {
        if (isUpdate)
        {
            if (Time.time - hideTime > time)
            {
                rend.time = time;
                isUpdate = false;
            }
        }
    }
}
