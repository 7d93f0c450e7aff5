/*
 * Reads a saved level index from PlayerPrefs under "levelNum" and, when SetLevels is called, shows
 * the matching level object and moves the player to that level's start point. Start copies the
 * index into cur_level, while SetLevels reads PlayerPrefs again on each call. Levels and
 * PlayerPosition are parallel arrays indexed by the same level number.
 */
using UnityEngine;

public class SetLevel : MonoBehaviour
{
    #region Variables;
    /// <summary>
    /// Entry i is the level shown for saved index i, paired with PlayerPosition[i]; indices 0
    /// through 11 are used, so both arrays need at least 12 entries.
    /// </summary>
    public GameObject[] Levels;
    public GameObject[] PlayerPosition;
    public GameObject Player;
    /// <summary>
    /// Set once in Start; SetLevels reads PlayerPrefs directly instead of this field.
    /// </summary>
    public int cur_level;
    #endregion

    #region Functions
    private void Start()
    {
        // GetInt returns 0 when the key has never been saved, so a first run maps to level 0.
        cur_level = PlayerPrefs.GetInt("levelNum");
    }

    private void Update()
    {
              
    }

    /// <summary>
    /// Only activates the chosen level and leaves the others as they are; an index outside 0 to 11
    /// skips every branch, so nothing moves and only the log runs.
    /// </summary>
    public void SetLevels()
    {
        if (PlayerPrefs.GetInt("levelNum") == 0)
        {
            Levels[0].SetActive(true);
            Player.transform.position = PlayerPosition[0].transform.position;

        }
        else if (PlayerPrefs.GetInt("levelNum") == 1)
        {
            Levels[1].SetActive(true);
            Player.transform.position = PlayerPosition[1].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 2)
        {
            Levels[2].SetActive(true);
            Player.transform.position = PlayerPosition[2].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 3)
        {
            Levels[3].SetActive(true);
            Player.transform.position = PlayerPosition[3].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 4)
        {
            Levels[4].SetActive(true);
            Player.transform.position = PlayerPosition[4].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 5)
        {
            Levels[5].SetActive(true);
            Player.transform.position = PlayerPosition[5].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 6)
        {
            Levels[6].SetActive(true);
            Player.transform.position = PlayerPosition[6].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 7)
        {
            Levels[7].SetActive(true);
            Player.transform.position = PlayerPosition[7].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 8)
        {
            Levels[8].SetActive(true);
            Player.transform.position = PlayerPosition[8].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 9)
        {
            Levels[9].SetActive(true);
            Player.transform.position = PlayerPosition[9].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 10)
        {
            Levels[10].SetActive(true);
            Player.transform.position = PlayerPosition[10].transform.position;
        }
        else if (PlayerPrefs.GetInt("levelNum") == 11)
        {
            Levels[11].SetActive(true);
            Player.transform.position = PlayerPosition[11].transform.position;
        }
        // Logs the index read, even one that matched no branch.
        Debug.Log("Level Number" + PlayerPrefs.GetInt("levelNum"));
    }

    #endregion
}
