// Stand-in for plug-in namespaces that the game names only in `using` lines (networking, store and ads
// SDKs it no longer calls): empty declarations, so those lines compile.
namespace ExitGames.Client.Photon { }
namespace Prime31 { }
namespace Stores { }
namespace UnityEngine.Advertisements { }
