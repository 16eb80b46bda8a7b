// Stand-in for the VidPlayer mod: shows nothing; reads the video a chunk a frame to its end.
using Celeste.Mod.VidPlayer.FFmpeg;
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste.Mod.VidPlayer
{
    public class VidPlayerEntity : Entity
    {
        public VideoCore Core = new();
        public Vector2 Size;
        public string Path;
        private Stream file;

        public VidPlayerEntity(Vector2 position, Vector2 size, string path, bool playSound)
        {
            Position = position;
            Size = size;
            Path = path;
            file = File.OpenRead("." + path.Split(':')[1].Replace('\\', '/'));
        }

        public override void Update() => Core.Done = file.Read(new byte[1024]) == 0;
    }
}

namespace Celeste.Mod.VidPlayer.FFmpeg
{
    public class VideoCore
    {
        public bool Done;
    }
}
