/*
 * Checks the controller's transform in both directions against the stub scene: robot to car, then
 * car back to robot with and without the tutorial flag. Each test sets the Sound and Tutorial_Done
 * environment variables, which the stub PlayerPrefs reads, and then loads a fresh scene.
 */
using System;
using UnityEngine;
using Xunit;

public class RobotTransformControllerTests
{
	static void On (bool on, params GameObject[] objects) => Assert.All (objects, o => Assert.Equal (on, o.activeSelf));
	/// <summary>
	/// The stub Find returns the newest active match, so after several Scene.Load calls this reads
	/// the TransformSounds of the latest scene.
	/// </summary>
	static bool SoundPlayed => GameObject.Find ("TransformSounds").GetComponent<AudioSource> ().isPlaying;

	[Fact]
	public void RobotToCar ()
	{
		Environment.SetEnvironmentVariable ("Sound", "0");
		var c = Scene.Load ();
		c.myRobot.transform.position = new Vector3 (3, 0, 4);
		c.myRobot.transform.eulerAngles = new Vector3 (0, 90, 0);
		c.convertToTransform (false);
		On (true, c.CarControls, c.RCCCamera);
		On (false, c.myRobot, c.MyRobotControls, c.MainCamera);
		Assert.Equal ("car on at 3 0 4, yaw 90", $"{c.car}");
		Assert.Equal ("TransformRobo off at 3 2 4, yaw 360", $"{c.TransformRobo}");
		Assert.True (c.transformRobo.IsPlaying ("intocar"));
		Assert.False (SoundPlayed);
	}

	[Theory]
	[InlineData ("1", false)]
	[InlineData (null, true)]
	public void CarToRobot (string tutorialDone, bool kinematic)
	{
		Environment.SetEnvironmentVariable ("Sound", null);
		Environment.SetEnvironmentVariable ("Tutorial_Done", tutorialDone);
		var c = Scene.Load ();
		c.convertToTransform (false);
		c.car.transform.position = new Vector3 (10, 0, -2);
		c.convertToTransform (true);
		On (true, c.MainCamera, c.MyRobotControls);
		On (false, c.car, c.TransformRobo, c.CarControls, c.RCCCamera, c.AnimaionCamera);
		Assert.Equal ("myRobot on at 10 0 -2, yaw 0", $"{c.myRobot}");
		Assert.True (c.transformRobo.IsPlaying ("intorobo"));
		// A Tutorial_Done of 1 expects the car to no longer be kinematic, while an unset flag
		// leaves the stub default of true.
		Assert.Equal ((true, kinematic), (SoundPlayed, c.car.GetComponent<Rigidbody> ().isKinematic));
		Assert.Same (c.myRobot, GameObject.Find ("MultipurposeCameraRig").GetComponent<UnityStandardAssets.Cameras.AutoCam> ().target);
	}
}
