/*
 * Drives the HDD and electricity gauges. On Awake it fetches the Player component from the main
 * camera object, loads both levels from PlayerPrefs (100 when no key is saved) and shows each on a
 * slider with a percentage label. Each call to OnProgressLevelValueChanged gives each level an
 * independent one-in-two chance of dropping by one, clamped at zero, and refreshes only a gauge
 * whose value changed. The lowered values live on Player; nothing here writes them back to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ProgressLevelValue : MonoBehaviour 
{
    public static readonly int DEFAULT_HDD_VALUE = 100;
    public static readonly int DEFAULT_ELECTRICITY_VALUE = 100;

    private Player player;

    public TextMeshPro textPercentHDD;
    public TextMeshPro textPercentElectricity;

    public Slider progressBarHDD;
    public Slider progressBarElectricity;

    void Awake()
    {
        // GameObject.Find returns null when no active object has that name, and GetComponent then
        // throws. So the main camera object must be active and carry Player when this Awake runs.
        player = GameObject.Find(MainPrefs.MAIN_CAMERA).GetComponent<Player>();

        player.HDD = PlayerPrefs.GetInt(MainPrefs.PREFS_HDD_PROGRESS, DEFAULT_HDD_VALUE);
        player.Electricity = PlayerPrefs.GetInt(MainPrefs.PREFS_ELECTRICITY_PROGRESS, DEFAULT_ELECTRICITY_VALUE);

        UpdateProgressBarHDD(player.HDD);
        UpdateProgressBarElectricity(player.Electricity);
    }

    public void OnProgressLevelValueChanged()
    {
        DecreaseHDDValue();
        DecreaseElectricityValue();
    }

    void DecreaseHDDValue()
    {
        // Random.Range with int arguments excludes the upper bound, so i is 0 or 1 with equal
        // odds. HDD therefore falls on about half of the calls, taking around 200 calls to go from
        // 100 to 0.
        int i = Random.Range(0, 2);
        if (i == 1)
        {
            player.HDD--;
            if (player.HDD < 0)
            {
                player.HDD = 0;
            }
            UpdateProgressBarHDD(player.HDD);
        }
    }

    void DecreaseElectricityValue()
    {
        int i = Random.Range(0, 2);
        if (i == 1)
        {
            player.Electricity--;
            if (player.Electricity < 0)
            {
                player.Electricity = 0;
            }
            UpdateProgressBarElectricity(player.Electricity);
        }
    }

    public void UpdateProgressBarHDD(int value)
    {
        progressBarHDD.value = value;
        textPercentHDD.text = value + "%";
    }

    public void UpdateProgressBarElectricity(int value)
    {
        progressBarElectricity.value = value;
        textPercentElectricity.text = value + "%";
    }
}
