using UnityEngine;

public class SceneOver : MonoBehaviour {

	public GameObject btnNext;
	public AudioClip blendSound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//well called by following animation events...so do not change name of function
	void SceneEnd (){

		btnNext.SetActive(true);
	}
	void BlendSound(){
		audio.PlayOneShot (blendSound);
	}
	void DipSound(){
		audio.PlayOneShot (blendSound);
	}
	void OvenSound(){
		audio.PlayOneShot (blendSound);
	}
	void Blend(){
		Handheld.Vibrate();
	}
	void StopBlend(){
		audio.Stop ();
	}
}
