/*
 * Checks what the mod does with Everest player events. Each test starts with the player in a new
 * level and a death already raised, then raises a spawn and steps the level. It then checks which
 * entities appear and how the player's state machine and CanRetry change.
 */
using Celeste;
using Celeste.Mod;
using Celeste.Mod.Burger;
using Celeste.Mod.VidPlayer;
using Monocle;
using Xunit;

public class BurgerTests
{
    Player player = new();
    Level level = new();

    // Loaded once, its events and flag being static; the mod's folder is the root.
    static BurgerTests()
    {
        new BurgerModule().Load();
        // The video stub opens its file relative to the current directory, so this folder must be
        // the mod's root.
        System.Environment.CurrentDirectory = "../../../..";
    }

    public BurgerTests()
    {
        level.Add(player);
        Engine.Scene = level;
        Everest.Events.Player.OnDie(player);
    }

    void RunOut()
    {
        // Ninety-nine frames bound the run. The video stub reads 1024 bytes a frame, so a longer
        // video would leave entities in the level and fail the check below.
        for (int frame = 0; frame < 99; frame++)
        {
            level.Update();
        }
        Assert.DoesNotContain(level.Entities, entity => entity != player);
    }

    [Fact]
    public void AdHoldsThePlayerUntilItsVideoEnds()
    {
        Everest.Events.Player.OnSpawn(player);
        level.Camera.Left = 8;
        level.Update();
        VidPlayerEntity video = level.Entities.FindFirst<VidPlayerEntity>();
        // The video sits at the camera's left edge and fills the 320 by 180 view.
        Assert.Equal((8f, 320f, 180f), (video.Position.X, video.Size.X, video.Size.Y));
        StateMachine machine = player.StateMachine;
        Assert.Equal((Player.StDummy, true, false), (machine.state, machine.Locked, level.CanRetry));
        RunOut();
        Assert.Equal((Player.StNormal, false, true), (machine.state, machine.Locked, level.CanRetry));
    }

    [Fact]
    public void OnlyASpawnAfterADeathShowsAnAd()
    {
        Everest.Events.Player.OnSpawn(player);
        // This new level sees a spawn with no death first. It must stay empty because the first
        // spawn used up the death raised in the constructor.
        Engine.Scene = level = new();
        Everest.Events.Player.OnSpawn(player);
        Assert.Empty(level.Entities);
    }

    [Fact]
    public void AdPlaysToItsEndWithNoPlayerInTheScene()
    {
        // The player is taken out of the scene, yet the ad must still play out and remove itself.
        player.RemoveSelf();
        Everest.Events.Player.OnSpawn(player);
        RunOut();
    }
}
