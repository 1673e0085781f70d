using UnityEngine;
using Xunit;

public class SceneTests {
	[Fact]
	public void ContainerListsPoliceCarsAndTurnsChildrenOn() {
		GameObject cars = new GameObject("cars");
		GameObject police = new GameObject("police");
		police.AddComponent<PoliceCar>();
		police.transform.SetParent(cars.transform);
		GameObject traffic = new GameObject("traffic");
		traffic.transform.SetParent(cars.transform);
		PoliceCarContainer container = cars.AddComponent<PoliceCarContainer>();
		Assert.Equal(new[] { police.transform }, container.policeCars);
		traffic.SetActive(false);
		cars.SetActive(false);
		cars.SetActive(true);
		Assert.True(traffic.activeSelf);
	}

	[Fact]
	public void CircleAndLightsFollowTheCurve() {
		GameObject police = new GameObject("police");
		PoliceCircle circle = police.AddComponent<PoliceCircle>();
		Renderer renderer = police.AddComponent<Renderer>();
		circle.animCurve = new AnimationCurve(new Keyframe(0, 0.25f), new Keyframe(2, 0.25f));
		PoliceLights lights = police.AddComponent<PoliceLights>();
		lights.LightCurve = new AnimationCurve(new Keyframe(0, 0.8f), new Keyframe(2, 0.8f));
		lights.redFlare = police.AddComponent<LensFlare>();
		lights.blueFlare = police.AddComponent<LensFlare>();
		police.SendMessage("Start");
		police.SendMessage("Update");
		Assert.Equal(1, police.transform.localScale.x, 5);
		Assert.Equal(0.75f, renderer.material.color.a, 5);
		Assert.Equal(0.8f, lights.redFlare.brightness, 5);
		Assert.Equal(0.2f, lights.blueFlare.brightness, 5);
	}

	[Fact]
	public void DragTurnsPivotClampsHeightAndFacesPivot() {
		GameObject pivot = new GameObject("pivot");
		RotateCamera rotate = pivot.AddComponent<RotateCamera>();
		rotate.cam = new GameObject("camera").transform;
		rotate.cam.SetParent(pivot.transform);
		rotate.cam.localPosition = new Vector3(0, 2, -10);
		rotate.camYLimit = new Vector2(1, 5);
		pivot.SendMessage("Start");
		rotate.move(90, -10);
		Assert.Equal(90, pivot.transform.eulerAngles.y);
		Assert.Equal(5, rotate.cam.localPosition.y);
		Assert.Equal(90, rotate.cam.eulerAngles.y, 3);
		Assert.Equal(26.565f, rotate.cam.eulerAngles.x, 3);
	}

	[Fact]
	public void SirenClickTogglesLoopingSoundAndLights() {
		GameObject button = new GameObject("siren");
		SirenAndLights siren = button.AddComponent<SirenAndLights>();
		siren.sirenAudioSource = button.AddComponent<AudioSource>();
		siren.SirenLights = new GameObject("lights");
		siren.SirenLights.SetActive(false);
		button.SendMessage("OnClick");
		Assert.True(siren.sirenAudioSource.isPlaying && siren.sirenAudioSource.loop && siren.SirenLights.activeSelf);
		button.SendMessage("OnClick");
		Assert.False(siren.sirenAudioSource.isPlaying || siren.sirenAudioSource.loop || siren.SirenLights.activeSelf);
	}
}
