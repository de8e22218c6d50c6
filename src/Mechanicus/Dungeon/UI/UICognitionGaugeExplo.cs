/*
 * Uses UICognitionGauge unchanged and adds no members of its own.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UICognitionGaugeExplo : UICognitionGauge
    {
        
    }
}
