/*
 * Provides extension helpers for Transform and GameObject: local transform reset, recursive layer
 * assignment, get-or-add of a component and a breadth-first search for a descendant by name.
 * Static scratch fields and the search queue are shared by every call.
 */
using System.Collections.Generic;
using UnityEngine;


public static class DortanorMonoUtil
{
    private static Vector3 vec;
    private static Quaternion quat;

    public static void ResetLocal(this Transform tr)
    {
        vec.Set(0, 0, 0);
        tr.localPosition = vec;

        // (0, 0, 0, 1) is the identity quaternion, meaning no rotation.
        quat.Set(0, 0, 0, 1);
        tr.localRotation = quat;

        vec.Set(1, 1, 1);
        tr.localScale = vec;
    }
    public static void ResetLocal(this Transform tr, Transform parent)
    {
        // Assigning parent keeps the world pose, but the reset that follows zeroes the local
        // values, so the object ends at the parent's origin with unit scale.
        tr.parent = parent;
        tr.ResetLocal();
    }
    public static void SetLayer(this GameObject obj, int layer)
    {
        if (obj != null)
        {
            obj.layer = layer;
            Transform tran = obj.transform;
            for (int i = 0; i < tran.childCount; i++)
            {
                // Recursion reaches every descendant, not just the direct children.
                SetLayer(tran.GetChild(i).gameObject, layer);
            }
        }
    }
    public static T GetComponentOrAdd<T>(this GameObject obj) where T : Component
    {
        T com = obj.GetComponent<T>();
        if (com == null)
        {
            com = obj.AddComponent<T>();
        }
        return com;
    }
    private static Queue<Transform> transQueue = new Queue<Transform>();

    /// <summary>
    /// The search is breadth-first, so the shallowest match wins, and the first in child order wins
    /// among matches at the same depth. The root itself is never compared.
    /// </summary>
    public static Transform FindAllChild(this Transform trans, string findName)
    {
        if (trans == null) return null;
        transQueue.Clear();
        transQueue.Enqueue(trans);
        while (transQueue.Count > 0)
        {
            Transform topTrans = transQueue.Dequeue();
            int childCount = topTrans.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Transform child = topTrans.GetChild(i);
                if (child.name == findName)
                {
                    // Clearing before the early return leaves the shared queue empty for the next
                    // call.
                    transQueue.Clear();
                    return child;
                }
                else
                {
                    transQueue.Enqueue(child);
                }
            }
        }
        transQueue.Clear();
        return null;
    }
}
