/*
 * Lets the player recolor five room parts (walls, floor, servers, hacker desk and hacker chair) by
 * buying or picking colors from button groups, and keeps each choice in PlayerPrefs. Each group
 * has parallel arrays of colors, button images, buttons and labels, all indexed by the same color
 * number, with index 0 as the default entry. A BuyGroupItem method charges the price read from the
 * label, applies the color to a shared material and saves the pick and its bought flag. It then
 * calls UpdateFormComponents, which rebuilds every group from PlayerPrefs and the player's current
 * balance. Walls, floor and desk are paid in coins; servers and chair are paid in diamonds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComponentsCustomizeRoom : MonoBehaviour {

    /// <summary>
    /// The six sprites cover the button states: a coin or diamond price (normal, or disabled when
    /// the balance is too low), SELECT for an owned entry and SELECTED for the current pick.
    /// </summary>
    public Sprite spriteButtonWithCoin;
    public Sprite spriteButtonWithCoinDisabled;
    public Sprite spriteButtonWithDiamond;
    public Sprite spriteButtonWithDiamondDisabled;
    public Sprite spriteButtonSelect;
    public Sprite spriteButtonSelected;

    /// <summary>
    /// Setting materialWalls.color recolors every renderer that shares this material. The wall
    /// arrays must be ordered by the WALL_ constants, and the image, button and label arrays need
    /// at least six entries because indexes 0 to 5 are read on every refresh.
    /// </summary>
    public Material materialWalls;
    public Color[] WALLS_COLORS;
    public Image[] imagesWalls;
    public Button[] buttonsWalls;
    /// <summary>
    /// A label also stores the price: an unbought entry's label must hold a plain integer, because
    /// int.Parse reads it and throws a FormatException on anything else.
    /// </summary>
    public Text[] textsWalls;
    /// <summary>
    /// Index 0 is never priced. Its label is reset to SELECT on every refresh, so picking it never
    /// charges.
    /// </summary>
    public static readonly int WALL_DEFAULT = 0;

    /// <summary>
    /// The floor arrays follow the FLOOR_ constants, 0 to 4, so they need at least five entries.
    /// </summary>
    public Material materialFloor;
    public Color[] FLOOR_COLORS;
    public Image[] imagesFloor;
    public Button[] buttonsFloor;
    public Text[] textsFloor;
    public static readonly int FLOOR_DEFAULT = 0;

    /// <summary>
    /// The server arrays follow the SERVERS_ constants, 0 to 5, and their prices are in diamonds.
    /// </summary>
    public Material materialServers;
    public Color[] SERVERS_COLORS;
    public Image[] imagesServers;
    public Button[] buttonsServers;
    public Text[] textsServers;
    public static readonly int SERVERS_DEFAULT = 0;

    /// <summary>
    /// The desk arrays follow the HACKER_DESK_ constants, 0 to 4, and their prices are in coins.
    /// </summary>
    public Material materialHackerDesk;
    public Color[] HACKER_DESK_COLORS;
    public Image[] imagesHackerDesk;
    public Button[] buttonsHackerDesk;
    public Text[] textsHackerDesk;
    public static readonly int HACKER_DESK_DEFAULT = 0;

    /// <summary>
    /// The chair arrays follow the HACKER_CHAIR_ constants, 0 to 2, and their prices are in
    /// diamonds.
    /// </summary>
    public Material materialHackerChair;
    public Color[] HACKER_CHAIR_COLORS;
    public Image[] imagesHackerChair;
    public Button[] buttonsHackerChair;
    public Text[] textsHackerChair;
    public static readonly int HACKER_CHAIR_DEFAULT = 0;

    /// <summary>
    /// Set in Start. Every refresh and purchase reads the player's coins or diamonds through it, so
    /// none of them can run before Start.
    /// </summary>
    private Main main;

    /// <summary>
    /// These strings are shown as labels and are also compared as state markers in the Buy methods.
    /// A label equal to either one is treated as owned and is never charged.
    /// </summary>
    public static readonly string SELECT = "SELECT";
    public static readonly string SELECTED = "SELECTED";
    /// <summary>
    /// Playback speed set on the buy animation clip before each purchase plays it.
    /// </summary>
    public static readonly float BUTTON_BUY_ANIMIMATION_SPEED = 10;

    /// <summary>
    /// Color numbers serve as indexes into each group's arrays and as the value saved as the last
    /// selection; 0 is each group's default.
    /// </summary>
    public static readonly int WALL_GREY = 1;
    public static readonly int WALL_BLUE = 2;
    public static readonly int WALL_PINK = 3;
    public static readonly int WALL_GREEN = 4;
    public static readonly int WALL_YELLOW = 5;

    public static readonly int FLOOR_GRAY = 1;
    public static readonly int FLOOR_BLUE = 2;
    public static readonly int FLOOR_YELLOW = 3;
    public static readonly int FLOOR_GREEN = 4;

    public static readonly int SERVERS_BLACK = 1;
    public static readonly int SERVERS_BLUE = 2;
    public static readonly int SERVERS_PINK = 3;
    public static readonly int SERVERS_GREEN = 4;
    public static readonly int SERVERS_YELLOW = 5;

    public static readonly int HACKER_DESK_BLACK = 1;
    public static readonly int HACKER_DESK_BLUE = 2;
    public static readonly int HACKER_DESK_PINK = 3;
    public static readonly int HACKER_DESK_GREEN = 4;

    public static readonly int HACKER_CHAIR_GRAY = 1;
    public static readonly int HACKER_CHAIR_DARK_BLUE = 2;

    /// <summary>
    /// Main must sit on the same GameObject. Otherwise GetComponent returns null and the first
    /// refresh fails when it reads the player.
    /// </summary>
    void Start() {
        main = GetComponent<Main>();
        UpdateFormComponents();
    }

    /// <summary>
    /// Refreshes all five groups, because a purchase in one group changes the coins or diamonds
    /// that decide which buttons are enabled in the others.
    /// </summary>
    public void UpdateFormComponents() {
        UpdateGroupWall();
        UpdateGroupFloor();
        UpdateGroupServers();
        UpdateGroupHackerDesk();
        UpdateGroupHackerChair();
    }

    /// <summary>
    /// wichButton is the stored bought flag. A value of 1 turns the entry into a SELECT button; any
    /// other value treats the label as a price and enables the button only if the balance covers
    /// it. Example: with 300 coins and a label of "500", 300 &lt; 500, so the entry gets the
    /// disabled coin sprite and interactable false. With exactly 500 coins it is enabled.
    /// </summary>
    private void UpdateCoinsButtonState(int wichButton, int coins,
            Text textButton, Image imageButton, Button button) {
        if (wichButton == 1) {
            // Writing SELECT replaces the price for good. While the flag stays 1, the price branch
            // and its int.Parse are never reached for this entry again.
            textButton.text = SELECT;
            imageButton.sprite = spriteButtonSelect;
        } else {
            int value = int.Parse(textButton.text);
            if (coins < value) {
                imageButton.sprite = spriteButtonWithCoinDisabled;
                button.interactable = false;
            } else {
                imageButton.sprite = spriteButtonWithCoin;
                button.interactable = true;
            }
        }
    }

    /// <summary>
    /// Works the same way as the coin version but compares against diamonds and uses the diamond
    /// sprites; the servers and chair groups use it.
    /// </summary>
    private void UpdateDiamondsButtonState(int wichButton, int diamonds,
            Text textButton, Image imageButton, Button button) {
        if (wichButton == 1) {
            textButton.text = SELECT;
            imageButton.sprite = spriteButtonSelect;
        } else {
            int value = int.Parse(textButton.text);
            if (diamonds < value) {
                imageButton.sprite = spriteButtonWithDiamondDisabled;
                button.interactable = false;
            } else {
                imageButton.sprite = spriteButtonWithDiamond;
                button.interactable = true;
            }
        }
    }

    /// <summary>
    /// Receives the wall color number and the button's Animation. Affordability is not checked
    /// here; only the interactable state set during the last refresh controls whether the button
    /// can be pressed.
    /// </summary>
    public void BuyGroupItemWall(int color,Animation animation) {
        animation[MainPrefs.ANIMATION_BUY_ITEM_FROM_CUSTOMIZE_ROOM].speed = BUTTON_BUY_ANIMIMATION_SPEED;
        animation.Play();
        // A label reading SELECT or SELECTED means the default or an already bought entry, so
        // nothing is charged. Otherwise the label is the price: "200" with 1000 coins leaves 800.
        if (!textsWalls[color].text.Equals(SELECT)
                    && !textsWalls[color].text.Equals(SELECTED)) {
            int coins = int.Parse(textsWalls[color].text);
            main.GetPlayer().Coins -= coins;
            main.GetComponentsMain().UpdateCoinsGUI();
        }
        materialWalls.color = WALLS_COLORS[color];
        // PlayerPrefs must be written before the refresh, because UpdateGroupWall reads the last
        // selection and the bought flags back from PlayerPrefs. In the reverse order the old pick
        // would be redrawn.
        PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_LAST_SELECTED, color);
        // Color 0 matches no branch, so the default entry never gets a bought flag.
        if (color == WALL_GREY) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_GRAY_BOUGHT, 1);
        } else if (color == WALL_BLUE) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_BLUE_BOUGHT, 1);
        } else if (color == WALL_PINK) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_PINK_BOUGHT, 1);
        } else if (color == WALL_GREEN) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_GREEN_BOUGHT, 1);
        } else if (color == WALL_YELLOW) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_YELLOW_BOUGHT, 1);
        }
        // Turns the old SELECTED label back to SELECT. After the refresh, only the new pick, which
        // UpdateGroupWall marks last, shows SELECTED.
        for (int j = 0; j < textsWalls.Length; j++) {
            if (textsWalls[j].text.Equals(SELECTED)) {
                textsWalls[j].text = SELECT;
            }
        }
        UpdateFormComponents();
    }

    /// <summary>
    /// Applies the saved color, which falls back to 0 when the key has never been set. It then
    /// resets the default entry, updates the five priced entries and marks the saved pick.
    /// </summary>
    public void UpdateGroupWall() {
        int coins = main.GetPlayer().Coins;
        int wichColorChoiceWall = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_LAST_SELECTED, 0);
        materialWalls.color = WALLS_COLORS[wichColorChoiceWall];

        int wallGreyBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_GRAY_BOUGHT, 0);
        int wallBlueBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_BLUE_BOUGHT, 0);
        int wallPinkBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_PINK_BOUGHT, 0);
        int wallGreenBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_GREEN_BOUGHT, 0);
        int wallYellowBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_WALL_YELLOW_BOUGHT, 0);

        textsWalls[WALL_DEFAULT].text = SELECT;
        imagesWalls[WALL_DEFAULT].sprite = spriteButtonSelect;
        UpdateCoinsButtonState(wallGreyBought, coins, textsWalls[WALL_GREY], 
                imagesWalls[WALL_GREY], buttonsWalls[WALL_GREY]);
        UpdateCoinsButtonState(wallBlueBought, coins, textsWalls[WALL_BLUE], 
                imagesWalls[WALL_BLUE], buttonsWalls[WALL_BLUE]);
        UpdateCoinsButtonState(wallPinkBought, coins, textsWalls[WALL_PINK], 
                imagesWalls[WALL_PINK], buttonsWalls[WALL_PINK]);
        UpdateCoinsButtonState(wallGreenBought, coins, textsWalls[WALL_GREEN], 
                imagesWalls[WALL_GREEN], buttonsWalls[WALL_GREEN]);
        UpdateCoinsButtonState(wallYellowBought, coins, textsWalls[WALL_YELLOW], 
                imagesWalls[WALL_YELLOW], buttonsWalls[WALL_YELLOW]);

        // Marking the pick must come after the button-state calls, so that it overrides the SELECT
        // or price state they gave the same index.
        textsWalls[wichColorChoiceWall].text = SELECTED;
        imagesWalls[wichColorChoiceWall].sprite = spriteButtonSelected;
    }

    /// <summary>
    /// Follows the same flow as the wall purchase, using the floor arrays and four priced colors.
    /// Coins are charged only when the label holds a price.
    /// </summary>
    public void BuyGroupItemFloor(int color,Animation animation) {
        animation[MainPrefs.ANIMATION_BUY_ITEM_FROM_CUSTOMIZE_ROOM].speed = BUTTON_BUY_ANIMIMATION_SPEED;
        animation.Play();
        if (!textsFloor[color].text.Equals(SELECT)
                    && !textsFloor[color].text.Equals(SELECTED)) {
            int coins = int.Parse(textsFloor[color].text);
            main.GetPlayer().Coins -= coins;
            main.GetComponentsMain().UpdateCoinsGUI();
        }
        materialFloor.color = FLOOR_COLORS[color];
        // Saved before UpdateFormComponents for the same reason as the walls: the floor refresh
        // reads this key back.
        PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_LAST_SELECTED, color);
        if (color == FLOOR_GRAY) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_GRAY_BOUGHT, 1);
        } else if (color == FLOOR_BLUE) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_BLUE_BOUGHT, 1);
        } else if (color == FLOOR_YELLOW) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_YELLOW_BOUGHT, 1);
        } else if (color == FLOOR_GREEN) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_GREEN_BOUGHT, 1);
        }
        // Clears the previous SELECTED label so that only the new floor pick ends up marked.
        for (int j = 0; j < textsFloor.Length; j++) {
            if (textsFloor[j].text.Equals(SELECTED)) {
                textsFloor[j].text = SELECT;
            }
        }
        UpdateFormComponents();
    }

    /// <summary>
    /// Rebuilds the floor group from PlayerPrefs against the coin balance. The saved pick is marked
    /// last so that it overrides its entry's earlier state.
    /// </summary>
    public void UpdateGroupFloor() {
        int coins = main.GetPlayer().Coins;
        int wichColorChoiceFloor = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_LAST_SELECTED, 0);
        materialFloor.color = FLOOR_COLORS[wichColorChoiceFloor];
        int floorGrayBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_GRAY_BOUGHT, 0);
        int floorBlueBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_BLUE_BOUGHT, 0);
        int floorYellowBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_YELLOW_BOUGHT, 0);
        int floorGreenBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_FLOOR_GREEN_BOUGHT, 0);

        textsFloor[FLOOR_DEFAULT].text = SELECT;
        imagesFloor[FLOOR_DEFAULT].sprite = spriteButtonSelect;
        UpdateCoinsButtonState(floorGrayBought, coins, textsFloor[FLOOR_GRAY], 
                imagesFloor[FLOOR_GRAY], buttonsFloor[FLOOR_GRAY]);
        UpdateCoinsButtonState(floorBlueBought, coins, textsFloor[FLOOR_BLUE], 
                imagesFloor[FLOOR_BLUE], buttonsFloor[FLOOR_BLUE]);
        UpdateCoinsButtonState(floorYellowBought, coins, textsFloor[FLOOR_YELLOW], 
                imagesFloor[FLOOR_YELLOW], buttonsFloor[FLOOR_YELLOW]);
        UpdateCoinsButtonState(floorGreenBought, coins, textsFloor[FLOOR_GREEN], 
                imagesFloor[FLOOR_GREEN], buttonsFloor[FLOOR_GREEN]);

        textsFloor[wichColorChoiceFloor].text = SELECTED;
        imagesFloor[wichColorChoiceFloor].sprite = spriteButtonSelected;
    }

    /// <summary>
    /// Follows the same flow as the walls, but subtracts diamonds and refreshes the diamonds
    /// display instead of coins.
    /// </summary>
    public void BuyGroupItemServers(int color,Animation animation) {
        animation[MainPrefs.ANIMATION_BUY_ITEM_FROM_CUSTOMIZE_ROOM].speed = BUTTON_BUY_ANIMIMATION_SPEED;
        animation.Play();
        if (!textsServers[color].text.Equals(SELECT)
                    && !textsServers[color].text.Equals(SELECTED)) {
            int diamonds = int.Parse(textsServers[color].text);
            main.GetPlayer().Diamonds -= diamonds;
            main.GetComponentsMain().UpdateDiamondsGUI();
        }
        materialServers.color = SERVERS_COLORS[color];
        // The server refresh reads this key back, so it is written before UpdateFormComponents
        // runs.
        PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_LAST_SELECTED, color);
        if (color == SERVERS_BLACK) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_BLACK_BOUGHT, 1);
        } else if (color == SERVERS_BLUE) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_BLUE_BOUGHT, 1);
        } else if (color == SERVERS_PINK) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_PINK_BOUGHT, 1);
        } else if (color == SERVERS_GREEN) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_GREEN_BOUGHT, 1);
        } else if (color == SERVERS_YELLOW) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_YELLOW_BOUGHT, 1);
        }
        // Resets the old SELECTED server label before the refresh marks the new one.
        for (int j = 0; j < textsServers.Length; j++) {
            if (textsServers[j].text.Equals(SELECTED)) {
                textsServers[j].text = SELECT;
            }
        }
        UpdateFormComponents();
    }

    /// <summary>
    /// Rebuilds the server group like the walls, but checks the five priced colors against the
    /// diamond balance.
    /// </summary>
    public void UpdateGroupServers() {
        int diamonds = main.GetPlayer().Diamonds;
        int wichColorChoiceServers = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_LAST_SELECTED, 0);
        materialServers.color = SERVERS_COLORS[wichColorChoiceServers];
        int serversBlackBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_BLACK_BOUGHT, 0);
        int serversBlueBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_BLUE_BOUGHT, 0);
        int serversPinkBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_PINK_BOUGHT, 0);
        int serversGreenBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_GREEN_BOUGHT, 0);
        int serversYellowBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_SERVERS_YELLOW_BOUGHT, 0);

        textsServers[SERVERS_DEFAULT].text = SELECT;
        imagesServers[SERVERS_DEFAULT].sprite = spriteButtonSelect;
        UpdateDiamondsButtonState(serversBlackBought, diamonds, textsServers[SERVERS_BLACK], 
                imagesServers[SERVERS_BLACK], buttonsServers[SERVERS_BLACK]);
        UpdateDiamondsButtonState(serversBlueBought, diamonds, textsServers[SERVERS_BLUE], 
                imagesServers[SERVERS_BLUE], buttonsServers[SERVERS_BLUE]);
        UpdateDiamondsButtonState(serversPinkBought, diamonds, textsServers[SERVERS_PINK], 
                imagesServers[SERVERS_PINK], buttonsServers[SERVERS_PINK]);
        UpdateDiamondsButtonState(serversGreenBought, diamonds, textsServers[SERVERS_GREEN], 
                imagesServers[SERVERS_GREEN], buttonsServers[SERVERS_GREEN]);
        UpdateDiamondsButtonState(serversYellowBought, diamonds, textsServers[SERVERS_YELLOW], 
                imagesServers[SERVERS_YELLOW], buttonsServers[SERVERS_YELLOW]);

        // Set last so that the chosen server entry shows SELECTED over whatever the diamond check
        // gave it.
        textsServers[wichColorChoiceServers].text = SELECTED;
        imagesServers[wichColorChoiceServers].sprite = spriteButtonSelected;
    }

    /// <summary>
    /// Desk purchases are charged in coins and follow the wall flow, with four priced colors.
    /// </summary>
    public void BuyGroupItemHackerDesk(int color,Animation animation) {
        animation[MainPrefs.ANIMATION_BUY_ITEM_FROM_CUSTOMIZE_ROOM].speed = BUTTON_BUY_ANIMIMATION_SPEED;
        animation.Play();
        if (!textsHackerDesk[color].text.Equals(SELECT)
                    && !textsHackerDesk[color].text.Equals(SELECTED)) {
            int coins = int.Parse(textsHackerDesk[color].text);
            main.GetPlayer().Coins -= coins;
            main.GetComponentsMain().UpdateCoinsGUI();
        }
        materialHackerDesk.color = HACKER_DESK_COLORS[color];
        // The desk refresh reads this key back, so it is saved before the refresh.
        PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_LAST_SELECTED, color);
        if (color == HACKER_DESK_BLACK) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_BLACK_BOUGHT, 1);
        } else if (color == HACKER_DESK_BLUE) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_BLUE_BOUGHT, 1);
        } else if (color == HACKER_DESK_PINK) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_PINK_BOUGHT, 1);
        } else if (color == HACKER_DESK_GREEN) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_GREEN_BOUGHT, 1);
        }
        // Clears the old SELECTED desk label so that only the new pick is marked after the
        // refresh.
        for (int j = 0; j < textsHackerDesk.Length; j++) {
            if (textsHackerDesk[j].text.Equals(SELECTED)) {
                textsHackerDesk[j].text = SELECT;
            }
        }
        UpdateFormComponents();
    }

    /// <summary>
    /// Rebuilds the desk group from PlayerPrefs against the coin balance, with four priced entries
    /// after the default.
    /// </summary>
    public void UpdateGroupHackerDesk() {
        int coins = main.GetPlayer().Coins;
        int wichColorChoiceDesk = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_LAST_SELECTED, 0);
        materialHackerDesk.color = HACKER_DESK_COLORS[wichColorChoiceDesk];
        int deskBlackBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_BLACK_BOUGHT, 0);
        int deskBlueBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_BLUE_BOUGHT, 0);
        int deskPinkBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_PINK_BOUGHT, 0);
        int deskGreenBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_DESK_GREEN_BOUGHT, 0);

        textsHackerDesk[HACKER_DESK_DEFAULT].text = SELECT;
        imagesHackerDesk[HACKER_DESK_DEFAULT].sprite = spriteButtonSelect;
        UpdateCoinsButtonState(deskBlackBought, coins, textsHackerDesk[HACKER_DESK_BLACK],
                imagesHackerDesk[HACKER_DESK_BLACK], buttonsHackerDesk[HACKER_DESK_BLACK]);
        UpdateCoinsButtonState(deskBlueBought, coins, textsHackerDesk[HACKER_DESK_BLUE],
                imagesHackerDesk[HACKER_DESK_BLUE], buttonsHackerDesk[HACKER_DESK_BLUE]);
        UpdateCoinsButtonState(deskPinkBought, coins, textsHackerDesk[HACKER_DESK_PINK],
                imagesHackerDesk[HACKER_DESK_PINK], buttonsHackerDesk[HACKER_DESK_PINK]);
        UpdateCoinsButtonState(deskGreenBought, coins, textsHackerDesk[HACKER_DESK_GREEN],
                imagesHackerDesk[HACKER_DESK_GREEN], buttonsHackerDesk[HACKER_DESK_GREEN]);

        // Marked after the coin checks so that the saved desk pick overrides its entry's SELECT or
        // price state.
        textsHackerDesk[wichColorChoiceDesk].text = SELECTED;
        imagesHackerDesk[wichColorChoiceDesk].sprite = spriteButtonSelected;
    }

    /// <summary>
    /// Chair purchases are charged in diamonds and have only two priced colors. Any color other
    /// than 1 or 2 stores no bought flag.
    /// </summary>
    public void BuyGroupItemHackerChair(int color,Animation animation) {
        animation[MainPrefs.ANIMATION_BUY_ITEM_FROM_CUSTOMIZE_ROOM].speed = BUTTON_BUY_ANIMIMATION_SPEED;
        animation.Play();
        if (!textsHackerChair[color].text.Equals(SELECT)
                    && !textsHackerChair[color].text.Equals(SELECTED)) {
            int diamonds = int.Parse(textsHackerChair[color].text);
            main.GetPlayer().Diamonds -= diamonds;
            main.GetComponentsMain().UpdateDiamondsGUI();
        }
        materialHackerChair.color = HACKER_CHAIR_COLORS[color];
        // The chair refresh reads this key back, so it is written before UpdateFormComponents.
        PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_LAST_SELECTED, color);
        if (color == HACKER_CHAIR_GRAY) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_GRAY_BOUGHT, 1);
        } else if (color == HACKER_CHAIR_DARK_BLUE) {
            PlayerPrefs.SetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_DARK_BLUE_BOUGHT, 1);
        }
        // Clears the old SELECTED chair label before the refresh marks the new pick.
        for (int j = 0; j < textsHackerChair.Length; j++) {
            if (textsHackerChair[j].text.Equals(SELECTED)) {
                textsHackerChair[j].text = SELECT;
            }
        }
        UpdateFormComponents();
    }

    /// <summary>
    /// Rebuilds the chair group against the diamond balance, then marks the saved pick.
    /// </summary>
    public void UpdateGroupHackerChair() {
        int diamonds = main.GetPlayer().Diamonds;
        int wichColorChoiceHackerChair = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_LAST_SELECTED, 0);
        materialHackerChair.color = HACKER_CHAIR_COLORS[wichColorChoiceHackerChair];
        int hackerChairGrayBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_GRAY_BOUGHT, 0);
        int hackerChairDarkBlueBought = PlayerPrefs.GetInt(MainPrefs.PREF_CUSTOMIZE_ROOM_HACKER_CHAIR_DARK_BLUE_BOUGHT, 0);

        // SERVERS_DEFAULT is 0, the same index as HACKER_CHAIR_DEFAULT, so this resets the chair
        // group's default entry.
        textsHackerChair[SERVERS_DEFAULT].text = SELECT;
        imagesHackerChair[SERVERS_DEFAULT].sprite = spriteButtonSelect;
        UpdateDiamondsButtonState(hackerChairGrayBought, diamonds, textsHackerChair[HACKER_CHAIR_GRAY],
                imagesHackerChair[HACKER_CHAIR_GRAY], buttonsHackerChair[HACKER_CHAIR_GRAY]);
        UpdateDiamondsButtonState(hackerChairDarkBlueBought, diamonds, textsHackerChair[HACKER_CHAIR_DARK_BLUE],
                imagesHackerChair[HACKER_CHAIR_DARK_BLUE], buttonsHackerChair[HACKER_CHAIR_DARK_BLUE]);

        // Set last so that the saved chair pick overrides the state its entry got from the diamond
        // check.
        textsHackerChair[wichColorChoiceHackerChair].text = SELECTED;
        imagesHackerChair[wichColorChoiceHackerChair].sprite = spriteButtonSelected;
    }

}
