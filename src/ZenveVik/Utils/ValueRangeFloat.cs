using System;
using UnityEngine;

namespace ZenveVik.Utils
{
    /// <summary>
    /// Min and Max are serialized separately, so a reversed pair can be stored. The getters then
    /// report Min as the smaller and Max as the larger of the two.
    /// </summary>
    [Serializable]
    public class ValueRangeFloat
    {
        //----------------------------------------
        //-         VARIABLES
        //----------------------------------------

        [SerializeField] private float min;
        [SerializeField] private float max;

        //----------------------------------------
        //-         PROPERTIES
        //----------------------------------------

        public float Min
        {
            get
            {
                // When min > max, Min returns the smaller stored value max. For example, with min 5
                // and max 3, Min returns 3.
                if (min > max)
                {
                    return max;
                }

                return min;
            }
            set
            {
                min = value;
            }
        }

        public float Max
        {
            get
            {
                // When max < min, Max returns the larger stored value min. For example, with min 5
                // and max 3, Max returns 5.
                if (max < min)
                {
                    return min;
                }

                return max;
            }
            set
            {
                max = value;
            }
        }

        //----------------------------------------
        //-         CONSTRUCTORS
        //----------------------------------------

        public ValueRangeFloat()
        {
        }

        public ValueRangeFloat(float min, float max)
        {
            this.min = min;
            this.max = max;
        }

        //----------------------------------------
        //-         PUBLIC METHODS
        //----------------------------------------

        public float GetAvg()
        {
            return (Min + Max) / 2f;
        }

        public float GetRandom()
        {
            // Reads the raw fields, not Min and Max. For floats the max is inclusive in Unity's
            // Random.Range.
            return UnityEngine.Random.Range(min, max);
        }

        public string GetText()
        {
            var rangeMin = Min;
            var rangeMax = Max;
            // A collapsed or reversed range is shown as a single number. For example, (2,2) gives
            // "2", and (1.5,3) gives "1.5-3".
            if (rangeMin >= rangeMax)
            {
                return rangeMin.ToString();
            }

            return rangeMin + "-" + rangeMax;
        }

        //----------------------------------------
        //-         METHODS OVERRIDEN
        //----------------------------------------

        public override string ToString()
        {
            return base.ToString() + " min:" + Min + " max:" + Max;
        }
    }
}
