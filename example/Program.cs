// Plays Everest's part: loads the mod and drives a level through a death and respawn.
using System;
using Celeste;
using Celeste.Mod;
using Celeste.Mod.Burger;
using Celeste.Mod.VidPlayer;
using Monocle;

// Loads the module, puts one player in a level that becomes the current scene, and raises a spawn,
// a death and a second spawn. It then steps the level one frame at a time for as long as any
// Burger entity is in it, and prints the video entity's and the player's state after each frame.
BurgerModule module = new();
module.Load();
module.Initialize();
module.LoadContent(true);
Player player = new();
Level level = new();
level.Add(player);
// Set this before raising the events, since Entity.RemoveSelf takes its list from Engine.Scene.
Engine.Scene = level;
Everest.Events.Player.OnSpawn(player);
Everest.Events.Player.OnDie(player);
Everest.Events.Player.OnSpawn(player);
while (level.Entities.FindFirst<Burger>() != null)
{
    level.Camera.Left += 2;
    level.Update();
    VidPlayerEntity video = level.Entities.FindFirst<VidPlayerEntity>();
    // The null checks matter because the video entity can be missing in a frame, before it is
    // added or after it has gone.
    Console.WriteLine($"{video?.Path} at {video?.Position} {video?.Size}, state {player.StateMachine.state} locked {player.StateMachine.Locked}, CanRetry {level.CanRetry}, {level.Entities.Count} entities");
}
