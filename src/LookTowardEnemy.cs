using UnityEngine;
using Invector;

public class LookTowardEnemy : MonoBehaviour
{
	public static LookTowardEnemy instance;
	public bool islookingToEnemy;
	public GameObject enemy;

	// Use this for initialization
	void Start ()
	{
		instance = this;
	}

	// Update is called once per frame
	void Update ()
	{
		if (islookingToEnemy) {

			// rotate only when we detect ai because after clearing all detection bug occours
			if (enemy.GetComponent<v_AIController> () != null) {
				
				transform.LookAt (enemy.transform.position);  

			} 
				
		}


	}
}
