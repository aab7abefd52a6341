/*
 * Checks the cases around the main paths: touches with the wrong tag, the hit that brings up the
 * dead screen, pausing with one enemy already hidden, and the player entering the skeleton zone
 * while Enemy is hidden.
 */
using UnityEngine;
using Xunit;

// The branches the jobs rest on.
public class BranchTests : SceneTest
{
    [Fact]
    public void TouchesWithOtherTagsChangeNothing()
    {
        var attack = Add<EnemyAttack>();
        var medkit = Add<Medkit>();
        // Step returns -1 at once: the coroutine ended without a wait, so a Medkit touch was not
        // taken as a hit.
        Assert.Equal(-1f, Step(attack.OnTriggerEnter(Touch("Medkit"))));
        medkit.OnTriggerEnter(Touch("Enemy"));
        Assert.Equal(1f, attack.Healthbar.fillAmount);
        Shown(attack.HurtTexture, attack.Enemy, attack.EnemyLast, medkit.Medkit1, medkit.Medkit2);
    }

    [Fact]
    public void DeadScreenShowsOnlyWhenHealthReachesDeadValue()
    {
        var attack = Add<EnemyAttack>();
        Set(false, attack.DeadScreen);
        // Going by the quarter a hit costs in JobTests, three hits leave 0.25 and the fourth
        // brings the health to 0.
        for (var hit = 0; hit < 3; hit++) Step(attack.OnTriggerEnter(Touch("Enemy")));
        attack.Update();
        Hidden(attack.DeadScreen);
        Step(attack.OnTriggerEnter(Touch("Enemy")));
        attack.Update();
        Shown(attack.DeadScreen);
    }

    [Fact]
    public void PauseAndResumeSkipAnInactiveEnemysNavigation()
    {
        var pause = Add<PauseMenu2>();
        var resume = Add<ResumeGame2>();
        var first = pause.Enemy.AddComponent<NavMeshAI>();
        var last = pause.EnemyLast.AddComponent<NavMeshAI>();
        pause.Enemy.AddComponent<NavMeshAgent>();
        pause.EnemyLast.AddComponent<NavMeshAgent>();
        Set(false, pause.EnemyLast);
        pause.OnMouseDown();
        Assert.False(first.enabled);
        Assert.True(last.enabled);
        // Turned off by hand, so a resume that switched it back on would fail the check below.
        last.enabled = false;
        resume.OnMouseDown();
        Assert.True(first.enabled);
        Assert.False(last.enabled);
    }

    [Fact]
    public void SkeletonStaysWhenPlayerEntersWithoutEnemy()
    {
        var trigger = Add<SkeletonTrigger>();
        Set(false, trigger.Enemy);
        trigger.OnTriggerEnter(Touch("Player"));
        Shown(trigger.SkeletonObject);
    }
}
