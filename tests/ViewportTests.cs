/*
 * Checks that the viewport camera takes the screen rect between its two corner transforms, as seen
 * by a source camera, and turns off when a corner is inactive.
 */
using UnityEngine;
using Xunit;

public class ViewportTests {
	Camera source;
	UIViewport viewport;

	public ViewportTests () {
		Scene.New();
		Screen.SetResolution(1000, 1000, true);
		source = Scene.Add<Camera>("Main Camera");
		source.orthographicSize = 1;
		GameObject view = Scene.Panel("ViewportCamera");
		view.AddComponent<Camera>().enabled = false;
		viewport = view.AddComponent<UIViewport>();
		viewport.topLeft = Scene.Object("TopLeft").transform;
		viewport.topLeft.position = new Vector3(-0.5f, 0.6f, 0);
		viewport.bottomRight = Scene.Object("BottomRight").transform;
		viewport.bottomRight.position = new Vector3(0.5f, -0.4f, 0);
	}

	[Fact]
	public void TheCameraDrawsIntoTheRectBetweenTheCorners () {
		viewport.sourceCamera = source;
		viewport.gameObject.SetActive(true);
		Engine.Step(1 / 30f);
		Camera camera = viewport.GetComponent<Camera>();
		// With a square screen and orthographic size 1 the source sees -1 to 1 on each axis. So x
		// -0.5 maps to 0.25, y -0.4 to 0.3 and 0.6 to 0.8, giving a height of 0.5 and a size of
		// half the corners' 1.0 world height.
		Assert.Equal(0.25f, camera.rect.x, 4);
		Assert.Equal(0.3f, camera.rect.y, 4);
		Assert.Equal(0.5f, camera.rect.width, 4);
		Assert.Equal(0.5f, camera.rect.height, 4);
		Assert.Equal(0.5f, camera.orthographicSize, 4);
		Assert.True(camera.enabled);
	}

	[Fact]
	public void WithoutASourceTheMainCameraIsUsedAndAnInactiveCornerHidesTheView () {
		source.tag = "MainCamera";
		source.orthographicSize = 2;
		viewport.gameObject.SetActive(true);
		Engine.Step(1 / 30f);
		Camera camera = viewport.GetComponent<Camera>();
		// Size 2 widens the view to -2 to 2, so -0.4 maps to 0.4 and 0.6 to 0.65, a height of
		// 0.25.
		Assert.Equal(0.4f, camera.rect.y, 4);
		Assert.Equal(0.25f, camera.rect.height, 4);
		viewport.topLeft.gameObject.SetActive(false);
		Engine.Step(1 / 30f);
		Assert.False(camera.enabled);
	}
}
