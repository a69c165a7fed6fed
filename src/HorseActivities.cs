using UnityEngine;

public class HorseActivities : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider other)
{
	// Only colliders whose root object is named "Levels" count as level activities.
	if(other.gameObject.transform.root.name.Equals("Levels"))
	{
		LevelsManager.instance.acknowledgeCurrentlevelActivity(other.gameObject);
	}
}
}
