// Stand-in for the game engine: namespaces that the scripts name only in using lines.
namespace UnityEngine.Rendering
{
}

namespace UnityEngine.Networking
{
}
