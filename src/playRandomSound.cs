/*
 * When the saved Sound preference is 1, Awake assigns a random clip from SoundFX and Start plays
 * it.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Xml.Serialization;



public class playRandomSound : MonoBehaviour
{

	public AudioClip[] SoundFX;
	private AudioSource aSource;


	void Awake()
	{

		if (PlayerPrefs.GetInt("Sound") == 1)
		{

			aSource = GetComponent<AudioSource>();
			for (int i = 0; i < 1; i++)
			{
				// Integer Random.Range excludes its maximum, so the index runs from 0 to Length-1.
				aSource.clip = SoundFX[Random.Range(0, SoundFX.Length)];
			}
		}
	}



	// Use this for initialization
	void Start()
	{
		if (PlayerPrefs.GetInt("Sound") == 1)
		{

			aSource.Play();

		}
	}

	// Update is called once per frame
	void Update()
	{

	}


}
