using UnityEngine;

public class push_particle : MonoBehaviour {
	private ParticleSystem particleSys;  
	
	void Start () {
	
	}
	/// <summary>
	/// Makes the particles rise for one second, then restores a slight downward pull.
	/// </summary>
	public void push_p() {
		particleSys = GetComponent<ParticleSystem>();  
        particleSys.gravityModifier = -1;
		Invoke("push_f",1.0f);
		
	}
void push_f() {
        particleSys.gravityModifier = 0.02f;
	}
	void Update () {
	
	}
}
