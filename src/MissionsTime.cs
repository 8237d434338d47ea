/*
 * Maps each position in a static, read-only table to a mission time limit in seconds. The values
 * start at 3600 (60 minutes) and rise by 1200 (20 minutes) per entry up to 85200. After that they
 * stay at 86340, which is 1439 minutes, one minute short of a day. GenerateMissionsTime prints the
 * same progression as source text of the form 60 * minutes, and Start does nothing.
 */
using UnityEngine;

public class MissionsTime : MonoBehaviour 
{
    /// <summary>
    /// Index 0 matches the first entry the generator emits: for its i = 1, 40 + 20 = 60 minutes,
    /// and 60 * 60 = 3600. Index 1 is 80 minutes, so 4800.
    /// </summary>
    public static readonly int[] MISSION_SECONDS = 
    {
        3600, 4800, 6000, 7200, 8400, 9600, 10800, 12000, 13200, 14400, 15600, 16800, 18000, 19200, 20400, 21600, 22800, 24000, 25200, 26400, 27600, 28800, 30000, 31200, 32400, 33600,//1-25
        34800, 36000, 37200, 38400, 39600, 40800, 42000, 43200, 44400, 45600, 46800, 48000, 49200, 50400, 51600, 52800, 54000, 55200, 56400, 57600, 58800, 60000, 61200, 62400, 63600, 64800,//25-50
        66000, 67200, 68400, 69600, 70800, 72000, 73200, 74400, 75600, 76800, 78000, 79200, 80400, 81600, 82800, 84000, 85200, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340,//50-75
        86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340,//75-100
        86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340,//100-125
        86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340,//125-150
        86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340, 86340,//150-160
    };

    void Start()
    {
    }

    void GenerateMissionsTime()
    {
        string output = string.Empty;

        int missionMinute = 40;
        for (int i=0; i<151; i++)
        {
            if (i == 0)
            {
                continue;
            }

            missionMinute += 20;
            // Once the minutes pass 1420 (85200 s), the next step would reach 1440, a full day. It
            // is pinned at 1439 instead, so every later entry repeats 60 * 1439 = 86340.
            if (missionMinute > 1420)
            {
                missionMinute = 1439;
            }

            output += "// " + i + "\n60 * " + missionMinute + ",\n";
        }

        print(output);
    }
}
