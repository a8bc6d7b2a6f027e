// The engine's part: loads the scene and presses the button.
using UnityEngine;
using UnityStandardAssets.Cameras;

var c = Scene.Load ();
var a = Array.ConvertAll (args, float.Parse);
Press (c.myRobot, 0, false);
Press (c.car, 4, true);
Console.WriteLine ($"sound played: {GameObject.Find ("TransformSounds").GetComponent<AudioSource> ().isPlaying}, car kinematic: {c.car.GetComponent<Rigidbody> ().isKinematic}, intro button scale: {c.introRobo_Button.transform.localScale.x}, camera rig target: {GameObject.Find ("MultipurposeCameraRig").GetComponent<AutoCam> ().target?.name}");

void Press (GameObject from, int i, bool iscar)
{
	from.transform.position = new Vector3 (a[i], a[i + 1], a[i + 2]);
	from.transform.eulerAngles = new Vector3 (0, a[i + 3], 0);
	c.convertToTransform (iscar);
	foreach (var f in c.GetType ().GetFields ())
		if (f.GetValue (c) is GameObject o)
			Console.WriteLine ($"{iscar}: {o}");
}

public static class Scene
{
	public static RobotTransformController Load ()
	{
		var c = new GameObject ("Controller").AddComponent<RobotTransformController> ();
		foreach (var f in c.GetType ().GetFields ())
			if (f.FieldType == typeof (GameObject))
				f.SetValue (c, new GameObject (f.Name));
		c.transformRobo = c.TransformRobo.AddComponent<Animation> ();
		c.car.AddComponent<Rigidbody> ();
		c.introRobo_Button.AddComponent<Animator> ();
		new GameObject ("TransformSounds").AddComponent<AudioSource> ();
		new GameObject ("MultipurposeCameraRig").AddComponent<AutoCam> ();
		c.myRobot.tag = "Player";
		foreach (var o in new[] { c.TransformRobo, c.car, c.CarControls, c.RCCCamera })
			o.SetActive (false);
		return c;
	}
}
