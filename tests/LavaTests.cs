/*
 * Checks the lava scene by building it, playing set spans of time and counting components of each
 * type across every scene object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LavaTests
{
    static T[] All<T>() => Player.scene.SelectMany(obj => obj.components.OfType<T>()).ToArray();

    [Fact]
    public void SpawnerDropsLavaThenGoes()
    {
        LavaScene.Build(1, 3.5f, true);
        Player.Run(4);
        // With delay 1 and destroy time 3.5, four seconds of play are expected to leave three lava
        // copies and no spawner.
        Assert.Equal((3, 0), (All<ParticalControl>().Length, All<PrefabSpawner>().Length));
    }

    [Theory, InlineData(true), InlineData(false)]
    public void LavaRunsItsTimeline(bool pomp)
    {
        LavaScene.Build(0, 0.01f, pomp);
        Player.Run(6.5f);
        var emit = All<ParticleEmitter>().Single();
        Assert.Equal((1, 4f), (All<Materialfade>().Length, emit.minEmission));
        // Without pomp there is no Rigidbody, so the null-conditional falls back to 0, which
        // matches the expected drag.
        Assert.Equal(pomp ? 0.15f : 0, emit.GetComponent<Rigidbody>()?.drag ?? 0);
        Player.Run(13);
        Assert.Equal((3, 0f, 0f, true), (All<Materialfade>().Length, emit.minEmission, emit.maxEmission, emit.GetComponent<ParticleAnimator>().autodestruct));
    }

    [Fact]
    public void ChunkFadesDownUpAndAgain()
    {
        LavaScene.Build(0, 0.01f, true);
        Player.Run(300);
        var chunk = All<Materialfade>()[0];
        Assert.True(chunk.Grow);
        Player.Run(500);
        Assert.Equal((false, true), (chunk.gameObject.activeSelf, chunk.GetComponent<Renderer>().material.GetFloat("_Cutoff") >= 1));
        // Reactivating the inactive chunk makes the stub call its OnEnable, which is expected to
        // set Grow back to true and the cutoff to 0.995.
        chunk.gameObject.SetActive(true);
        Assert.Equal((true, 0.995f), (chunk.Grow, chunk.cutOffValue));
    }
}
