using UnityEngine;

public class Enimy_AI : MonoBehaviour {
	public Animation AnimationComponent;
	public GameObject Player;
	public GameObject Bullt;
	// Use this for initialization
	void Start () {
		AnimationComponent=GetComponentInChildren<Animation>();
	}
	// Update is called once per frame
	void Update () {
		// Player must be assigned; a missing reference throws every frame.
		float distance =Vector3.Distance (transform.position, Player.transform.position);
		// Within 5 units the shoot state is requested again every frame, restarting the crossfade.
		if (distance < 5.0f) {
			ShootState();
		}
	}
	public void BulletShoot()
	{
		// Fires from where the enemy stands, as EnimySpwaner places its enemies.
		Instantiate (Bullt, transform.position,Quaternion.identity);
	}
	public void IdleState()
	{
		// Every state crossfades to the same "Idle" clip over 0.3 seconds.
		AnimationComponent.CrossFade("Idle",0.3f);
	}
	public void WalkState()
	{
		AnimationComponent.CrossFade("Idle",0.3f);
	}
	public void RunState()
	{
		AnimationComponent.CrossFade("Idle",0.3f);
	}
	public void ShootState()
	{
		AnimationComponent.CrossFade("Idle",0.3f);
	}
	public void DeathState()
	{
		AnimationComponent.CrossFade("Idle",0.3f);
	}
	public void SitState()
	{
		AnimationComponent.CrossFade("Idle",0.3f);
	}
	public void StandupState()
	{
		AnimationComponent.CrossFade("Idle",0.3f);
	}
}
