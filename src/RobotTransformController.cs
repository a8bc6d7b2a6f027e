/*
 * Switches the player between robot and car forms. A transforming model plays a crossfaded
 * animation, then after a delay the active objects, controls and cameras are swapped.
 * convertToTransform does the immediate swap and starts Followcamera, which finishes the switch
 * about 2.2 seconds later. Whichever form reappears takes the other form's position and rotation.
 */
using UnityEngine;
using System.Collections;

public class RobotTransformController : MonoBehaviour
{
	public GameObject myRobot,TransformRobo,car,MyRobotControls,CarControls,FollowcameraToObject;
	public Animation transformRobo;
	public GameObject MainCamera,AnimaionCamera,RCCCamera,CArIntiatePostion,PlayerTarget,introRobo_Button;
	public void convertToTransform (bool iscar)
	{
		
		// The sound plays only when the saved setting is 1, and an unset setting counts as 1.
		if (PlayerPrefs.GetInt (GameConstants.Sound, 1) == 1) {
			GameObject.Find ("TransformSounds").GetComponent<AudioSource> ().Play ();
		}
		if (!iscar) {
			myRobot.SetActive (false);
			TransformRobo.SetActive (true);
			transformRobo.Stop ();
			transformRobo.CrossFade ("intocar");
			// The model goes 2 units above the robot and is turned 270 degrees on y. For example,
			// a robot at y=0 facing 90 gives a model at y=2 facing 360.
			TransformRobo.gameObject.transform.position = new Vector3 (myRobot.gameObject.transform.position.x, myRobot.gameObject.transform.position.y + 2f, myRobot.gameObject.transform.position.z);
			TransformRobo.gameObject.transform.eulerAngles = new Vector3 (myRobot.gameObject.transform.eulerAngles.x, myRobot.gameObject.transform.eulerAngles.y + 270, myRobot.gameObject.transform.eulerAngles.z);
			// Flipping the flag sends the coroutine down the finish-as-car branch.
			iscar = true;
			StartCoroutine (Followcamera (iscar));
		} else {
		
			// An unset Tutorial_Done reads as 0, so this block is skipped until the value is saved
			// as 1.
			if (PlayerPrefs.GetInt ("Tutorial_Done") == 1) {
				car.GetComponent<Rigidbody> ().isKinematic = false;
				introRobo_Button.GetComponent<Animator> ().enabled = false;
				introRobo_Button.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
			}
		
			iscar = false;
			TransformRobo.SetActive (true);
			transformRobo.Stop ();
			transformRobo.CrossFade ("intorobo");
			car.SetActive (false);
			// Unlike the robot-to-car path, the model gets no 2-unit lift here.
			TransformRobo.gameObject.transform.position = car.gameObject.transform.position;
			TransformRobo.gameObject.transform.eulerAngles = new Vector3 (car.gameObject.transform.eulerAngles.x, car.gameObject.transform.eulerAngles.y + 270, car.gameObject.transform.eulerAngles.z);
			StartCoroutine (Followcamera (iscar));
		}
	}

	IEnumerator Followcamera (bool iscar)
	{
		if (iscar == true) {
			// The two waits add up to 2.2 seconds before anything is swapped.
			yield return new WaitForSeconds (1.2f);
			yield return new WaitForSeconds (1);
			MyRobotControls.SetActive (false);
			MainCamera.SetActive (false);
			RCCCamera.SetActive (true);
			TransformRobo.SetActive (false);
			car.SetActive (true);
			CarControls.SetActive (true);
			// The robot was deactivated without moving, so its pose is where the transform
			// started.
			car.transform.position = myRobot.transform.position;
			car.transform.rotation = myRobot.transform.rotation;
		}
		else {
			yield return new WaitForSeconds (1.2f);
			// In this path the animation camera goes off after 1.2 seconds, and the robot returns
			// 1 second later.
			AnimaionCamera.SetActive (false);
			yield return new WaitForSeconds (1);
			MyRobotControls.SetActive (true);
			MainCamera.SetActive (true);
			TransformRobo.SetActive (false);
			RCCCamera.SetActive (false);
			car.SetActive (false);
			CarControls.SetActive (false);
			myRobot.SetActive (true);
			myRobot.transform.position = car.transform.position;
			myRobot.transform.rotation = car.transform.rotation;
			// The camera rig is looked up by name, and it is retargeted only if one exists in the
			// scene.
			if (GameObject.Find ("MultipurposeCameraRig")!=null) {
				GameObject.Find ("MultipurposeCameraRig").GetComponent<UnityStandardAssets.Cameras.AutoCam> ().FindAndTargetPlayer ();
			}
		}

	}


}
