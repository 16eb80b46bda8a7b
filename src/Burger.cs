/*
 * Plays one of three video files over the level while holding the player still. The constructor
 * starts a coroutine that builds the file path, adds a video entity covering the camera view and
 * turns off retry. Each frame until the video finishes, it keeps the player in the dummy state and
 * moves the video to the camera's top-left corner. It then restores the normal state and retry and
 * removes both entities.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Monocle;
using Celeste;
using Celeste.Mod.VidPlayer;
using Celeste.Mod.VidPlayer.FFmpeg;
using Celeste.Mod;
using System.Collections;

namespace Celeste.Mod.Burger
{
    public class Burger : Entity
    {
        public VidPlayerEntity player;

        public Burger(string path = "Burger:\\Graphics\\Atlases\\Gameplay\\Ads\\" )
        {
            Tag = Tags.Persistent | Tags.HUD | Tags.Global;
            Add(new Coroutine(PlayVideo(path), true));
        }

        public override void Update()
        {
            base.Update();
        }

        private IEnumerator PlayVideo(string path)
        {
            // The upper bound is exclusive, so number is 1 to 3; with 2 the default path ends in
            // "2ad.ogv".
            int number  = Calc.Random.Next(1, 4);
            path += number.ToString() + "ad.ogv";
            Camera cam = (Engine.Scene as Level).Camera;
            VidPlayerEntity player = new VidPlayerEntity(Vector2.Zero, new Vector2(cam.Right-cam.Left, cam.Bottom - cam.Top), path, playSound: true);
            Engine.Scene.Add(player);
            (Engine.Scene as Level).CanRetry = false;
            while (!player.Core.Done)
            {
                // The player is looked up and null-checked every frame, so one that appears
                // mid-video is still frozen.
                Player playerEntity = Engine.Scene.Entities.FindFirst<Player>();
                if (playerEntity != null)
                {
                    playerEntity.StateMachine.state = Player.StDummy;
                    playerEntity.StateMachine.Locked = true;
                }
                cam = (Engine.Scene as Level).Camera;
                player.Position = new Vector2(cam.Left, cam.Top);
                yield return null;
            }
            // Released only if a player exists; retry is back on.
            Player p = Engine.Scene.Entities.FindFirst<Player>();
            if (p != null)
            {
                p.StateMachine.state = Player.StNormal;
                p.StateMachine.Locked = false;
            }
            (Engine.Scene as Level).CanRetry = true;
            player.RemoveSelf();
            RemoveSelf();
            yield break;
        }
    }
}
