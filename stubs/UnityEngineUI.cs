// Stand-in for UnityEngine.UI.
namespace UnityEngine.UI;
