// Stand-in for the Monocle engine: a scene updates its entities each frame.
using System.Collections;
using Microsoft.Xna.Framework;

namespace Monocle;

public static class Engine
{
    public static Scene Scene;
}

public static class Calc
{
    public static Random Random = new();
}

public class Scene
{
    public EntityList Entities = new();

    public void Add(Entity entity) => Entities.Add(entity);

    public void Update() => Array.ForEach(Entities.ToArray(), entity => entity.Update());
}

public class EntityList : List<Entity>
{
    public T FindFirst<T>() where T : Entity => this.OfType<T>().FirstOrDefault();
}

public class Entity
{
    public int Tag;
    public Vector2 Position;
    private List<Coroutine> coroutines = new();

    public void Add(Coroutine coroutine) => coroutines.Add(coroutine);

    /// <summary>
    /// This stub ignores RemoveOnComplete: a finished routine stays in the list and is stepped
    /// again, unlike Monocle, which removes it.
    /// </summary>
    public virtual void Update() => coroutines.ForEach(coroutine => coroutine.Routine.MoveNext());

    public void RemoveSelf() => Engine.Scene.Entities.Remove(this);
}

public record Coroutine(IEnumerator Routine, bool RemoveOnComplete);

public class Camera
{
    public float Left, Top;
    public float Right => Left + 320;
    public float Bottom => Top + 180;
}

public class StateMachine
{
    public int state;
    public bool Locked;
}
