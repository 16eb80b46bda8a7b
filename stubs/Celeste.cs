// Stand-in for the game Celeste: the level, player and tags that the mod uses.
using Monocle;

namespace Celeste;

public class Level : Scene
{
    public Camera Camera = new();
    public bool CanRetry = true;
}

public class Player : Entity
{
    public const int StNormal = 0, StDummy = 11;
    public StateMachine StateMachine = new();
}

public static class Tags
{
    public const int Persistent = 1, HUD = 2, Global = 4;
}
