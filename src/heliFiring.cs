/*
 * Makes an enemy turn toward the player and fire bullets in bursts while it is within 150
 * horizontal units, and shakes this object's transform once. Update runs the attack using the
 * previous frame's range flag, then recomputes that flag. Each burst is followed by a five-second
 * pause, and each pause end raises the shared static hit counter.
 */
using UnityEngine;

public class heliFiring : MonoBehaviour {

    /// <summary>
    /// Input Object Information : Reference 
    /// </summary>
    public Transform Player;
    public Transform enemy;

    /// <summary>
    /// local variables for Attacting 
    /// </summary>
    private bool IsAttacking;
    public GameObject Bullet;
    public Transform SpawnPoint;
    private float fireRate = 0.5f;

    private Vector3 Distance;
    private float DistanceFrom;
    private float nextFire;
    private int fireShots;
	public static bool isCameraShake;
    public static float hitCountVal = 0;
    private Quaternion originRotation;
    private float shake_decay;
    private float shake_intensity;
    private Vector3 originPosition;

	void Start ()
	{
        // One shake starts three seconds after Start, and nothing else here schedules Shake.
        Invoke("Shake", 3);
	}
	// Update is called once per frame
	void Update ()
	{
		Attacking ();
		// Setting y to zero before taking the magnitude makes the range check horizontal, so an
		// offset of (30, 100, 40) gives 50.
		Distance = enemy.position - Player.position;
		Distance.y = 0.0f;
		DistanceFrom = Distance.magnitude;
		Distance /= DistanceFrom;
        if (DistanceFrom < 150)
        {
            IsAttacking = true;    
        }
        else
        {
            IsAttacking = false;
        }
        if (shake_intensity > 0)
        {
            transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
            // The decay is subtracted once per frame, so the starting 0.3 at 0.002 lasts about 150
            // frames before the saved pose is restored.
            shake_intensity -= shake_decay;
            if (shake_intensity <= 0)
            {
                transform.position = originPosition;
                transform.rotation = originRotation;
            }
        }
    }

    private void Shake()
    {
        originPosition = transform.position;
        originRotation = transform.rotation;
        shake_intensity = 0.3f;
        shake_decay = 0.002f;
    }

 	public void Attacking ()
	{
        
        if (IsAttacking)
        {
            enemy.LookAt(Player);
            if (Time.time > nextFire)
            {
                fireShots++;
                // Five shots fire per burst. From the sixth attempt on, fireShots keeps growing
                // and every attempt returns early, so firing stays halted until setBoolForFire
                // resets the count.
                if (fireShots > 5)
                {
                    IsAttacking = false;
                    isCameraShake = false;
                    // This check stops the repeated attempts during the pause from queuing extra
                    // resets.
                    if (IsInvoking("setBoolForFire"))
                        return;
                    Invoke("setBoolForFire", 5);
                    return;
                }
                nextFire = Time.time + fireRate;
                GameObject bulletInstance = Instantiate(Bullet, SpawnPoint.position, SpawnPoint.rotation);
                print("tag of object ??" + bulletInstance.gameObject.tag);
                bulletInstance.transform.forward = SpawnPoint.forward * 5000;
            }
        }
	}

	

    private void setBoolForFire()
    {
        IsAttacking = true;
        isCameraShake =  true;
        fireShots = 0;
        hitCountVal += 0.05f;
    }
}
