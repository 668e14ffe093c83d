/*
 * Plays introMusic at start on this object's AudioSource, which must exist, and loads scenes by
 * build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class changeScene : MonoBehaviour {
	
	// Use this for initialization
    public AudioClip introMusic;
	void Start () 
    {
        AudioSource sfx = GetComponent<AudioSource>();
        sfx.clip = introMusic;
        sfx.Play();
	}

    public void changeOfScene(int sceneIndex)
    {
        SceneManager.LoadScene(sceneIndex);
    }
}
