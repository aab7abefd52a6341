/*
 * Calls each script as the engine would, through Start, Update, OnMouseDown and OnTriggerEnter,
 * and steps returned coroutines with Step, which gives each wait in seconds or -1 at the end.
 * SceneTest gives each test a fresh scene and fills fields by name, but Time, Input, Cursor,
 * AudioListener and RenderSettings are static and kept between tests, so a test sets any of them
 * whose earlier value matters.
 */
using UnityEngine;
using Xunit;

// One test a job, the scripts called as the engine calls them.
public class JobTests : SceneTest
{
    [Fact]
    public void LightSwitchesSetAmbientAndSwapLightAndDark()
    {
        var dark = Add<AmbientLighting1>();
        var light = Add<AmbientLighting2>();
        // Hidden first, so the Shown check below proves the switch revealed it.
        Set(false, dark.DarkA);
        dark.OnMouseDown();
        // Without a precision argument the floats must match exactly.
        Assert.Equal(0.355f, RenderSettings.ambientIntensity);
        Hidden(dark.LightA);
        Shown(dark.DarkA);
        light.OnMouseDown();
        Assert.Equal(0.262f, RenderSettings.ambientIntensity);
        Hidden(light.DarkA);
        Shown(light.LightA);
    }

    [Fact]
    public void MusicFadesFromFullVolume()
    {
        var fade = Add<AudioFade>();
        // The source must exist before Start, which puts track1 on it.
        var source = fade.gameObject.AddComponent<AudioSource>();
        fade.track1 = new AudioClip();
        fade.Start();
        Assert.Same(fade.track1, source.clip);
        Time.deltaTime = 0.5f;
        fade.Update();
        // Volume falls 0.05 per Update at a deltaTime of 0.5, 0.1 per second: 1 to 0.95 to 0.9,
        // compared to four places.
        Assert.Equal(0.95f, source.volume, 4);
        fade.Update();
        Assert.Equal(0.9f, source.volume, 4);
    }

    [Fact]
    public void CameraPitchFollowsMouseYWithinMax()
    {
        var look = Add<CameraC>();
        // Start copies this into localEulerAngles, as the next assert checks.
        look.v3Rotate = new Vector3(10, 20, 0);
        look.Start();
        Assert.Equal(new Vector3(10, 20, 0), look.transform.localEulerAngles);
        Input.SetAxis("Mouse Y", 2);
        Time.deltaTime = 0.1f;
        look.Update();
        // These numbers fit a rate of 45 a second per unit of axis: 10 + 2 × 0.1 × 45 = 19, while
        // yaw keeps 20.
        Assert.Equal(19f, look.transform.localEulerAngles.x, 4);
        Assert.Equal(20f, look.transform.localEulerAngles.y);
        Time.deltaTime = 1;
        look.Update();
        // A full second would add 90 and reach 109, so 50 here is the ceiling the pitch is held
        // at.
        Assert.Equal(50f, look.transform.localEulerAngles.x);
    }

    [Fact]
    public void EnemyTurnsToPlayerAndStepsTowardUntilMinDist()
    {
        var enemy = Add<EnemyAI>();
        // The player sits at the origin, 10 away; the forward of (-0.6, 0, -0.8) points at it, and
        // the 2 units gained in 0.5 s leave 8.
        enemy.transform.position = new Vector3(6, 0, 8);
        Time.deltaTime = 0.5f;
        enemy.Update();
        Assert.Equal(-0.6f, enemy.transform.forward.x, 4);
        Assert.Equal(-0.8f, enemy.transform.forward.z, 4);
        Assert.Equal(8f, Vector3.Distance(enemy.transform.position, enemy.Player.position), 4);
        enemy.transform.position = new Vector3(4, 0, 0);
        enemy.Update();
        // At 4 units it stays put yet still turns to face the player.
        Assert.Equal(new Vector3(4, 0, 0), enemy.transform.position);
        Assert.Equal(-1f, enemy.transform.forward.x, 4);
    }

    [Fact]
    public void AgentHeadsForPlayer()
    {
        var navigation = Add<NavMeshAI>();
        var agent = navigation.gameObject.AddComponent<NavMeshAgent>();
        // Update copies the transform's position, not the transform itself.
        navigation.Player.position = new Vector3(3, 0, 4);
        navigation.Update();
        Assert.Equal(new Vector3(3, 0, 4), agent.destination);
    }

    [Fact]
    public void EnemyHitCostsAQuarterAndHurtsForEnemyDeathSeconds()
    {
        var attack = Add<EnemyAttack>();
        attack.EnemyDeath = 2;
        Set(false, attack.HurtTexture, attack.HurtSound);
        var hit = attack.OnTriggerEnter(Touch("Enemy"));
        // The first Step applies the hit and returns the EnemyDeath wait of 2; health falls from 1
        // to 0.75.
        Assert.Equal(2f, Step(hit));
        Assert.Equal(0.75f, attack.Healthbar.fillAmount);
        Shown(attack.HurtTexture, attack.HurtSound);
        Hidden(attack.Enemy, attack.EnemyLast);
        // The second Step ends the coroutine and takes the hurt texture away.
        Assert.Equal(-1f, Step(hit));
        Hidden(attack.HurtTexture);
    }

    [Fact]
    public void EnemyRespawnCycles()
    {
        var spawn = Add<EnemySPAWN>();
        spawn.DeadTime = 3;
        spawn.AliveTime = 5;
        Set(false, spawn.Enemy);
        var cycle = spawn.Start();
        // The first wait is DeadTime with Enemy still hidden; then each round shows Enemy for
        // AliveTime 5 and swaps to EnemyDead for DeadTime 3.
        Assert.Equal(3f, Step(cycle));
        Hidden(spawn.Enemy);
        for (var round = 0; round < 2; round++)
        {
            Assert.Equal(5f, Step(cycle));
            Shown(spawn.Enemy);
            Hidden(spawn.EnemyDead);
            Assert.Equal(3f, Step(cycle));
            Hidden(spawn.Enemy);
            Shown(spawn.EnemyDead);
        }
    }

    [Fact]
    public void GunDrawnAndHolstered()
    {
        var draw = Add<GunON>();
        var holster = Add<GunOFF>();
        // GunOFF's fields carry other names, so Add gave them their own objects; these lines point
        // them at GunON's buttons.
        holster.OffButtonMe = draw.OffButton;
        holster.OnButton = draw.OnButtonMe;
        Set(false, draw.OffButton, draw.ShootButton, draw.Crosshair, draw.GunObject);
        draw.OnMouseDown();
        Hidden(draw.OnButtonMe);
        Shown(draw.OffButton, draw.ShootButton, draw.Crosshair, draw.GunObject);
        holster.OnMouseDown();
        Shown(draw.OnButtonMe);
        Hidden(draw.OffButton, draw.ShootButton, draw.Crosshair, draw.GunObject);
    }

    [Fact]
    public void CursorHiddenAtStart()
    {
        // Set to true first, since the static value may still be false from an earlier test.
        Cursor.visible = true;
        Add<HideCursor>().Start();
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void MedkitPickupHidesBothKits()
    {
        var medkit = Add<Medkit>();
        medkit.OnTriggerEnter(Touch("Medkit"));
        Hidden(medkit.Medkit1, medkit.Medkit2);
    }

    [Fact]
    public void MedkitsSwapEveryWaitTime()
    {
        var spawn = Add<MedkitSPAWN>();
        spawn.WaitTime = 4;
        // Medkit1 starts hidden and stays so through the first wait; after that the two kits trade
        // places every 4 seconds.
        Set(false, spawn.Medkit1);
        var swap = spawn.Start();
        Assert.Equal(4f, Step(swap));
        Hidden(spawn.Medkit1);
        Assert.Equal(4f, Step(swap));
        Shown(spawn.Medkit1);
        Hidden(spawn.Medkit2);
        Assert.Equal(4f, Step(swap));
        Shown(spawn.Medkit2);
        Hidden(spawn.Medkit1);
    }

    [Fact]
    public void PauseWithoutEnemiesFreezesAndResumes()
    {
        var pause = Add<NoEnemyPause>();
        var resume = Add<NoEnemyResume>();
        // Hidden first, so Shown below proves the pause opened it.
        Set(false, pause.PauseMenu);
        pause.OnMouseDown();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Enabled(false, pause.JoyS1, pause.JoyS2, pause.JoyS3, pause.JoyS4);
        Hidden(pause.PauseButton);
        Shown(pause.PauseMenu);
        resume.OnMouseDown();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Enabled(true, pause.JoyS1, pause.JoyS2, pause.JoyS3, pause.JoyS4);
        Shown(pause.PauseButton);
        Hidden(pause.PauseMenu);
    }

    [Fact]
    public void PauseWithLightsDimsAndResumeLeavesLightsOff()
    {
        var pause = Add<PauseMenu1>();
        var resume = Add<ResumeGame1>();
        Set(false, pause.PauseMenu);
        pause.OnMouseDown();
        Assert.Equal(0.262f, RenderSettings.ambientIntensity);
        Enabled(false, pause.flashLightObject, pause.JoyS1, pause.JoyS2, pause.JoyS3, pause.JoyS4);
        Hidden(pause.PauseButton, pause.Flashlight1, pause.Flashlight2, pause.AmbientLight1, pause.AmbientLight2);
        Shown(pause.PauseMenu);
        // Zeroed by hand, so the 1 checked below comes from the resume.
        Time.timeScale = 0;
        resume.OnMouseDown();
        Assert.Equal(1f, Time.timeScale);
        Enabled(true, pause.JoyS1, pause.JoyS2, pause.JoyS3, pause.JoyS4);
        Shown(pause.PauseButton);
        // Resume brings back the button and joysticks but leaves flashlights and ambient lights
        // off.
        Hidden(pause.PauseMenu, pause.Flashlight1, pause.Flashlight2, pause.AmbientLight1, pause.AmbientLight2);
    }

    [Fact]
    public void PauseWithEnemiesStopsTheirNavigationAndResumes()
    {
        var pause = Add<PauseMenu2>();
        var resume = Add<ResumeGame2>();
        // Agents and navigation scripts on both enemies, both objects active, so the pause turns
        // all four off.
        Behaviour[] navigation =
        {
            pause.Enemy.AddComponent<NavMeshAgent>(), pause.Enemy.AddComponent<NavMeshAI>(),
            pause.EnemyLast.AddComponent<NavMeshAgent>(), pause.EnemyLast.AddComponent<NavMeshAI>(),
        };
        Set(false, pause.PauseMenu);
        pause.OnMouseDown();
        Enabled(false, navigation);
        Enabled(false, pause.JoyS1, pause.JoyS2, pause.JoyS3, pause.JoyS4);
        Assert.Equal(0.262f, RenderSettings.ambientIntensity);
        Hidden(pause.EnemyGrowl, pause.EnemyLastGrowl, pause.Health1, pause.Health2, pause.PauseButton);
        Hidden(pause.AmbientLight1, pause.AmbientLight2);
        Shown(pause.PauseMenu);
        resume.OnMouseDown();
        Enabled(true, navigation);
        Enabled(true, pause.JoyS1, pause.JoyS2, pause.JoyS3, pause.JoyS4);
        Shown(pause.EnemyGrowl, pause.EnemyLastGrowl, pause.Health1, pause.Health2, pause.PauseButton);
        Shown(pause.AmbientLight1);
        // Only the first ambient light returns; the second stays hidden with the menu.
        Hidden(pause.AmbientLight2, pause.PauseMenu);
    }

    [Fact]
    public void SkeletonHidesForPlayerAndShowsForOthers()
    {
        var trigger = Add<SkeletonTrigger>();
        trigger.OnTriggerEnter(Touch("Player"));
        Hidden(trigger.SkeletonObject);
        // An Untagged touch shows the skeleton again.
        trigger.OnTriggerEnter(Touch("Untagged"));
        Shown(trigger.SkeletonObject);
    }

    [Fact]
    public void SmokeShownAtStart()
    {
        var smoke = Add<TempSmoke>();
        Set(false, smoke.Smoke);
        smoke.Start();
        Shown(smoke.Smoke);
    }

    [Fact]
    public void SceneStartRestoresTimeAndSound()
    {
        // Paused and muted first, as a scene that ended paused leaves them.
        Time.timeScale = 0;
        AudioListener.pause = true;
        Add<TimeScale1>().Start();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
    }
}
