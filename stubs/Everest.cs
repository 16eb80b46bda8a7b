// Stand-in for the Everest loader: the module base and the player events, raised by the host.
namespace Celeste.Mod;

public abstract class EverestModule
{
    public abstract void Load();
    public abstract void Initialize();
    public abstract void LoadContent(bool firstLoad);
    public abstract void Unload();
}

public static class Everest
{
    public static class Events
    {
        public static class Player
        {
            public static Action<Celeste.Player> OnDie, OnSpawn;
        }
    }
}
