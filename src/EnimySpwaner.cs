using UnityEngine;

public class EnimySpwaner : MonoBehaviour {
	public GameObject Enimy_bad;
	public GameObject Enimy_good;
	// Use this for initialization
	void Start () {
		// First bad enemy at 5 seconds, then every 5; good enemies start at 8, every 8.
		InvokeRepeating ("Spwan_Bad",5,5);
		InvokeRepeating ("Spwan_Good",8,8);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Spwan_Bad()
	{
		// Spawns at this object's position with no rotation.
		Instantiate (Enimy_bad, transform.position,Quaternion.identity);
		
	}
	public void Spwan_Good()
	{
		Instantiate (Enimy_good, transform.position,Quaternion.identity);
		
	}
}
