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

		if (PlayerPrefs.GetInt ("Sound") == 1) {

			audioSource = GetComponent<AudioSource>();
			audioSource.Play();
		}
	}




	// Update is called once per frame
	void Update()
	{

	}

	public void SoundPause()
	{

		// Stops every AudioSource in the scene, not just this one.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}

		Debug.Log("Audio Pause");
	}


	public void SoundResume()
	{

		// audioSource is only assigned when sound was enabled at OnEnable, and a source halted by
		// Stop does not resume through UnPause.
		audioSource.UnPause();
		Debug.Log("Audio Resume");
	}

}
