/*
 * Drives a running scene through text commands sent with Type, then checks the spawned enemies,
 * bullet count, camera offset and gate animator states it reports. Every test starts from the
 * state left by "OnWavClicked 0". Enemies() gives the names of the live Enimy_AI objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
	public WorldTests()
	{
		// xUnit builds a new instance per test, so this command runs before each Fact.
		Type("OnWavClicked 0");
	}

	static string[] Enemies()
	{
		return Object.FindObjectsOfType<Enimy_AI>().Select(enemy => enemy.gameObject.name).ToArray();
	}

	[Fact]
	public void TheSpawnerPutsABadEnemyEveryFiveSecondsAndAGoodOneEveryEight()
	{
		// The objective popup stops time 2 s in; Continue runs it again.
		Type("wait 2", "OnCountinouClicked", "wait 2.8");
		// 2 + 2.8 = 4.8 s of running time gives no enemy yet; the next 0.2 s reaches 5 s and the
		// first bad one.
		Assert.Empty(Enemies());
		Type("wait 0.2");
		Assert.Equal(new[] { "Enimy_bad(Clone)" }, Enemies());
		Assert.Equal(Object.FindObjectsOfType<EnimySpwaner>()[0].transform.position, Object.FindObjectsOfType<Enimy_AI>()[0].transform.position);
		Type("wait 3");
		// At 8 s a good enemy joins, and at 10 s a second bad one.
		Assert.Equal(new[] { "Enimy_bad(Clone)", "Enimy_good(Clone)" }, Enemies());
		Type("wait 2");
		Assert.Equal(new[] { "Enimy_bad(Clone)", "Enimy_good(Clone)", "Enimy_bad(Clone)" }, Enemies());
	}

	[Fact]
	public void AnEnemyShootsWithinFiveUnitsOfThePlayerAndFiresItsBullet()
	{
		Type("Spwan_Bad");
		Assert.StartsWith("Enimy_bad(Clone) at (0.00, 0.00, 4.00), clip Idle", Line("Enimy_bad"));
		Assert.Contains("bullets: 0", Example.Show());
		Type("BulletShoot");
		Assert.Contains("bullets: 1", Example.Show());
		Assert.Equal(new Vector3(0, 0, 4), GameObject.Find("Bullet(Clone)").transform.position);

		Object.FindObjectsOfType<EnimySpwaner>()[0].transform.position = new Vector3(0, 0, 7);
		Type("Spwan_Good");
		Assert.Equal("Enimy_good(Clone) at (0.00, 0.00, 7.00), clip ", Line("Enimy_good"));
	}

	[Fact]
	public void TheCameraShakesWithinItsAmountThenSettlesAtRest()
	{
		Transform camera = Object.FindObjectsOfType<CameraShake>()[0].transform;
		Vector3 rest = camera.localPosition;
		Type("set CameraShake.shakeDuration 1");
		for (int i = 0; i < 8; i++)
		{
			// While shaking, the camera stays off rest by more than zero and at most 0.7.
			Assert.InRange(Vector3.Distance(camera.localPosition, rest), 0.00001f, 0.7f);
			Type("");
		}
		Type("wait 0.2");
		// Once the duration runs out, the camera is back exactly at rest.
		Assert.Equal(rest, camera.localPosition);
	}

	[Fact]
	public void TheGateOpensClosesStaysStillAndCycles()
	{
		Type("set MainGateAnimController.open true");
		Assert.Equal("gate: 1", Line("gate"));
		Type("set MainGateAnimController.open false");
		Assert.Equal("gate: 0", Line("gate"));
		Assert.Contains("Animator MainGate: gate 2", Type("StillGate"));
		// Repeated changeTime calls report gate 1, then gate 2, then no gate line, then gate 1
		// again.
		Assert.Contains("gate 1", Type("changeTime"));
		Assert.Contains("gate 2", Type("changeTime"));
		Assert.DoesNotContain("gate", Type("changeTime"));
		Assert.Contains("gate 1", Type("changeTime"));
	}
}
