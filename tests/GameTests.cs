/*
 * Drives a Host frame by frame with chosen keys and checks running speed, camera offset, score
 * text, jump and drop velocities, cactus placement, and which scene loads or when quit is
 * requested. xUnit makes a new instance, hence a fresh Host, for each test.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    Host host = new Host();

    /// <summary>
    /// The same keys go in every frame, so a held key counts as newly pressed each time.
    /// </summary>
    void Play(int frames, string keys = "")
    {
        for (int i = 0; i < frames; i++)
        {
            host.Frame(keys);
        }
    }

    [Fact]
    public void RunMovesRightFasterAndScores()
    {
        Movements m = host.movements;
        Play(60);
        Assert.Equal(2f + 29.5f * m.increment, host.player.position.x, 4);
        Assert.Equal(host.player.position.x + 4.14f, m.cam.position.x, 4);
        Assert.Equal("Punti: 2", m.text.text);
    }

    [Fact]
    public void SpaceJumpsFromTheGroundOnlyAndLeftShiftDrops()
    {
        Play(1, "Space");
        Play(10);
        float v = host.rb.velocity.y;
        // A second Space ten frames later must not raise vertical speed, as gravity alone should
        // keep lowering it.
        Play(1, "Space");
        Assert.True(host.rb.velocity.y < v);
        Play(1, "LeftShift");
        Assert.True(host.rb.velocity.y < v - 14f);
    }

    [Fact]
    public void CourseIsLaidAtStartAndMovesOnPastThePlayer()
    {
        for (int n = 0; n < 50; n++)
        {
            host = new Host();
            Transform[] cactus = host.map.cactus;
            for (int i = 1; i < cactus.Length; i++)
            {
                Assert.InRange(cactus[i].position.x - cactus[i - 1].position.x, 7.8125f, 21f);
                Assert.InRange(cactus[i].localScale.y, 0.3f, 0.75f);
            }
            float last = cactus[^1].position.x;
            // Moving the first cactus behind the player should make one frame place it after the
            // last one.
            cactus[0].position.x = -13f;
            Play(1);
            Assert.InRange(cactus[0].position.x - last, 8.75f, 21f);
        }
    }

    [Fact]
    public void FinishCactusGameOverAndEscapeLoadTheirScenes()
    {
        host.player.position.x = 4891f;
        Play(1, "Escape");
        Assert.Equal(2, host.scene);
        Assert.True(Application.quitRequested);
        // A fresh host resets the static quit flag set just above.
        host = new Host();
        Play(400);
        Assert.Equal(1, host.scene);
        Play(1, "Escape");
        Assert.True(Application.quitRequested);
        Play(1, "Space");
        Assert.Equal(0f, host.player.position.x);
    }
}
