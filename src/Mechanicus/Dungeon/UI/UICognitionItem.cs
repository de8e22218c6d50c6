/*
 * A single cognition icon holding two effect objects. Gain and Spend switch one of them on, and
 * Initialize stops both particle systems and hides them so the same icon can play an effect again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UICognitionItem : MonoBehaviour
    {
        public List<GameObject> icons;
        public GameObject vfxGain;
        public GameObject vfxUse;

        public void Initialize()
        {
            this.vfxGain.GetComponent<ParticleSystem>().Stop();
            this.vfxGain.SetActive(false);
            
            this.vfxUse.GetComponent<ParticleSystem>().Stop();
            this.vfxUse.SetActive(false);
        }
        
        public void Gain()
        {
            this.vfxGain.SetActive(true);
        }

        public void Spend()
        {
            this.vfxUse.SetActive(true);
        }
    }
}
