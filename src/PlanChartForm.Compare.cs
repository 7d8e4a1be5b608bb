/*
 * Tracks the value range of the temperature series that are switched on. MyCompared checks the
 * series flags in a fixed order. For each enabled series with a real current value, it widens
 * markMax/markMin by that value from planTemps. It also widens firstMax/firstMin by the first
 * element of the matching queue field. For the global series and the three light sources,
 * compared_mode picks between the max queue and the avg queue. comQueue applies the same widening
 * rule to one value and one pair.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Thermalanalyzer
{
    public partial class PlanChartForm : Form
    {

        /// <summary>
        /// Widens the four ref bounds in place and never narrows them, so the caller sets their
        /// starting values; a NaN starting value is overwritten by the first real value because
        /// each test is negated. planTemps is read by fixed index: 0 background, 1 and 2 global, 3
        /// and 4 light source one, 5 and 6 two, 7 and 8 three, 9 to 13 feature points one to five.
        /// Indices 1, 3, 5 and 7 are read when compared_mode is 0, and 2, 4, 6 and 8 otherwise.
        /// Each enabled series needs its index inside the array.
        /// </summary>
        private void MyCompared(float[] planTemps, ref float markMax, ref float markMin, 
                                ref float firstMax, ref float firstMin)
        {
            // Holds the queue value for the series being checked; it is reassigned before each
            // use, so the starting 0 never reaches a bound.
            float tempQueue = 0;

            // The NaN test is part of the condition, so a series with no current value widens
            // neither pair, not even from its queue.
            if (is_milieu_temp&&(!float.IsNaN(planTemps[0])))//温度——背景温度
            {
                // Example: with markMax 25 and planTemps[0] 30, the test is !(25 >= 30), which is
                // true, so markMax becomes 30. With markMax NaN the comparison is false and the
                // negation again assigns 30. A value equal to the bound leaves it unchanged.
                if (!(markMax >= planTemps[0]))
                    markMax = planTemps[0];
                if (!(markMin <= planTemps[0]))
                    markMin = planTemps[0];
                // Only milieuTempQueue's count is tested, yet each branch reads a different queue.
                // Every selected series queue must therefore hold an entry whenever milieuTempQueue
                // does, or ElementAt(0) throws.
                if (milieuTempQueue.Count > 0)
                {
                    // Linq's ElementAt(0) takes the first element the queue enumerates and does
                    // not remove it.
                    tempQueue = milieuTempQueue.ElementAt(0);
                    // A NaN taken from a queue is not filtered here: !(firstMax >= NaN) is true,
                    // so the NaN replaces the bound, and a later real value then replaces the NaN.
                    if (!(firstMax >= tempQueue))
                        firstMax = tempQueue;
                    if (!(firstMin <= tempQueue))
                        firstMin = tempQueue;
                }
            }

           
            if (is_temp_global)//温度——全局
            {
                // compared_mode 0 selects the max series, which is index 1 with
                // maxTempQueueGlobal; any other value selects the avg series, index 2 with
                // avgTempQueueGlobal. The same split repeats for each light source below.
                if (compared_mode == 0)
                {
                    if (!float.IsNaN(planTemps[1]))
                    {
                        if (!(markMax >= planTemps[1]))
                            markMax = planTemps[1];
                        if (!(markMin <= planTemps[1]))
                            markMin = planTemps[1];
                        if (milieuTempQueue.Count > 0)
                        {
                            // Only the first queue element feeds firstMax and firstMin, while the
                            // current value at planTemps[1] feeds markMax and markMin, so the two
                            // pairs are built from different sources of the same series.
                            tempQueue = maxTempQueueGlobal.ElementAt(0);
                            if (!(firstMax >= tempQueue))
                                firstMax = tempQueue;
                            if (!(firstMin <= tempQueue))
                                firstMin = tempQueue;
                        }
                    }
                }
                else
                {
                    // In avg mode the even index is read: 2 here, then 4, 6 and 8 for the light
                    // sources.
                    if (!float.IsNaN(planTemps[2]))
                    {
                        if (!(markMax >= planTemps[2]))
                            markMax = planTemps[2];
                        if (!(markMin <= planTemps[2]))
                            markMin = planTemps[2];
                        if (milieuTempQueue.Count > 0)
                        {
                            tempQueue = avgTempQueueGlobal.ElementAt(0);
                            if (!(firstMax >= tempQueue))
                                firstMax = tempQueue;
                            if (!(firstMin <= tempQueue))
                                firstMin = tempQueue;
                        }
                    }
                }
            }
            // Light source one follows the global block exactly: index 3 with maxTempQueueOne in
            // mode 0, index 4 with avgTempQueueOne otherwise.
            if (is_temp_one)//温度——光源一
            {
                if (compared_mode == 0)
                {
                    if (!float.IsNaN(planTemps[3]))
                    {
                        if (!(markMax >= planTemps[3]))
                            markMax = planTemps[3];
                        if (!(markMin <= planTemps[3]))
                            markMin = planTemps[3];
                        if (milieuTempQueue.Count > 0)
                        {
                            tempQueue = maxTempQueueOne.ElementAt(0);
                            if (!(firstMax >= tempQueue))
                                firstMax = tempQueue;
                            if (!(firstMin <= tempQueue))
                                firstMin = tempQueue;
                        }
                    }
                }
                else
                {
                    if (!float.IsNaN(planTemps[4]))
                    {
                        if (!(markMax >= planTemps[4]))
                            markMax = planTemps[4];
                        if (!(markMin <= planTemps[4]))
                            markMin = planTemps[4];
                        if (milieuTempQueue.Count > 0)
                        {
                            tempQueue = avgTempQueueOne.ElementAt(0);
                            if (!(firstMax >= tempQueue))
                                firstMax = tempQueue;
                            if (!(firstMin <= tempQueue))
                                firstMin = tempQueue;
                        }
                    }
                }
            }

            // Light source two uses indices 5 and 6 with maxTempQueueTwo and avgTempQueueTwo.
            if (is_temp_two)//温度——光源二
            {
                if (compared_mode == 0)
                {
                    if (!float.IsNaN(planTemps[5]))
                    {
                        if (!(markMax >= planTemps[5]))
                            markMax = planTemps[5];
                        if (!(markMin <= planTemps[5]))
                            markMin = planTemps[5];
                        if (milieuTempQueue.Count > 0)
                        {
                            tempQueue = maxTempQueueTwo.ElementAt(0);
                            if (!(firstMax >= tempQueue))
                                firstMax = tempQueue;
                            if (!(firstMin <= tempQueue))
                                firstMin = tempQueue;
                        }
                    }
                }
                else
                {
                    if (!float.IsNaN(planTemps[6]))
                    {
                        if (!(markMax >= planTemps[6]))
                            markMax = planTemps[6];
                        if (!(markMin <= planTemps[6]))
                            markMin = planTemps[6];
                        if (milieuTempQueue.Count > 0)
                        {
                            tempQueue = avgTempQueueTwo.ElementAt(0);
                            if (!(firstMax >= tempQueue))
                                firstMax = tempQueue;
                            if (!(firstMin <= tempQueue))
                                firstMin = tempQueue;
                        }
                    }
                }
            }
            // Light source three uses indices 7 and 8, the last mode-dependent pair; after it each
            // series has a single index.
            if (is_temp_three)//温度——光源三
            {
                if (compared_mode == 0)
                {
                    if (!float.IsNaN(planTemps[7]))
                    {
                        if (!(markMax >= planTemps[7]))
                            markMax = planTemps[7];
                        if (!(markMin <= planTemps[7]))
                            markMin = planTemps[7];
                        if (milieuTempQueue.Count > 0)
                        {
                            tempQueue = maxTempQueueThree.ElementAt(0);
                            if (!(firstMax >= tempQueue))
                                firstMax = tempQueue;
                            if (!(firstMin <= tempQueue))
                                firstMin = tempQueue;
                        }
                    }
                }
                else
                {
                    if (!float.IsNaN(planTemps[8]))
                    {
                        if (!(markMax >= planTemps[8]))
                            markMax = planTemps[8];
                        if (!(markMin <= planTemps[8]))
                            markMin = planTemps[8];
                        if (milieuTempQueue.Count > 0)
                        {
                            tempQueue = avgTempQueueThree.ElementAt(0);
                            if (!(firstMax >= tempQueue))
                                firstMax = tempQueue;
                            if (!(firstMin <= tempQueue))
                                firstMin = tempQueue;
                        }
                    }
                }
            }

            // The five feature points take indices 9 to 13 and have no max/avg split, so
            // compared_mode does not affect them. With is_temp_p5 set, planTemps needs at least 14
            // elements.
            if (is_temp_p1&&(!float.IsNaN(planTemps[9])))//温度——特征点一
            {
                if (!(markMax >= planTemps[9]))
                    markMax = planTemps[9];
                if (!(markMin <= planTemps[9]))
                    markMin = planTemps[9];
                if (milieuTempQueue.Count > 0)
                {
                    // Feature point one reads tempQueueP1; each later point reads its own numbered
                    // queue in the same way.
                    tempQueue = tempQueueP1.ElementAt(0);
                    if (!(firstMax >= tempQueue))
                        firstMax = tempQueue;
                    if (!(firstMin <= tempQueue))
                        firstMin = tempQueue;
                }
            }

            if (is_temp_p2 && (!float.IsNaN(planTemps[10])))//温度——特征点二
            {
                if (!(markMax >= planTemps[10]))
                    markMax = planTemps[10];
                if (!(markMin <= planTemps[10]))
                    markMin = planTemps[10];
                if (milieuTempQueue.Count > 0)
                {
                    tempQueue = tempQueueP2.ElementAt(0);
                    if (!(firstMax >= tempQueue))
                        firstMax = tempQueue;
                    if (!(firstMin <= tempQueue))
                        firstMin = tempQueue;
                }
            }

            if (is_temp_p3 && (!float.IsNaN(planTemps[11])))//温度——特征点三
            {
                if (!(markMax >= planTemps[11]))
                    markMax = planTemps[11];
                if (!(markMin <= planTemps[11]))
                    markMin = planTemps[11];
                if (milieuTempQueue.Count > 0)
                {
                    tempQueue = tempQueueP3.ElementAt(0);
                    if (!(firstMax >= tempQueue))
                        firstMax = tempQueue;
                    if (!(firstMin <= tempQueue))
                        firstMin = tempQueue;
                }
            }

            if (is_temp_p4 && (!float.IsNaN(planTemps[12])))//温度——特征点四
            {
                if (!(markMax >= planTemps[12]))
                    markMax = planTemps[12];
                if (!(markMin <= planTemps[12]))
                    markMin = planTemps[12];
                if (milieuTempQueue.Count > 0)
                {
                    tempQueue = tempQueueP4.ElementAt(0);
                    if (!(firstMax >= tempQueue))
                        firstMax = tempQueue;
                    if (!(firstMin <= tempQueue))
                        firstMin = tempQueue;
                }
            }

            // This is the last series checked, so after it the four ref bounds hold the widest
            // range over every enabled series with a real current value.
            if (is_temp_p5 && (!float.IsNaN(planTemps[13])))//温度——特征点五
            {
                if (!(markMax >= planTemps[13]))
                    markMax = planTemps[13];
                if (!(markMin <= planTemps[13]))
                    markMin = planTemps[13];
                if (milieuTempQueue.Count > 0)
                {
                    tempQueue = tempQueueP5.ElementAt(0);
                    if (!(firstMax >= tempQueue))
                        firstMax = tempQueue;
                    if (!(firstMin <= tempQueue))
                        firstMin = tempQueue;
                }
            }
        }
        /// <summary>
        /// Widens one max/min pair by a single value. A NaN value is ignored. A NaN bound is
        /// replaced by the first real value, because the negated comparisons treat NaN as "not yet
        /// set". Example: with max NaN and min NaN, an input of 30 sets both to 30. A later input
        /// of 28 then only lowers min.
        /// </summary>
        private void comQueue(float value, ref float max, ref float min)
        {
            if (float.IsNaN(value))
                return;
            // Unlike MyCompared's queue reads, the NaN check on the input comes first, so a NaN
            // value never enters max or min here.
            if (!(max >= value))
                max = value;
            if (!(min <= value))
                min = value;
        }
    }
}
