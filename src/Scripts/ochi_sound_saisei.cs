using UnityEngine;

public class ochi_sound_saisei  : MonoBehaviour {
	public AudioClip audioClip;
	private AudioSource audioSource;

	// Use this for initialization
	void Start () {
	
		audioSource = gameObject.GetComponent<AudioSource>();
		PlaySound ();
		
	}
	
	public void  PlaySound (){
	
		audioSource.clip = audioClip;
  		audioSource.PlayOneShot(audioClip);
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Removes the object once the one-shot clip has finished. If no clip plays, this happens
		// on the first frame.
		if(audioSource.isPlaying == false) {
     	 		Destroy(this.gameObject);
    	}
		
	}
}
