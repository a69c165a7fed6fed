/*
 * While Mounted is true, each physics step puts the third-person camera in its "Riding" state, and
 * each late update drives the camera from the current input type's axes and then turns the
 * character with it.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Invector.CharacterController; 
public class InvectorCompatible : vThirdPersonController
{
	//is the player mounted
	public bool Mounted = false; 
	//Instance of this script
	public static InvectorCompatible instance;
	private void Awake()
	{
		// Each Awake overwrites instance, so the last copy to wake is the one others reach.
		instance = this;
		Init ();
	}

	private void FixedUpdate()
	{
		if (Mounted)
		{
			ControlCameraState(); 
		}
	}

	private void LateUpdate()
	{ 
		if (Mounted)
		{
			CameraInput(); 
		}
	}

	private void ControlCameraState()
	{
		if (tpCamera == null)
			return;

		tpCamera.ChangeState("Riding", true); 
	}

	private void CameraInput()
	{
		if (tpCamera == null)
			return; 

		// Any other input type leaves the camera unmoved but still calls RotateWithCamera.
		if (inputType == vThirdPersonInput.InputType.Mobile)
		{
			tpCamera.RotateCamera(CrossPlatformInputManager.GetAxis("Mouse X"), CrossPlatformInputManager.GetAxis("Mouse Y")); 
		}
		else if (inputType == vThirdPersonInput.InputType.StandAlone)
		{
			tpCamera.RotateCamera(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y")); 
			tpCamera.Zoom(Input.GetAxis("Mouse ScrollWheel")); 
		}
		else if (inputType == vThirdPersonInput.InputType.Controler)
		{
			tpCamera.RotateCamera(Input.GetAxis("RightAnalogHorizontal"), Input.GetAxis("RightAnalogVertical")); 
		}

		RotateWithCamera(); 
	}

	public void isMounted(bool ismounted)
	{
		Mounted = ismounted; 
	}
}
