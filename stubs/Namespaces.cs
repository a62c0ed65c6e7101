// Stand-in for namespaces the scripts import but never use: a touch controls asset and Unity's event system.
namespace TouchControlsKit
{
}

namespace UnityEngine.EventSystems
{
}
