/*
 * Sets up the scene from the saved Level Number preference. Awake turns on TerrainOne for level 2
 * or TerrainTwo for level 8, if assigned. Start then activates LevelOne for levels 1 to 3 or
 * LevelTwo for levels 7 to 9, moves Player to that level's spawn point and sets the skybox. Any
 * other value leaves the scene unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Xml.Serialization;


public class sceneManager : MonoBehaviour
{

	public GameObject LevelOne, LevelTwo;
	public GameObject PlayerPointOne, PlayerPointTwo, Player, fx;
	public Material SkyBoxOne, SkyBoxTwo;
	public GameObject TerrainOne, TerrainTwo;


	void Awake(){

		if (PlayerPrefs.GetInt ("Level Number") == 2) {
			if (TerrainOne) {
				TerrainOne.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("Level Number") == 8) {
			if (TerrainTwo) {
				TerrainTwo.SetActive (true);
			}
		}
			
	}

	// Use this for initialization
	void Start()
	{

		if (PlayerPrefs.GetInt("Level Number") == 1)
		{
		
			LevelOne.SetActive(true);
			Player.transform.position = PlayerPointOne.transform.position;
			// Ambient intensity is the only difference among levels 1 to 3: 0.9 here, 3 for level
			// 2 and 2.25 for level 3.
			RenderSettings.ambientIntensity = .9f;
			RenderSettings.skybox = SkyBoxOne;

		} else if (PlayerPrefs.GetInt("Level Number") == 2)
		{
			LevelOne.SetActive(true);
			Player.transform.position = PlayerPointOne.transform.position;
			RenderSettings.ambientIntensity = 3f;
			RenderSettings.skybox = SkyBoxOne;

		} else if (PlayerPrefs.GetInt("Level Number") == 3)
		{

			LevelOne.SetActive(true);
			Player.transform.position = PlayerPointOne.transform.position;
			RenderSettings.ambientIntensity = 2.25f;
			RenderSettings.skybox = SkyBoxOne;

		}else if (PlayerPrefs.GetInt("Level Number") == 7)
		{
			LevelTwo.SetActive(true);
			Player.transform.position = PlayerPointTwo.transform.position;
			RenderSettings.skybox = SkyBoxTwo;

		}
		else if (PlayerPrefs.GetInt("Level Number") == 8)
		{

			LevelTwo.SetActive(true);
			Player.transform.position = PlayerPointTwo.transform.position;
			RenderSettings.skybox = SkyBoxTwo;

		}
		else if (PlayerPrefs.GetInt("Level Number") == 9)
		{

			LevelTwo.SetActive(true);
			Player.transform.position = PlayerPointTwo.transform.position;
			// Only level 9 hides fx, and the null check lets a scene leave fx unassigned.
			if (fx)
			{
				fx.SetActive(false);
			}
			RenderSettings.skybox = SkyBoxTwo;

		}
	}

	// Update is called once per frame
	void Update()
	{

	}
}
