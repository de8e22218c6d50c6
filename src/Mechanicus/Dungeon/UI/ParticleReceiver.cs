using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    /// <summary>
    /// The resource counter that attracted reward particles land on; it flashes its effect when
    /// they arrive.
    /// </summary>
    public class ParticleReceiver : MonoBehaviour
    {
        [SerializeField] private ParticleSystem fx;

        public void ShowFx()
        {
            if (fx == null) return;
            fx.gameObject.SetActive(true);
            fx.Play();
        }
    }
}
