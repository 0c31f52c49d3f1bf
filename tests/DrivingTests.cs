/*
 * Each test feeds Level or Run command strings such as hold, click, point, move and wait, then
 * checks objects found by name through Obj, Wheel and Active. DrivingTests covers the bus and
 * plough-truck controls; SceneObjectTests covers smaller scene objects and the scaling of the 800
 * by 480 layout.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : Play {

	[Fact]
	public void GasBrakeAndGearDriveTheWheels () {
		Level(3);
		Run("hold Gas", "wait 0.5");
		// The 3 is xUnit's precision in decimal places, so a torque that rounds to 60.000 passes.
		Assert.Equal(60, Wheel("Bus1_wheel2").motorTorque, 3);
		// Index 1 is Bus1's second AudioSource, in the order GetComponents returns them.
		Assert.True(Obj("Bus1").GetComponents<AudioSource>()[1].pitch > 1);
		Assert.NotEqual(0f, Obj("Bus1_tyre0").transform.rotation.eulerAngles.x);
		Assert.Equal("Truck", Obj("Gas").renderer.material.mainTexture.name);
		Run("release", "hold Break");
		Assert.Equal(100, Wheel("Bus1_wheel3").brakeTorque);
		Assert.Equal(0, Wheel("Bus1_wheel3").motorTorque);
		Run("release", "click Gearlevel", "hold Gas");
		Assert.True(Obj("Gearlevel").animation.IsPlaying("GearDownAnimation"));
		Assert.Equal(-60, Wheel("Bus1_wheel0").motorTorque, 3);
		// 640 360 is the centre of a 1280 by 720 screen; releasing there, off the Gas button, must
		// leave no drive 0.1 s later.
		Run("point 640 360", "release", "wait 0.1");
		Assert.Equal(0, Wheel("Bus1_wheel0").motorTorque);
	}

	[Fact]
	public void OnAndroidATouchOnGasDrivesUntilItEnds () {
		Run("platform Android");
		Level(3);
		Run("hold Gas", "wait 0.1");
		Assert.Equal(60, Wheel("Bus1_wheel0").motorTorque, 3);
		Run("release", "wait 0.1");
		Assert.Equal(0, Wheel("Bus1_wheel0").motorTorque);
	}

	[Fact]
	public void ChainStyleBusPlaysItsChainAnimation () {
		Run("pref Car2 1", "scene 1", "click Next", "click Next", "click Select", "scene 3");
		Assert.True(Obj("Bus3").animation.IsPlaying("chainAnimation"));
	}

	[Fact]
	public void DraggingTheWheelSteersWithinItsTurnsAndTheDialogsCentreIt () {
		Level(3);
		// The wheel's centre is at screen point 190 135; each step is a quarter turn clockwise.
		Run("hold SteeringWheel", "point 300 135", "point 190 30");
		// Both front wheels take the same steer angle.
		Assert.Equal(5, Wheel("Bus1_wheel0").steerAngle, 3);
		Assert.Equal(5, Wheel("Bus1_wheel1").steerAngle, 3);
		Run("point 80 135", "point 190 240", "point 300 135", "point 190 30");
		Assert.Equal(15, Wheel("Bus1_wheel0").steerAngle, 3);
		Assert.Equal(90, Obj("SteeringWheel").transform.rotation.eulerAngles.z, 1);
		Run("point 300 135");
		Assert.Equal(10, Wheel("Bus1_wheel0").steerAngle, 3);
		Run("release");
		Assert.Equal(0, Wheel("Bus1_wheel0").steerAngle);
		// 150 0 0 is where LevelTests finds the carefully dialog; its showing must re-centre both
		// the steer angle and the wheel's rotation.
		Run("hold SteeringWheel", "point 300 135", "point 190 240", "move Bus1 150 0 0", "wait 0.1");
		Assert.True(Active("carefully"));
		Assert.Equal(0, Wheel("Bus1_wheel0").steerAngle);
		Assert.Equal(0, Obj("SteeringWheel").transform.rotation.eulerAngles.z, 1);
	}

	[Fact]
	public void ButtonTruckRacesSteersAndBrakes () {
		Level(3);
		Run("click Race");
		Assert.Equal(10, Wheel("PloughTruck_wheel1").motorTorque);
		Assert.Equal(0, Wheel("PloughTruck_wheel1").brakeTorque);
		Run("hold leftsteering", "wait 0.1");
		Assert.Equal(-6, Wheel("PloughTruck_wheel2").steerAngle);
		// A yaw of -6 degrees reads as 354, because eulerAngles wraps angles into 0 to 360.
		Assert.Equal(354, Obj("PloughTruck_disk0").transform.rotation.eulerAngles.y, 1);
		Run("release");
		Assert.Equal(0, Wheel("PloughTruck_wheel2").steerAngle);
		Run("hold rightsteering", "point 640 360", "release");
		Assert.Equal(0, Wheel("PloughTruck_wheel2").steerAngle);
		Assert.Equal(0, Obj("PloughTruck_disk0").transform.rotation.eulerAngles.y, 1);
		Run("click Brake");
		Assert.Equal(0, Wheel("PloughTruck_wheel1").motorTorque);
		Assert.Equal(50, Wheel("PloughTruck_wheel1").brakeTorque);
	}

	[Fact]
	public void SnowHeapMovesOnlyNearTheTurningPlough () {
		Level(3);
		Assert.True(Obj("SnowHeap").rigidbody.isKinematic);
		Assert.True(Active("Bars"));
		Run("click Race", "wait 0.2");
		Assert.False(Obj("SnowHeap").rigidbody.isKinematic);
		Run("move PloughTruck -150 0 40", "wait 0.1");
		Assert.True(Obj("SnowHeap").rigidbody.isKinematic);
		Assert.False(Active("Bars"));
	}
}

public class SceneObjectTests : Play {

	[Fact]
	public void CameraSwitchTogglesTheBusInnerCamera () {
		Level(3);
		Run("click CameraSwitch");
		Assert.Contains("enter", log);
		Run("hold CameraSwitch");
		Assert.True(Obj("Bus1_camera").GetComponent<Camera>().enabled);
		// No bus is active after the gun shop's selection.
		Run("release", "shop gun", "scene 1", "click Select", "click Level1", "click CameraSwitch");
	}

	[Fact]
	public void DipperLightBlinks () {
		Level(3);
		// Samples 1 s apart, at 0.5, 1.5 and 2.5 s, each find the light in the opposite state.
		Run("wait 0.5");
		Assert.True(Active("DipperLight"));
		Run("wait 1");
		Assert.False(Active("DipperLight"));
		Run("wait 1");
		Assert.True(Active("DipperLight"));
	}

	[Fact]
	public void ObjectiveIsTypedLetterByLetterThenHiddenUpToTheLastLevel () {
		Level(22);
		Run("wait 0.5");
		// Half a second in, four characters are shown: "You" and its trailing space.
		Assert.Equal("You ", Text("help"));
		PastHelp();
		// The text is still up 2.9 s after PastHelp and gone by 3.1 s; scene 22 is the last level,
		// as NextIsShownUpToTheLastLevel checks.
		Run("wait 2.9");
		Assert.True(Active("help"));
		Run("wait 0.2");
		Assert.False(Active("help"));
	}

	[Fact]
	public void ObjectsScaleFromThe800By480Layout () {
		Run("scene 1");
		// At 1280 by 720 the inset covers the screen around its centre: x from -640 to 640, y from
		// -360 to 360.
		Assert.Equal(new Rect(-640, -360, 1280, 720).ToString(), Obj("bg1").guiTexture.pixelInset.ToString());
		Level(3);
		// 1.067 is (1280/720)/(800/480) = 1.7778/1.6667, and 10.667 and 6.4 are that factor times
		// 10 and 6.
		Assert.Equal(10.667f, Obj("MultiResObject").transform.position.x, 3);
		Assert.Equal(1.067f, Obj("MultiResObject").transform.localScale.x, 3);
		Assert.Equal(6.4f, Obj("MultiresSprite").transform.position.x, 3);
	}
}
