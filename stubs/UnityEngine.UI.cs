// Stand-in for the engine's UI namespace.
namespace UnityEngine.UI { }
