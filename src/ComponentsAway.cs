using System;
using UnityEngine;

public class ComponentsAway : MonoBehaviour
{
    public TMPro.TextMeshPro textForm;

    public void UpdateFormGUI(double seconds)
    {
        TimeSpan time = TimeSpan.FromSeconds(seconds);
        string str = string.Empty;

        // Only hours, minutes and seconds are read, so whole days drop out of the text; 90000
        // seconds shows as 01 hours 00 min and 00 sec.
        if (time.Hours == 0)
        {
            str = string.Format("{0:D2} min and {1:D2} sec", time.Minutes, time.Seconds);
        }
        else
        {
            str = string.Format("{0:D2} hours {1:D2} min and {2:D2} sec", time.Hours, time.Minutes, time.Seconds);
        }

        textForm.text = "<color=yellow>" + str + "</color> PASSED,\nWHILE YOU WERE AWAY.\nKEEP ON MAKING GOOD DECISIONS!\nTHE POLICE OFFICER TRUSTS YOU.";
    }

}
