/*
 * Stores the player's runtime state as plain fields behind pass-through properties. These cover
 * coins and diamonds with their doubling flags, HDD and electricity levels, counts for desks,
 * servers, shelf, books and lamp, level, mission time, a double-click flag and statistic counters.
 * Setters accept any value with no clamping, validation or saving, so range rules and persistence
 * rest with the callers. ProgressLevelValue, for example, finds this component on the main camera
 * object, loads HDD and Electricity from PlayerPrefs into it, and clamps them at zero itself.
 * Every field starts at the C# default (0 or false) until other code assigns it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour 
{
    private int coins;
    private bool isDoubleCoins;
    private int diamonds;
    private bool isDoubleDiamonds;
    private int hdd;
    private int electricity;
    private int desks;
    private int servers;
    private int shelf;
    private int books;
    private int lamp;
    private int level;
    private int missionTime;
    private bool isDoubleClick;
    private int statisticsAllClicksCount;
    private int statisticsAllCoinsCount;
    private int statisticsAllDiamondsCount;
    private int statisticsAllFriendsCount;
    /// <summary>
    /// This counter is exposed through StatisticsBoxOpenedCount; the property name adds Count.
    /// </summary>
    private int statisticsBoxOpened;

    public int Coins
    {
        get { return coins; }
        set { coins = value; }
    }

    public bool IsDoubleCoins
    {
        get { return isDoubleCoins; }
        set { isDoubleCoins = value; }
    }

    public int Diamonds 
    {
        get { return diamonds; }
        set { diamonds = value; }
    }

    public bool IsDoubleDiamonds
    {
        get { return isDoubleDiamonds; }
        set { isDoubleDiamonds = value; }
    }

    /// <summary>
    /// There is no lower bound here: HDD-- at 0 yields -1 until a caller resets it.
    /// ProgressLevelValue does that clamp right after each decrement.
    /// </summary>
    public int HDD 
    {
        get { return hdd; }
        set { hdd = value; }
    }

    public int Electricity 
    {
        get { return electricity; }
        set { electricity = value; }
    }

    public int Desks 
    {
        get { return desks; }
        set { desks = value; }
    }

    public int Servers 
    {
        get { return servers; }
        set { servers = value; }
    } 

    public int Shelf 
    {
        get { return shelf; }
        set { shelf = value; }
    }

    public int Books 
    {
        get { return books; }
        set { books = value; }
    }

    public int Lamp 
    {
        get { return lamp; }
        set { lamp = value; }
    }

    public int Level 
    {
        get { return level; }
        set { level = value; }
    }

    public int MissionTime
    {
        get { return missionTime; }
        set { missionTime = value; }
    }

    public bool IsDoubleClick
    {
        get { return isDoubleClick; }
        set { isDoubleClick = value; }
    }

    public int StatisticsAllClicksCount 
    {
        get { return statisticsAllClicksCount; }
        set { statisticsAllClicksCount = value; }
    }

    public int StatisticsAllCoinsCount 
    {
        get { return statisticsAllCoinsCount; }
        set { statisticsAllCoinsCount = value; }
    }

    public int StatisticsAllDiamondsCount
    {
        get { return statisticsAllDiamondsCount; }
        set { statisticsAllDiamondsCount = value; }
    }

    public int StatisticsAllFriendsCount
    {
        get { return statisticsAllFriendsCount; }
        set { statisticsAllFriendsCount = value; }
    }

    public int StatisticsBoxOpenedCount
    {
        get { return statisticsBoxOpened; }
        set { statisticsBoxOpened = value; }
    }
}
