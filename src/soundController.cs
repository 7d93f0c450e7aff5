using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class soundController:MonoBehaviour
{	

	private AudioSource audioSource ;
	private AudioSource[] allAudioSources ;

	// Use this for initialization

	void OnEnable()
	{

		audioSource = GetComponent<AudioSource>();
		if (PlayerPrefs.GetInt ("Sound") == 1) {

			audioSource.Play();
		}
	}




	// Update is called once per frame
	void Update()
	{

	}

	public void SoundPause()
	{

		// Pauses every AudioSource in the scene, not just this one.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Pause();
		}

		Debug.Log("Audio Pause");
	}


	public void SoundResume()
	{

		audioSource.UnPause();
		Debug.Log("Audio Resume");
	}

}
