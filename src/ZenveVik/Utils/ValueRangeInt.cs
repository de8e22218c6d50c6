/*
 * An inclusive integer range stored as two serialized bounds. The Min and Max getters put the pair
 * in order, and every method reads them. So a reversed pair such as (5,3) behaves as 3 to 5 for
 * averages, random picks, text and Contains.
 */
using System;
using UnityEngine;

namespace ZenveVik.Utils
{
    /// <summary>
    /// Min and Max are serialized separately, so a reversed pair can be stored. The getters then
    /// report Min as the smaller and Max as the larger of the two.
    /// </summary>
    [Serializable]
    public class ValueRangeInt
    {
        //----------------------------------------
        //-         VARIABLES
        //----------------------------------------

        [SerializeField] private int min;
        [SerializeField] private int max;

        //----------------------------------------
        //-         PROPERTIES
        //----------------------------------------

        public int Min
        {
            get
            {
                // Returns the smaller of the two stored bounds.
                if (min > max)
                {
                    return max;
                }

                return min;
            }
            // The setter stores the value as given; ordering happens only on read.
            set
            {
                min = value;
            }
        }

        public int Max
        {
            get
            {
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

        public ValueRangeInt()
        {
        }

        public ValueRangeInt(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        //----------------------------------------
        //-         PUBLIC METHODS
        //----------------------------------------

        public float GetAvg()
        {
            // Divides by a float, so 2 and 5 average to 3.5 instead of 3.
            return (Min + Max) / 2f;
        }

        public int GetRandom()
        {
            // Random.Range on ints excludes its upper bound, so the +1 makes Max reachable. A
            // range of 2 to 5 yields 2, 3, 4 or 5, and 4 to 4 always yields 4.
            return UnityEngine.Random.Range(Min, Max + 1);
        }

        public string GetText()
        {
            var rangeMin = Min;
            var rangeMax = Max;
            // A single value prints alone, as "4"; otherwise the text reads "2-5".
            if (rangeMin == rangeMax)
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
            // base.ToString gives the type name before the bounds.
            return base.ToString() + " min:" + Min + " max:" + Max;
        }

        //----------------------------------------
        // FUNCTIONS
        //----------------------------------------

        public bool Contains(int value) => value >= Min && value <= Max;
    }
}
