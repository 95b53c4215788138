/*
 * Drives the level-select and effects cameras through the engine loop. Each test rebuilds the
 * environment and builds a camera rig. It then feeds mouse input or changes a property, and steps
 * frames to check the outcome. Drag presses at one height and moves to another over two frames,
 * keeping the button held until Release lets it go.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
	static SelectLevelCamera Drag(float from_y, float to_y)
	{
		TestEnv.Setup();
		SelectLevelCamera level = CameraCommand.BuildLevelSelect();
		Input.SetMousePosition(new Vector3(480, from_y, 0));
		Input.SetMouseButton(0, true);
		// Press and move are on separate frames, so the second frame sees the moved position as a
		// drag from the pressed one.
		EngineLoop.Step();
		Input.SetMousePosition(new Vector3(480, to_y, 0));
		EngineLoop.Step();
		return level;
	}

	static void Release()
	{
		Input.SetMouseButton(0, false);
		EngineLoop.Step();
	}

	[Fact]
	public void DragMovesPercentageAndReleaseGlidesToInertiaTarget()
	{
		// A 100 pixel drag down moves the path percentage by 100/640/drag_factor.
		SelectLevelCamera level = Drag(320, 220);
		// The inertia target lies the last drag step further on, in path terms.
		float dragged = 100f / 640 / level.drag_factor, target = dragged + dragged / level.inertia_factor;
		Assert.Equal(dragged, level.camera_path.percentage, 6);
		Release();
		// One frame after release, the percentage is past the drag point but short of the inertia
		// target, with a 1% margin at each end.
		Assert.InRange(level.camera_path.percentage, dragged * 1.01f, target * 0.99f);
		EngineLoop.Run(3);
		// Three frames later it has settled within 0.1% of the target.
		Assert.InRange(level.camera_path.percentage, target * 0.999f, target * 1.001f);
	}

	[Fact]
	public void DragAndInertiaStopAtThePathStart()
	{
		// Dragging up would move before the path start, so the percentage is clamped at 0, and the
		// inertia that follows leaves it there.
		SelectLevelCamera level = Drag(320, 420);
		Assert.Equal(0, level.camera_path.percentage);
		Release();
		EngineLoop.Run(1);
		Assert.Equal(0, level.camera_path.percentage);
	}

	[Fact]
	public void SizeEasesBackInsideTheLookModeLimits()
	{
		TestEnv.Setup();
		SelectLevelCamera level = CameraCommand.BuildLevelSelect();
		level.cur_camera.orthographicSize = 300;
		// A size of 300 eases down to between 268.8 and 269 over three frames.
		EngineLoop.Run(3);
		Assert.InRange(level.cur_camera.orthographicSize, 268.8f, 269f);
		level.SetToFarLook();
		level.cur_camera.orthographicSize = 150;
		// In far look, a size of 150 eases up to about 208 over three frames.
		EngineLoop.Run(3);
		Assert.InRange(level.cur_camera.orthographicSize, 208f, 208.1f);
	}

	[Fact]
	public void BloomMaskPassesTheImageStraightOrThroughItsMaterial()
	{
		TestEnv.Setup();
		Camera cam = CameraCommand.BuildCameraFx().GetComponent<Camera>();
		// Without a mask material the image passes straight through, so pixel 3 keeps the
		// background color.
		EngineLoop.Step();
		Assert.Equal(cam.backgroundColor, cam.targetTexture.pixels[3]);
		cam.GetComponent<AE_Bloom_mask>().m_bloom_mask = new Material(Shader.Find("mask")) { color = new Color(0.5f, 0.5f, 0.5f, 1) };
		// Once the mask material is set, the next frame's output goes through it and pixel 3 takes
		// this color.
		EngineLoop.Step();
		Assert.Equal(new Color(0.1f, 0.2f, 0.3f, 1), cam.targetTexture.pixels[3]);
	}

	[Fact]
	public void DepthIsSetOnlyOnACameraWithoutADepthMode()
	{
		TestEnv.Setup();
		CameraCommand.BuildCameraFx();
		EngineLoop.Step();
		// fx_camera had no depth mode and gets Depth; depth_camera keeps its DepthNormals.
		Assert.Equal(DepthTextureMode.Depth, GameObject.Find("fx_camera").GetComponent<Camera>().depthTextureMode);
		Assert.Equal(DepthTextureMode.DepthNormals, GameObject.Find("depth_camera").GetComponent<Camera>().depthTextureMode);
	}

	[Fact]
	public void AnimatorRunsOnUnscaledTimeOnlyWhileIdle()
	{
		TestEnv.Setup();
		CameraCommand.BuildCameraFx();
		Animator ani = GameObject.Find("hero").GetComponent<Animator>();
		Time.timeScale = 0;
		ani.Play("Idle");
		EngineLoop.Step();
		EngineLoop.Step();
		Assert.Equal(AnimatorUpdateMode.UnscaledTime, ani.updateMode);
		// Two frames at a time scale of 0 still advance Idle, so the animator is running on
		// unscaled time.
		Assert.True(ani.GetCurrentAnimatorStateInfo(0).normalizedTime > 0);
		ani.Play("Attack");
		EngineLoop.Step();
		// Leaving Idle puts the animator back on normal update.
		Assert.Equal(AnimatorUpdateMode.Normal, ani.updateMode);
	}
}
