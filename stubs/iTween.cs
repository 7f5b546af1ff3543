// Stand-in for the iTween plug-in: straight lines between the path's nodes.
using UnityEngine;

/// <summary>
/// Stop is empty here, whereas iTween's Stop halts the object's running tweens.
/// </summary>
public class iTween
{
    public static Vector3 PointOnPath(Transform[] path, float percent)
    {
        float along = percent * (path.Length - 1);
        int node = System.Math.Min((int)along, path.Length - 2);
        return path[node].position + (path[node + 1].position - path[node].position) * (along - node);
    }
    public static void PutOnPath(GameObject target, Transform[] path, float percent) => target.transform.position = PointOnPath(path, percent);
    public static void Stop(GameObject target) { }
}
