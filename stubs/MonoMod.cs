// Stand-in for MonoMod, which Everest ships: the mod names this namespace alone.
namespace MonoMod.Cil;

class Empty
{
}
