using System;

namespace LorriTra
{
    /// <summary>
    /// A curve cut into steps: each step starts at its inputValue (0..100), steps sorted ascending.
    /// </summary>
    [Serializable]
    public class StepCurve
    {
        [Serializable]
        public class Step
        {
            public float inputValue;
        }

        public Step[] steps = new Step[] { };

        /// <summary>
        /// Index of the last step whose inputValue is at most value; 0 below the first step. With steps
        /// at 0, 25 and 50, a value of 30 gives 1 and 80 gives 2.
        /// </summary>
        public int EvaluateStepIndex(float value)
        {
            int index = 0;
            for (int i = 1; i < steps.Length; i++)
            {
                if (value >= steps[i].inputValue)
                {
                    index = i;
                }
            }
            return index;
        }
    }
}
