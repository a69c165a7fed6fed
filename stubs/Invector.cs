// Stand-in for the Invector third-person controller package: health and death of the characters,
// the input type and the camera that the scripts call. No animation, physics or combat of its own.
using System;
using UnityEngine;

namespace Invector
{
	public class vCharacter : MonoBehaviour
	{
		public float maxHealth = 100f;
		float damage;
		public event Action<GameObject> onDead;

		public float currentHealth { get { return Math.Max(maxHealth - damage, 0f); } }

		// The hits that the combat would land; the death is raised once, when the health is gone.
		public void TakeDamage(float value)
		{
			if (currentHealth <= 0f) return;
			damage += value;
			if (currentHealth <= 0f && onDead != null) onDead(gameObject);
		}
	}

	public class v_AIController : vCharacter { }
}

namespace Invector.CharacterController
{
	public class vThirdPersonInput
	{
		public enum InputType { Mobile, StandAlone, Controler }
	}

	public class vThirdPersonController : vCharacter
	{
		public float timeScale = 1f;
		public vThirdPersonInput.InputType inputType = vThirdPersonInput.InputType.Mobile;
		public vThirdPersonCamera tpCamera;

		public void Init() { tpCamera = FindObjectOfType<vThirdPersonCamera>(); }
		public void RotateWithCamera() { transform.forward = tpCamera.transform.forward; }
	}

	public class vThirdPersonCamera : MonoBehaviour
	{
		public string currentStateName = "Default";
		public float mouseX, mouseY, distance = 5f;

		public void ChangeState(string stateName, bool smooth) { currentStateName = stateName; }
		public void Zoom(float scrollValue) { distance -= scrollValue; }
		public void RotateCamera(float x, float y)
		{
			mouseX += x;
			mouseY += y;
			double heading = mouseX * Math.PI / 180;
			transform.forward = new Vector3((float)Math.Sin(heading), 0f, (float)Math.Cos(heading));
		}
	}
}

public class vMeleeManager : MonoBehaviour { }
public class InvectorJoystick : MonoBehaviour { }
