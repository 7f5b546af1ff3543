/*
 * Moves this object each frame along an iTween spline through the path transforms, facing slightly
 * ahead. Once a non-looping mover reaches 0.9, it sets a static flag that halts every instance.
 */
using UnityEngine;

public class BazerPath : MonoBehaviour
{
    public Transform[] path;
    public float percentage;
    public bool loop = true;
    public float speed = 0f;
    public int soldierNo = 1;
    int isMoveNo = 1;
    public static bool isStopPath1 = false, isStopPath2 = false;
    public static bool stopItween =false;
    private void Start()
    {

    }
    void Update()
    {
        if (gameObject != null){
            if (!isStopPath1)
            {
                // Advances per frame, not per second.
                percentage += speed;
                iTween.PutOnPath(this.gameObject, path, percentage);
                // Aims at the point 0.05 further along.
                transform.LookAt(iTween.PointOnPath(path, percentage + .05f));
                // Treats 0.9 as the end of the path.
                if (percentage >= .9f)
                {
                    if (loop)
                        this.percentage = 0f;
                    else{
                        iTween.Stop(this.gameObject);
                        isStopPath1 = true;
                    }
                }
            }
        }
    }
}
