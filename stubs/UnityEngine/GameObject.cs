// Stand-in for Unity's UnityEngine.GameObject. The Unity engine is not rebuilt here: this empty
// class only lets the lighting part (Light2D/) build and run outside the engine, where a caller
// hands a GameObject to a Light2DEvent handler. Nothing in the part calls a member of it.
namespace UnityEngine
{
    public class GameObject
    {
    }
}
