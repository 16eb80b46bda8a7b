/*
 * Adds a Burger entity on the first player spawn after a death. The static died flag carries the
 * death event over to the spawn handler. Both handlers are subscribed in Load and removed in
 * Unload, so a spawn with no death before it adds nothing.
 */
using Celeste;
using Monocle;

namespace Celeste.Mod.Burger
{
    public class BurgerModule : EverestModule
    {
    public static BurgerModule Instance;
    public static bool died = false;
        public BurgerModule()
        {
            Instance = this;
        }
        public override void Load()
        {
            Everest.Events.Player.OnDie += Death;
            Everest.Events.Player.OnSpawn += respawn;
        }

        public void Death(Player self)
        {
            died = true;
        }

        public void respawn(Player self)
        {
            if(died)
            {
                Engine.Scene.Add(new Burger());
                
            }
            // The flag is cleared on every spawn, so a single death triggers at most one Burger.
            died = false;
        }
        
        public override void Initialize()
        {
            
        }

        public override void LoadContent(bool firstLoad)
        {
            

        }

        public override void Unload()
        {
            Everest.Events.Player.OnDie -= Death;
            Everest.Events.Player.OnSpawn -= respawn;
        }    

    }
}
