using UnityEngine.UI;

namespace AmplifyBloom
{
   
} // namespace
