using UnityEngine;

public class PlayerActivities : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// A trigger tagged Horse is matched, but no action is taken.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
	
		if (other.CompareTag ("Horse")) {
		

		}
	
	}

}
