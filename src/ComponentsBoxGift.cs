/*
 * Runs a gift box that reappears on a timer and pays out a random reward one unit at a time.
 * Update counts FLYING_DELAY seconds, shows the box, and once its animation is not playing hides
 * it and calls CloseTheBox. OpenTheBox stops that timer, shows the box form and rolls a reward;
 * DoubleReward may scale it. CloseTheBox restarts the timer and turns on the payout, which Update
 * ticks every REWARD_DELAY seconds through the per-type update methods on Main's player and GUI.
 */
using UnityEngine;

public class ComponentsBoxGift : MonoBehaviour
{
    public GameObject boxGift;
    public Renderer rewardIcon;
    public TMPro.TextMeshPro rewardText;
    public Texture2D coins;
    public Texture2D diamonds;
    public Texture2D electricity;
    public Texture2D hdd;
    public GameObject bonusPanel;
    public TMPro.TextMeshPro bonusText;

    const float FLYING_DELAY = 15.0f;
    const float REWARD_DELAY = 0.2f;

    public static readonly int REWARD_TYPE_ELECTRICITY = 1;
    public static readonly int REWARD_TYPE_HDD = 2;
    public static readonly int REWARD_TYPE_COINS = 3;
    /// <summary>
    /// Left unassigned, so it is 0, which is the roll that picks diamonds below.
    /// </summary>
    public static readonly int REWARD_TYPE_DIAMONDS;

    Main main;
    Animation boxGiftAnimation;

    float timerFlying;
    float timerRewarded;

    bool isFlying;
    bool isRewarded;
    bool isDiamondsReward;

    int rewardType;
    int rewardCount;
    int rewardCountTemp;

    void Awake()
    {
        boxGiftAnimation = boxGift.GetComponent<Animation>();
        boxGiftAnimation["AnimationBoxMovement"].speed = 0.5f;
        timerFlying = 0.0f;
        isFlying = true;
        // Main is taken from this same GameObject.
        main = GetComponent<Main>();
    }

    void GenerateRandomBoxReward()
    {
        // The roll is 0 to 4: 0 gives diamonds, 1 electricity, 2 HDD, and both 3 and 4 fall to
        // coins, so coins come up twice as often as any other type.
        int rt = Random.Range(0, 5);
        int bonus = PlayerPrefs.GetInt(MainPrefs.PREF_GAME_COMPLETE_COUNT);

        if (rt == REWARD_TYPE_DIAMONDS) // Diamonds
        {
            rewardType = REWARD_TYPE_DIAMONDS;
            rewardIcon.material.mainTexture = diamonds;
            rewardCount = Random.Range(1, 6); // 1 2 3 4 5
            rewardText.text = "+ " + rewardCount;
            isDiamondsReward = true;
        }
        else if (rt == REWARD_TYPE_ELECTRICITY) // Electricity
        {
            rewardType = REWARD_TYPE_ELECTRICITY;
            rewardIcon.material.mainTexture = electricity;
            rewardCount = Random.Range(4, 8); // 4 5 6 7
            rewardText.text = "+ " + rewardCount;
        }
        else if (rt == REWARD_TYPE_HDD) // HDD
        {
            rewardType = REWARD_TYPE_HDD;
            rewardIcon.material.mainTexture = hdd;
            rewardCount = Random.Range(4, 9); // 4 5 6 7 8
            rewardText.text = "+ " + rewardCount;
        }
        else // Coins
        {
            rewardType = REWARD_TYPE_COINS;
            rewardIcon.material.mainTexture = coins;
            rewardCount = Random.Range(5, 11); // 5 6 7 8 9 10
            rewardText.text = "+ " + rewardCount;
        }

        // The completed-game count is added to the amount paid but shown only in the bonus panel;
        // a roll of 6 coins with a count of 2 shows "+ 6" and "+2" and pays 8.
        if (bonus > 0)
        {
            bonusPanel.SetActive(true);
            bonusText.text = "+" + bonus;
            rewardCount += bonus;
        }
        else
        {
            bonusPanel.SetActive(false);
            bonusText.text = string.Empty;
        }
    }

    public void OpenTheBox()
    {
        main.HideAllForms();
        main.ShowForm(Main.FORM_BOX);
        GenerateRandomBoxReward();
        isFlying = false;
        isRewarded = false;
        timerFlying = 0.0f;
        main.GetPlayer().StatisticsBoxOpenedCount++;

        boxGift.SetActive(false);
    }

    public void CloseTheBox()
    {
        timerFlying = 0.0f;
        isFlying = true;
        isRewarded = true;
    }

    void UpdateCoinsGUI()
    {
        main.GetPlayer().Coins++;
        main.GetPlayer().StatisticsAllCoinsCount++;
        main.GetComponentsMain().UpdateCoinsGUI();
        Instantiate(main.prefabHackerClickCoin);
    }

    void UpdateDiamondsGUI()
    {
        main.GetPlayer().Diamonds++;
        main.GetPlayer().StatisticsAllDiamondsCount++;
        main.GetComponentsMain().UpdateDiamondsGUI();
    }

    void UpdateElectricityGUI()
    {
        main.GetPlayer().Electricity++;

        // Caps the value at the progress bar's default maximum, so units past it are lost.
        if (main.GetPlayer().Electricity >= ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE)
        {
            main.GetPlayer().Electricity = ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE;
        }

        main.GetProgressLevelValue().UpdateProgressBarElectricity(main.GetPlayer().Electricity);
        Instantiate(main.prefabBonusItemElectricity);
    }

    void UpdateHDDGUI()
    {
        main.GetPlayer().HDD++;

        // Same cap as electricity, against the HDD maximum.
        if (main.GetPlayer().HDD >= ProgressLevelValue.DEFAULT_HDD_VALUE)
        {
            main.GetPlayer().HDD = ProgressLevelValue.DEFAULT_HDD_VALUE;
        }

        main.GetProgressLevelValue().UpdateProgressBarHDD(main.GetPlayer().HDD);
        Instantiate(main.prefabBonusItemHDD);
    }

    public void DoubleReward()
    {
        // Doubles the total including any bonus; the payout loop reads rewardCount on each tick,
        // so a call while units are still being paid raises the remaining amount too.
        rewardCount = rewardCount * 2;
    }

    void Update()
    {
        if (isFlying)
        {
            timerFlying += Time.deltaTime;

            // The box stays hidden until 15 seconds pass; after that each frame activates it and,
            // once its animation is not playing, hides it and restarts the cycle.
            if (timerFlying > FLYING_DELAY)
            {
                boxGift.SetActive(true);

                if (!boxGiftAnimation.isPlaying)
                {
                    boxGift.SetActive(false);
                    // CloseTheBox also turns on the payout; with no reward pending rewardCount is
                    // 0, so the first tick ends it without granting anything.
                    CloseTheBox();
                }
            }
        }

        if (isRewarded)
        {
            timerRewarded += Time.deltaTime;

            if (timerRewarded > REWARD_DELAY)
            {
                timerRewarded = 0.0f;
                rewardCountTemp++;

                // One unit is paid on each tick while the counter is at most rewardCount; with 3,
                // ticks 1 to 3 pay and tick 4 resets, so the payout lasts about 0.8 seconds.
                if (rewardCountTemp > rewardCount)
                {
                    isDiamondsReward = false;
                    timerRewarded = 0.0f;
                    rewardCountTemp = 0;
                    rewardCount = 0;
                    isRewarded = false;
                }
                else
                {
                    if (rewardType == REWARD_TYPE_COINS)
                    {
                        UpdateCoinsGUI();
                    }
                    else if (rewardType == REWARD_TYPE_DIAMONDS)
                    {
                        UpdateDiamondsGUI();
                        // Only the first diamond unit spawns the diamond effect prefab.
                        if (isDiamondsReward)
                        {
                            Instantiate(main.prefabHackerClickDiamond);
                            isDiamondsReward = false;
                        }
                    }
                    else if (rewardType == REWARD_TYPE_ELECTRICITY)
                    {
                        UpdateElectricityGUI();
                    }
                    else if (rewardType == REWARD_TYPE_HDD)
                    {
                        UpdateHDDGUI();
                    }
                }
            }
        }
    }
}
