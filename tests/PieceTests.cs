/*
 * Plays the TrailGame scene through the Play helpers and checks how its pieces behave over time,
 * whether they run on a timer or react to contact. Each test opens the scene afresh, advances play
 * with wait and touch commands through Play.Do, then reads transforms, components or clone counts
 * by object name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PieceTests
{
	/// <summary>
	/// Builds a fingerprint of a transform and, recursively, all its descendants (world position,
	/// Euler angles, local scale), so a change anywhere in the piece's hierarchy alters the string.
	/// </summary>
	static string Pose(Transform t) => t.position + " " + t.eulerAngles + " " + t.localScale + string.Concat(t.Cast<Transform>().Select(Pose));

	[Theory]
	[InlineData("AxeBladeRotate")]
	[InlineData("BoxesScaleAi")]
	[InlineData("BoxesUpDown")]
	[InlineData("FanWeight")]
	[InlineData("GlobeRotates")]
	[InlineData("HammerLeftRight")]
	[InlineData("HammerRotate")]
	[InlineData("LiftToFroLvl2")]
	[InlineData("LightPoleMove")]
	[InlineData("MeveStep")]
	[InlineData("MovePlateTen")]
	[InlineData("MoveSinglePlate")]
	[InlineData("MoveThreadPlates")]
	[InlineData("Platesmovewithboxe")]
	[InlineData("RollingToFro")]
	[InlineData("RotSphere")]
	[InlineData("RotToFroLvl3")]
	[InlineData("RotateAxeToandFro")]
	[InlineData("RotateHorizon")]
	[InlineData("SeaSawLvl3")]
	[InlineData("SeaSawMove")]
	[InlineData("SinglePalteMoveLvl5")]
	[InlineData("SinglePlateToFroLvl2")]
	[InlineData("StageAnim")]
	[InlineData("StartingGateAnim")]
	[InlineData("StepsMovingThread")]
	[InlineData("StepsMovingThreadT")]
	[InlineData("StepsPianoMove")]
	[InlineData("StepsToandFro")]
	[InlineData("ThreadsStepsMove")]
	[InlineData("TwoSidesHammerHit")]
	[InlineData("ZdirMovePlate")]
	[InlineData("platesmove")]
	[InlineData("Coins")]
	public void TimedPiecesMoveOrTurnOnTheirOwn(string piece)
	{
		Play.Open("TrailGame");
		Transform root = Play.Obj(piece).transform;
		string before = Pose(root);
		// Takes up to 16 samples half a second apart, covering 8 seconds of play; the test passes
		// if any sampled pose differs from the starting one.
		Assert.Contains(Enumerable.Range(0, 16).Select(i =>
		{
			Play.Do("wait 0.5");
			return Pose(root);
		}), pose => pose != before);
	}

	[Theory]
	[InlineData("GlobeRotates.Spheres0")]
	[InlineData("RollingToFro.Spheres0")]
	[InlineData("RotToFroLvl3.Spheres0")]
	[InlineData("RotateAxeToandFro.Spheres0")]
	public void SpheresTurnFromEachFlip(string sphere)
	{
		Play.Open("TrailGame");
		Play.Do("wait 2");
		// Each Euler component lies in 0 to 360, so a slight backwards turn also reads as large;
		// the check only shows the sphere has left its unturned pose.
		Assert.True(Play.Obj(sphere).transform.eulerAngles.magnitude > 30);
	}

	[Fact]
	public void AsteroidsDriftAndWrapAtTheEdges()
	{
		Play.Open("TrailGame");
		Transform right = Play.Obj("AsteroidMovement.astrdsRight0").transform, left = Play.Obj("AsteroidMovement.astrdsLeft0").transform;
		// Places each asteroid 0.005 short of the edge, so one short step carries it past the
		// boundary.
		right.localPosition = new Vector3(-99.995f, 2, 0);
		left.localPosition = new Vector3(99.995f, 2, 0);
		Play.Do("wait 0.02");
		Assert.Equal(new Vector3(100, 2, 0), right.localPosition);
		Assert.Equal(new Vector3(-100, 2, 0), left.localPosition);
		Play.Do("wait 0.02");
		// From 100 to 99.99 in 0.02 s is a drift of 0.5 units per second; the same rate explains
		// the first step, where -99.995 minus 0.01 passes -100 and snaps to exactly 100.
		Assert.Equal(99.99f, right.localPosition.x, 3);
	}

	[Fact]
	public void MaterialMoverScrollsItsTextureOffset()
	{
		Play.Open("TrailGame");
		Play.Do("wait 1");
		// An offset of 1 after one second, to three decimals, implies scrolling at one unit per
		// second along x.
		Assert.Equal(1, Play.Obj("MaterialMover").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x, 3);
	}

	[Fact]
	public void LaserShootsEverySecondFromTwoAndEachShotLastsThree()
	{
		Play.Open("TrailGame");
		Play.Do("wait 1.9");
		Assert.Equal(0, Play.Count("LaserShoot.m_shotPrefab(Clone)"));
		Play.Do("wait 0.2");
		Assert.Equal(1, Play.Count("LaserShoot.m_shotPrefab(Clone)"));
		Play.Near(Play.Where("LaserShoot.m_muzzle"), Play.Where("LaserShoot.m_shotPrefab(Clone)"));
		Play.Do("wait 3.4");
		// At 5.5 s shots have fired at 2, 3, 4 and 5 s; the first, now three seconds old, is gone,
		// leaving three clones.
		Assert.Equal(3, Play.Count("LaserShoot.m_shotPrefab(Clone)"));
	}

	[Fact]
	public void FallPlatesDropTheirFloorsWhenEntered()
	{
		Play.Open("TrailGame");
		Rigidbody floor = Play.Obj("FallPlates.Floors2").GetComponent<Rigidbody>();
		Assert.True(floor.isKinematic);
		Play.Do("touch FallPlates");
		Assert.False(floor.isKinematic);
	}

	[Fact]
	public void TrigBoxesOpenAndCloseWhenTheBallEnters()
	{
		Play.Open("TrailGame");
		Play.Do("touch Trig_Boxes", "wait 1.1");
		// 1.1 s after contact the boxes differ in depth scale, 1 versus 0.4, while the first box's
		// collider is still on.
		Assert.Equal(1, Play.Obj("Trig_Boxes.GiftBoxes1").transform.localScale.z, 2);
		Assert.Equal(0.4f, Play.Obj("Trig_Boxes.GiftBoxes2").transform.localScale.z, 2);
		Assert.True(Play.Obj("Trig_Boxes.GiftBoxes0").GetComponent<BoxCollider>().enabled);
		Play.Do("wait 1");
		Assert.False(Play.Obj("Trig_Boxes.GiftBoxes0").GetComponent<BoxCollider>().enabled);
		// A second touch 3 s later must enable the collider again, so the trigger can fire more
		// than once.
		Play.Do("wait 3", "touch Trig_Boxes", "wait 1.4");
		Assert.True(Play.Obj("Trig_Boxes.GiftBoxes0").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void SpeedBallColdPushesTheBallAway()
	{
		Play.Open("TrailGame");
		Vector3 away = Play.Where("Ball") - Play.Where("SpeedBallCold");
		Play.Do("touch SpeedBallCold");
		Vector3 push = Play.Obj("Ball").GetComponent<Rigidbody>().velocity;
		Assert.True(push.magnitude > 0.1f);
		// Headings are compared as unit vectors, so only the push's direction, away from the
		// piece, must match within 0.05.
		Play.Near(away.normalized, push.normalized);
	}

	[Theory]
	[InlineData("circlecomponent")]
	[InlineData("circlepoint")]
	public void CirclesGlideToTheirTargetAfterAContact(string piece)
	{
		Play.Open("TrailGame");
		Vector3 start = Play.Where(piece), target = Play.Where(piece + ".targetObj");
		Play.Do("wait 1");
		Assert.Equal(start, Play.Where(piece));
		Play.Do("touch " + piece, "wait 5");
		// Passing means the piece covered more than half the way to its target within 5 s of the
		// touch.
		Assert.True(Vector3.Distance(Play.Where(piece), target) < Vector3.Distance(start, target) / 2);
	}
}
