/*
 * Builds a lava scene and plays it to 1, 2, 4 and on up to 1024 seconds. After each span it prints
 * one line per scene object: the lava emitter values, the chunk cutoff and active state, or a
 * spawner line.
 */
using System;
using UnityEngine;

LavaScene.Build(2, 5, true);
for (int t = 1; t <= 1024; t *= 2)
{
    // Time.time carries over between runs, so t minus it plays only the remainder; going from 2 s
    // to t = 4 plays 2 s, which is 100 steps of 0.02 s.
    Player.Run(t - Time.time);
    Console.WriteLine($"{t} s");
    foreach (var obj in Player.scene)
        Console.WriteLine(obj.GetComponent<ParticleEmitter>() is { } emit
            ? $"  lava: {emit.minEmission}-{emit.maxEmission}, drag {obj.GetComponent<Rigidbody>().drag}, autodestruct {obj.GetComponent<ParticleAnimator>().autodestruct}"
            : obj.GetComponent<Renderer>() is { } renderer
            ? $"  chunk: {renderer.material.GetFloat("_Cutoff")}, active {obj.activeSelf}"
            : "  spawner");
}

public static class LavaScene
{
    public static void Build(float delayer, float destroytime, bool pomp)
    {
        // The scene list is static, so clearing it drops objects from any earlier build; chunk and
        // lava are never added, so they never step and serve only as originals for copies.
        Player.scene.Clear();
        var chunk = new GameObject();
        chunk.AddComponent<Renderer>();
        chunk.AddComponent<Materialfade>();
        var lava = new GameObject();
        lava.AddComponent<ParticleEmitter>();
        lava.AddComponent<ParticleAnimator>();
        if (pomp) lava.AddComponent<Rigidbody>();
        var control = lava.AddComponent<ParticalControl>();
        control.LAVA1small = [chunk];
        control.timeext = 1;
        control.Pomp = pomp;
        var spawner = new GameObject().AddComponent<PrefabSpawner>();
        spawner.LAVA1 = [lava];
        spawner.Delayer = delayer;
        spawner.destroytime = destroytime;
        Player.scene.Add(spawner.gameObject);
    }
}
