// The start: builds a scene and plays the engine's frames for twenty seconds.
using UnityEngine;

public static class Example
{
    public static void Main()
    {
        // Places each Transform on the ground plane, at y = 0.
        Transform At(float x, float z) => new() { position = new(x, 0, z) };
        var heli = new heliFiring { Player = At(99, 0), Bullet = new() };
        // The enemy and the spawn point share the heli's own Transform, so they move with it.
        heli.enemy = heli.SpawnPoint = heli.transform;
        var soldier = new BazerPath { speed = 0.005f, path = new[] { At(0, 0), At(9, 0), At(9, 9) } };
        var ads = new UnityAdsSample();
        ads.ShowUnityVideo();
        for (int frame = 1; frame <= 400; frame++)
        {
            MonoBehaviour.Frame(0.05f, soldier, heli, ads);
            // Prints every 20th frame, which is once per simulated second at 0.05 s a frame.
            if (frame % 20 == 0)
                MonoBehaviour.print($"soldier {soldier.transform.position} heli {heli.transform.position} {heliFiring.hitCountVal}");
        }
    }
}
