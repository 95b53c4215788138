// levelselect: the level-select camera on its path, dragged by the mouse; camerafx: the camera and animator helpers.
using System;
using UnityEngine;

public static class CameraCommand
{
	/// Shows the path percentage and the camera size on a label, for `show`.
	class PathLabel : MonoBehaviour
	{
		public SelectLevelCamera cam;
		void LateUpdate()
		{
			GetComponent<UILabel>().text = "percentage " + cam.camera_path.percentage.ToString("F5") + " size " + cam.cur_camera.orthographicSize.ToString("F2");
		}
	}

	/// A top-down camera moved along a Bezier path by its SelectLevelCamera, over a map whose bounds the `collider` gives.
	public static SelectLevelCamera BuildLevelSelect()
	{
		GameObject map = new GameObject("collider");
		map.transform.position = new Vector3(0, 0, 500);
		map.AddComponent<BoxCollider>().size = new Vector3(2000, 10, 2000);
		GameObject cam_go = new GameObject("level_camera");
		cam_go.transform.rotation = Quaternion.Euler(90, 0, 0);
		cam_go.AddComponent<Camera>();
		CameraPathBezierAnimator path = new GameObject("camera_path").AddComponent<CameraPathBezierAnimator>();
		path.target = cam_go.transform;
		path.points = new[] { new Vector3(0, 300, 0), new Vector3(200, 300, 300), new Vector3(-200, 300, 700), new Vector3(0, 300, 1000) };
		SelectLevelCamera level = cam_go.AddComponent<SelectLevelCamera>();
		level.camera_path = path;
		new GameObject("percentage").AddComponent<UILabel>().gameObject.AddComponent<PathLabel>().cam = level;
		EngineLoop.Step();
		return level;
	}

	[HostCommand("levelselect")]
	public static void LevelSelect(string[] args)
	{
		BuildLevelSelect();
		HostShell.Loop();
	}

	/// A camera rendering into a 2x2 texture through AE_Bloom_mask, a camera that has a depth mode, and an animator with AnimatorActionIgnoreTimeScale.
	public static GameObject BuildCameraFx()
	{
		GameObject fx = new GameObject("fx_camera");
		Camera cam = fx.AddComponent<Camera>();
		cam.backgroundColor = new Color(0.2f, 0.4f, 0.6f, 1);
		cam.targetTexture = new RenderTexture(2, 2, 0);
		fx.AddComponent<AE_Bloom_mask>();
		fx.AddComponent<EnableCameraDepthInForward>();
		GameObject other = new GameObject("depth_camera");
		other.AddComponent<Camera>().depthTextureMode = DepthTextureMode.DepthNormals;
		other.AddComponent<EnableCameraDepthInForward>();
		GameObject hero = new GameObject("hero");
		hero.AddComponent<Animator>();
		hero.AddComponent<AnimatorActionIgnoreTimeScale>();
		return fx;
	}

	[HostCommand("camerafx")]
	public static void CameraFx(string[] args)
	{
		GameObject fx = BuildCameraFx();
		EngineLoop.Step();
		Camera cam = fx.GetComponent<Camera>();
		Console.WriteLine("blit without material: " + cam.targetTexture.pixels[0]);
		fx.GetComponent<AE_Bloom_mask>().m_bloom_mask = new Material(Shader.Find("bloom_mask")) { color = new Color(0.5f, 0.5f, 0.5f, 1) };
		EngineLoop.Step();
		Console.WriteLine("blit with material (_Color 0.5 grey): " + cam.targetTexture.pixels[0]);
		foreach (string name in new[] { "fx_camera", "depth_camera" })
			Console.WriteLine(name + " depthTextureMode: " + GameObject.Find(name).GetComponent<Camera>().depthTextureMode);
		Animator ani = GameObject.Find("hero").GetComponent<Animator>();
		foreach (string state in new[] { "Idle", "Attack", "Idle" })
		{
			ani.Play(state);
			EngineLoop.Step();
			Console.WriteLine("state " + state + ": updateMode " + ani.updateMode);
		}
	}
}
