/*
 * Moves a level-select camera along a Bezier path from vertical drags. Update reads one-finger
 * touches on Android and iOS, or the left mouse button elsewhere, and hands each move step to
 * DragCamera, which changes camera_path.percentage. LateUpdate runs after Update in the same
 * frame, so it sees the last drag speed. It turns a release into an inertia target and glides
 * toward it each frame. It also eases the orthographic size back inside the soft limits that
 * SetToCloseLook and SetToFarLook derive. Nothing runs until InitSceneCamera sets m_init, which
 * Start does.
 */
using UnityEngine;
using System.Xml.Schema;
using System;


public class SelectLevelCamera:MonoBehaviour
{
	/// <summary>
	/// Layer index, not a mask: the default eventReceiverMask shifts 1 by it, so 8 becomes 256.
	/// </summary>
	public static int MAIN_SCENE_LAYER = 8;
	private Vector2 totalDelta;
    private float totalTime;
	/// <summary>
	/// Divides the height-normalized drag, so dragging 320 pixels on a 640-pixel-tall screen (0.5)
	/// moves the path by 0.5 / 5000 = 0.0001.
	/// </summary>
	public float drag_factor = 5000f;
	/// <summary>
	/// On release, lastSpeed / inertia_factor is subtracted from the path position to get the glide
	/// target, so a smaller value glides farther.
	/// </summary>
	public float inertia_factor = 1f;

	public float touchClickThreshold = 32f;
	public float touchClickTimehold = 0.2f;


	/// <summary>
	/// Static, so every instance shares them; drags set them and they are cleared only when no
	/// touches remain.
	/// </summary>
	private static bool is_last_click_drag = false;
	private static bool is_last_zoom_drag = false;

	/// <summary>
	/// When true, Update returns before any drag handling; on mobile it is cleared on every frame
	/// with no touches.
	/// </summary>
	[HideInInspector]private bool is_last_click_on_ui = false;
	private Camera m_ui_camera = null;
	private int m_camera_mask = 0;
	private int m_ui_mask = 0;

	/// <summary>
	/// When non-null, drag moves go to DragObject instead of moving the camera.
	/// </summary>
	private Transform m_hit_trans = null;
	/// <summary>
	/// Filled by CalBounds and read by ConstrainBounds, CheckCameraPosition and the pinch limits in
	/// ScaleAndMoveCamera.
	/// </summary>
	private Bounds m_bound;
	private Vector2 cur_pos;
	private Vector2 last_pos;
	private Vector2 temPos;
	
	private Vector2 scale_screne_pos;
	private Vector2 scale_screne_pos_after;
	private Vector2 scale_screne_pos_before;
	private Vector2 scale_screne_pos_last;

	private Vector2 scale_touch_pos1;
	private Vector3 hitWorldPos;
	private Vector3 lastWordPos;
	private Vector3 scaleWordPos;
	private Vector3 lastDirection;
	/// <summary>
	/// Path step from the most recent DragCamera call; zeroed when a touch begins or a zoom ends,
	/// so a release after that has no inertia.
	/// </summary>
	private float lastSpeed;

	private Transform cur_tran;
	private Transform cur_map_root_tran;
	private Touch cur_touch;
	public Camera cur_camera = null;
	/// <summary>
	/// Set on release; while true LateUpdate glides toward the inertia target, and a new press
	/// clears it.
	/// </summary>
	private bool stop_flag = false;
	/// <summary>
	/// After a zoom, the next move re-anchors cur_pos and drops the speed, so the drag does not
	/// jump by the distance the fingers travelled while pinching.
	/// </summary>
	private bool scale_flag = false;

	private float scrollDistance;

	/// <summary>
	/// Half-height and half-width of the orthographic view in world units, refreshed by
	/// SetCameraSize().
	/// </summary>
	private float camera_height_dis;
	private float camera_width_dis;
	
	private float cur_max_length;
	private float scale_length_tmp;
	private float scale_temp_size;
	private float last_camera_size;
	private float scale_size_multi;
	private Vector2 get_new_camera_pos;
	private Vector2 get_old_camera_pos;
	
	private int ScreenHeight;
	private float scrollDelayTime = 0.3f;
	/// <summary>
	/// Static size limits shared by all instances and rewritten by SetCameraSizeParameters.
	/// </summary>
	public static float m_camera_start_size;
	public static float camera_min_size;
	public static float camera_scale_min_size;
	public static float camera_max_size;
	public static float camera_scale_max_size;
	private bool m_init = false;
	
	private string m_scene_plugin;
	
	private CloudBirdAniControl bird_ctl;
	private CloudBirdAniControl cloud_ctl;
	
	/// <summary>
	/// Decides what ScaleAndMoveCamera does when a pinch goes past a limit.
	/// </summary>
	private LookMode look_mode = LookMode.CloseLook;
	
	/// <summary>
	/// Set on press; move steps run only while the matching flag is set, so clearing them drops the
	/// rest of a gesture.
	/// </summary>
	private bool mouse_0_down = false;
	private bool mouse_1_down = false;
	private bool touch_count_1_down = false;
	private bool touch_count_2_down = false;
	
	public CameraPathBezierAnimator camera_path;
	/// <summary>
	/// Position along the camera path in the range 0 to 1, clamped by DragCamera and by the inertia
	/// target.
	/// </summary>
	private float camera_path_percentage;
	private float inertia_camera_path_percentage = 0.0f;
	
	/// <summary>
	/// Start and end points of two fingers; ScaleMoveToword pans by the movement they share.
	/// </summary>
	private Vector3   begin_pos1;
    private Vector3   begin_pos2;
    private Vector3   end_pos1 ;
	private Vector3   end_pos2 ;
	
	private enum LookMode{
		CloseLook,
		FarLook,
	}
	
	/// <summary>
	/// From 228 this gives min 208, pinch min 193, max 248 and pinch max 263.
	/// </summary>
	public void SetToFarLook(){
		look_mode = LookMode.FarLook;
		SetCameraSizeParameters(228);
	}
	
	/// <summary>
	/// From 249 this gives min 229, pinch min 214, max 269 and pinch max 284.
	/// </summary>
	public void SetToCloseLook(){
		look_mode = LookMode.CloseLook;
		SetCameraSizeParameters(249);
	}
	
	
	/// <summary>
	/// Drops any gesture in progress until the next press or touch begin.
	/// </summary>
	public void MakeCurrentInputInvalid(){
		mouse_0_down = false;
		mouse_1_down = false;
		touch_count_1_down = false;
		touch_count_2_down = false;
	}
	
	/// <summary>
	/// Shifts 1 by the integer value of layer, so the argument acts as a layer index; for example,
	/// 8 yields 256.
	/// </summary>
	public void SetLayer(LayerMask layer)
	{
		eventReceiverMask = 1 << (int)layer;
	}
	
	private void Start()
	{
		// If no object named "collider" is found, null is passed and m_bound keeps its default.
		InitSceneCamera(GameObject.Find("collider"), null);
	}
	
	/// <summary>
	/// Field initializers run before Start, so InitSceneCamera sees the layer-8 mask unless
	/// SetLayer was called first.
	/// </summary>
	private LayerMask eventReceiverMask = 1 << MAIN_SCENE_LAYER;
	
	private bool m_hit_building = false;
	private Vector3 m_object_last_pos;
	
	/// <summary>
	/// SetToCloseLook must come first so m_camera_start_size is set before SetCameraSize uses it.
	/// </summary>
	public void InitSceneCamera(GameObject root_plane,GameObject map_root_tran)
	{
		SetToCloseLook();
		cur_tran = transform;

		if(cur_camera == null)
			cur_camera = GetComponent<Camera>();

		SetCameraSize(m_camera_start_size);
		
		// Diagonal of a 960 by 640 screen, about 1153.8, used to scale pinch distance into size
		// change.
		cur_max_length = Mathf.Sqrt(960 * 960 + 640 * 640);

		if (root_plane != null)
			CalBounds(root_plane);

		m_camera_mask = cur_camera.cullingMask & eventReceiverMask;

        m_init = true;
				
		// Pushes the stored path position (0 on first use) to the path so the camera starts there.
		camera_path.percentage = camera_path_percentage;
	}
	
	public void InitBirdCloud(){

	}
	
	/// <summary>
	/// Creates an active child object placed at the parent's origin.
	/// </summary>
	private Transform AddEmptyRoot(Transform parent,string name)
	{

		GameObject root = new GameObject();
		root.name = name;
		root.transform.parent = parent;
		root.transform.localPosition = Vector3.zero;
		root.SetActive(true);
		return root.transform;
	}
		
    /// <summary>
    /// Snapshot compared in LateUpdate so UpdateAnimStatus runs only after a noticeable change.
    /// </summary>
    Vector2 m_last_camera_position = new Vector2(0, 0);
	float  m_last_camera_size = 1;

	/// <summary>
	/// ORs the bits in, so repeated calls only add layers.
	/// </summary>
	public void 	AddCameraMask(int culling_mask)
	{
		m_ui_mask = culling_mask | m_ui_mask;
	}

	void  Update()
	{
		if(!m_init)
			return;

		if(m_ui_camera == null)
		{
		}

		if(Application.platform==RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer )
		{
			if (Input.touchCount > 0) 
			{
				cur_touch = Input.GetTouch(0);
				
				
				if(cur_touch.phase == TouchPhase.Began )
				{
				}
			}
			else
			{
				// With no touches, the UI flag is cleared so the next gesture is processed.
				is_last_click_on_ui = false;
			}

			if(is_last_click_on_ui)
			{
				return;
			}

			if (Input.touchCount == 1) {
				
				stop_flag = false;
				cur_touch = Input.GetTouch(0);

				if(cur_touch.phase == TouchPhase.Began )
				{
					// Only a touch that began while this code ran counts as a drag.
					touch_count_1_down = true;
					cur_pos = cur_touch.position;

					lastDirection = Vector3.zero;
					lastSpeed = 0;

					totalTime = 0;
					totalDelta = Vector2.zero;
				}
				else if(cur_touch.phase == TouchPhase.Moved && touch_count_1_down)
				{
					totalDelta += (cur_touch.position - cur_pos);
               		totalTime += Time.deltaTime;

					// After a zoom, the anchor is re-taken from this touch.
					if(scale_flag)
					{
						cur_pos = cur_touch.position;
						scale_flag = false;
						stop_flag = false;
						lastSpeed = 0;
					}
					
					last_pos = cur_touch.position;
					
					is_last_click_drag = true;
					is_last_zoom_drag = false;
					if(m_hit_trans == null )
					{
						DragCamera();
					}
					else
					{
						DragObject();
					}
				}
			}
			
			if (Input.touchCount == 1) 
			{
				if(cur_touch.phase == TouchPhase.Ended )
				{
				}
			}
			else if(Input.touchCount == 0)
			{
				is_last_click_drag = false;
				is_last_zoom_drag = false;
			}

		}
		else
		{
			
			if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
			{
				if(m_ui_camera != null)
				{
				}
			}

			if(is_last_click_on_ui)
			{
				return;
			}
			
			if(Input.GetMouseButtonDown(0))
			{
				mouse_0_down = true;
				stop_flag = false;
				
				cur_pos = Input.mousePosition;
			}
			
			else if(Input.GetMouseButton(0) && mouse_0_down)
			{
				last_pos = Input.mousePosition;

				// Only an actual pointer movement counts as a drag.
				if (last_pos != cur_pos)
				{
					is_last_click_drag = true;
				}

				if(m_hit_trans == null)
				{
					DragCamera();
				}
				else
				{
					DragObject();
					
				}
			}

            if(Input.GetMouseButtonUp(0))
            {
            }
		}
	}
	
	void  LateUpdate()
	{
		if(!m_init)
			return;
		
		if( Application.platform== RuntimePlatform.Android ||  Application.platform== RuntimePlatform.IPhonePlayer) {
			if(Input.touchCount == 1)
			{
				cur_touch = Input.GetTouch(0);
		
				if(cur_touch.phase == TouchPhase.Ended )
				{
					// Continues in the drag direction; for example, at 0.5 with lastSpeed 0.0001
					// and inertia_factor 1 the target is 0.4999.
					stop_flag = true;
					scrollDistance = lastSpeed * scrollDelayTime;
					lastWordPos =  cur_tran.position - lastDirection.normalized * scrollDistance;
					inertia_camera_path_percentage = Mathf.Clamp01(camera_path_percentage - lastSpeed / inertia_factor);
					
				}
				
				if(scale_flag)
				{
					cur_pos = cur_touch.position;
					scale_flag = false;
					stop_flag = false;
					lastSpeed = 0;
				} 
			}

		} else if(Input.GetMouseButtonUp(0)) {
			stop_flag = true;
			scrollDistance = lastSpeed * scrollDelayTime;
			lastWordPos =  cur_tran.position - lastDirection.normalized * scrollDistance;
			inertia_camera_path_percentage = Mathf.Clamp01(camera_path_percentage - lastSpeed / inertia_factor);
		}

		
		if (stop_flag)
		{
			// With t = 5 × deltaTime (about 0.083 at 60 fps), each frame closes about 8% of the
			// remaining gap.
			camera_path_percentage = Mathf.Lerp(camera_path_percentage, inertia_camera_path_percentage, 5 *Time.deltaTime);
			camera_path.percentage = camera_path_percentage;
		}

		if(Application.platform==RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer )
		{
			// Size easing waits while a pinch is in progress (two touches, or the right mouse
			// button held).
			if(Input.touchCount < 2)
			{
                if (cur_camera.orthographicSize < camera_min_size)
                {
                    // The target sits 0.1 inside the limit, so the lerp ends inside the range and
                    // stops firing.
                    cur_camera.orthographicSize = Mathf.Lerp(cur_camera.orthographicSize, camera_min_size + 0.1f, 4 * Time.deltaTime);
                    ScaleMoveToword();
                }
                else if (cur_camera.orthographicSize > camera_max_size)
                {
                    cur_camera.orthographicSize = Mathf.Lerp(cur_camera.orthographicSize, camera_max_size - 0.1f, 4 * Time.deltaTime);
                    ScaleMoveToword();
                }
            }
		}
		else if(Input.GetMouseButton(1) == false )
		{
            if (cur_camera.orthographicSize < camera_min_size)
            {
                cur_camera.orthographicSize = Mathf.Lerp(cur_camera.orthographicSize, camera_min_size + 0.1f, 4 * Time.deltaTime);
                ScaleMoveToword();
            }
            else if (cur_camera.orthographicSize > camera_max_size)
            {
                cur_camera.orthographicSize = Mathf.Lerp(cur_camera.orthographicSize, camera_max_size - 0.1f, 4 * Time.deltaTime);
                ScaleMoveToword();
            }
        }
		
		// A change of 0.1 in size or 5 units in x or y re-snapshots and calls UpdateAnimStatus.
		if(Math.Abs(m_last_camera_size - cur_camera.orthographicSize) >= 0.1f ||
		   Math.Abs(m_last_camera_position.x - cur_tran.localPosition.x) >= 5 ||
		   Math.Abs(m_last_camera_position.y - cur_tran.localPosition.y) >= 5)
		{
			m_last_camera_position = cur_tran.localPosition;
			m_last_camera_size = cur_camera.orthographicSize;
			
			UpdateAnimStatus();
		}
	}

	/// <summary>
	/// Uses only the vertical delta, divided by pixel height so the same gesture gives the same
	/// step on any resolution; an upward drag lowers the path position.
	/// </summary>
	private void DragCamera()
	{

		float dis_y			=		(last_pos - cur_pos).y / cur_camera.pixelHeight;
		
		// Moving the anchor makes every next delta incremental, not cumulative from the press.
		cur_pos =  last_pos;

		// The same step as the path below, so the inertia target on release moves in path terms.
		lastSpeed = dis_y / drag_factor;

		
		camera_path_percentage -= dis_y  /drag_factor;
		camera_path_percentage = Mathf.Clamp01(camera_path_percentage);

		camera_path.percentage = camera_path_percentage;
	}

	/// <summary>
	/// Converts the pointer to world space, then into the local space of the hit object's parent.
	/// </summary>
	private void DragObject()
	{
		hitWorldPos = GetComponent<Camera>().ScreenToWorldPoint(last_pos);

		hitWorldPos =  m_hit_trans.parent.InverseTransformPoint(hitWorldPos);
	}

	private void UpdateAnimStatus()
	{
	}
	
	/// <summary>
	/// Takes the first BoxCollider in root or its children; size is the collider's unscaled size
	/// and center is its transform's local position.
	/// </summary>
	private void CalBounds(GameObject root)
	{
        BoxCollider box = root.GetComponentInChildren<BoxCollider>();
        //赋值
        m_bound.size = box.size;
		
		m_bound.center = box.transform.localPosition;
	}
	
	private void CheckPosition()
	{
		cur_tran.localPosition = ConstrainBounds(cur_tran.localPosition);
	}

	/// <summary>
	/// Clamps only z, using the half-height as the half-extent. With bounds −100..100, half-extent
	/// 50 and z 80: right = 130 &gt; 100, so z becomes 50. If the view is larger than the bounds,
	/// both checks fire and the right one wins.
	/// </summary>
	public Vector3 ConstrainBounds(Vector3 pos)
	{
		Vector3 adjusted = pos;
		
		float hw = camera_height_dis;

		float left = adjusted.z - hw;
		float right = adjusted.z + hw;
		
		
		{
			float bl = m_bound.min.z;
			float br = m_bound.max.z;
			
			if (left < bl){
				adjusted.z = bl + hw;
			}
			
			if (right > br){
				adjusted.z = br - hw;
			}
		}

		return adjusted;
	}

	/// <summary>
	/// Enables animators and plays looping particle systems only near the screen, and pauses the
	/// particles elsewhere.
	/// </summary>
	private void CheckAnimation(Transform map_root_tran)
	{
		if(map_root_tran == null)
			return;

		Animator[] anim = map_root_tran.GetComponentsInChildren<Animator>();

		foreach (Animator anim_comp in anim)
		{
			Vector3 temp_pos = cur_camera.WorldToScreenPoint (anim_comp.transform.position);
			anim_comp.enabled = IsPointInScreen(temp_pos);
		}
		
				
		ParticleSystem[] particles = map_root_tran.GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem pc in particles)
		{
			if (pc.loop)
			{
				Vector3 temp_pos = cur_camera.WorldToScreenPoint (pc.transform.position);
				if (IsPointInScreen(temp_pos))
				{
					if (!pc.isPlaying)
					{
						pc.Play();
					}
				}
				else
				{
					pc.Pause();
				}
			}
		}

	}

	/// <summary>
	/// Allows a 10% margin on each side; at width 960, x from −96 to 1056 passes.
	/// </summary>
	private bool IsPointInScreen(Vector3 pos)
	{
		if (pos.x < -0.1f * Screen.width)
		{
			return false;
		}
		if (pos.x > 1.1f * Screen.width)
		{
			return false;
		}
		if (pos.y < -0.1f * Screen.height)
		{
			return false;
		}
		if (pos.y > 1.1f * Screen.height)
		{
			return false;
		}
		return true;
	}
	
	
	public Vector3 CheckCameraPosition(Vector3 pos)
	{
		float mix_x = 0;
		float max_x = 0;
		float min_y = 0;
		float max_y = 0;
		
		
		float camera_h = cur_camera.orthographicSize * ScreenHeight;
		float camera_w = cur_camera.aspect * camera_h;
		float map_w = m_bound.extents.x * ScreenHeight;
		float map_h = m_bound.extents.y * ScreenHeight;
		
		max_x = (map_w / 2) - (camera_w / 2);
		mix_x = -max_x;
		
		max_y = (map_h / 2) - (camera_h / 2);
		min_y = -max_y;
		
		if (pos.x < mix_x) 
		{
			pos.x = mix_x;
		}
		else if (pos.x > max_x) 
		{
			pos.x = max_x;
		}
		
		if (pos.y < min_y) 
		{
			pos.y = min_y;
		}
		else if (pos.y > max_y) 
		{
			pos.y = max_y;
		}
		
		return pos;
	}
	
	/// <summary>
	/// Records the anchor that ScaleMoveToword keeps still, so it must be called before scaling.
	/// </summary>
	public void SetScaleBegin()
	{
		scaleWordPos =	cur_camera.transform.position;
		scale_screne_pos_before = cur_camera.WorldToScreenPoint (scaleWordPos);
	}
	
	/// <summary>
	/// At size 249 and aspect 1.5, half-width is 373.5.
	/// </summary>
	private void SetCameraSize()
	{
		camera_height_dis	= cur_camera.orthographicSize  ;
		camera_width_dis	= cur_camera.aspect * camera_height_dis;
	}
	
	public void SetCameraSize(float size)
	{
		cur_camera.orthographicSize = size;
		SetCameraSize();
	}
	
	/// <summary>
	/// The pinch delta d is the difference of magnitudes, and size drops by |d|·d / cur_max_length;
	/// d = 100 gives 8.67, so 249 becomes about 240.3, and spreading zooms in.
	/// </summary>
	private void ScaleAndMoveCamera()
	{
		scale_length_tmp = last_pos.magnitude - temPos.magnitude;
		scale_size_multi = Mathf.Abs(scale_length_tmp / 1);
		scale_temp_size = last_camera_size - scale_size_multi * (scale_length_tmp/(cur_max_length));
		// Below the pinch minimum, close look pins the size and far look disables this component
		// and drops input.
		if(scale_temp_size < camera_scale_min_size)
		{
			if (look_mode == LookMode.CloseLook)
			{
				cur_camera.orthographicSize = camera_scale_min_size;				
			}
			
			else
			{
				enabled = false;
                    
				MakeCurrentInputInvalid();
				
			}
			
		}
		else if(scale_temp_size > camera_scale_max_size || 
				scale_temp_size > m_bound.extents.y ||  
		        cur_camera.aspect * scale_temp_size > m_bound.extents.x )
		{
			// Past the pinch maximum or the bounds, close look disables this component; far look
			// leaves the size unchanged.
			if (look_mode == LookMode.CloseLook)
			{
				enabled = false;
                    
				MakeCurrentInputInvalid();
			}
		}
		else
		{
			cur_camera.orthographicSize = scale_temp_size;
		}
		
		ScaleMoveToword();
	}
	
	/// <summary>
	/// Keeps the anchor at the same screen point, then adds the pan both fingers share on each
	/// axis, taking the smaller move when the signs match (10 and 4 give 4, −10 and −4 give −4) and
	/// 0 when they differ; left_f carries x and right_f carries y.
	/// </summary>
	private void ScaleMoveToword()
	{
		get_new_camera_pos		= cur_camera.WorldToScreenPoint (cur_camera.transform.position);
		scale_screne_pos_after	= cur_camera.WorldToScreenPoint (scaleWordPos);
		get_new_camera_pos += scale_screne_pos_after - scale_screne_pos_before ;
		
		float dis_x_l = (begin_pos1 - end_pos1).x;
		float dis_y_l = (begin_pos1 - end_pos1).y;
		float dis_x_r = (begin_pos2 - end_pos2).x;
		float dis_y_r = (begin_pos2 - end_pos2).y;
		
		float left_f = 0 ;
		float right_f = 0;
		
		if( dis_x_l* dis_x_r> 0 )
		{
			if(dis_x_l>0)
			{
				left_f = dis_x_l > dis_x_r?  dis_x_r : dis_x_l ;
			}
			else
			{
				left_f = dis_x_l > dis_x_r?  dis_x_l : dis_x_r ;
			}
		}
		
		if( dis_y_l* dis_y_r> 0 )
		{
			if(dis_y_l>0)
			{
				right_f = dis_y_l > dis_y_r?  dis_y_r : dis_y_l ;
			}
			else
			{
				right_f = dis_y_l > dis_y_r?  dis_y_l : dis_y_r ;
			}
		}
		
		get_new_camera_pos.x += left_f;
		get_new_camera_pos.y += right_f;
		
		cur_camera.transform.position = cur_camera.ScreenToWorldPoint ( get_new_camera_pos);
		
		// Refreshes the half-extents before clamping, because ConstrainBounds reads them.
		SetCameraSize();
		CheckPosition();
	}

	/// <summary>
	/// ±20 are soft limits that LateUpdate eases back into; the further 15 sets the hard pinch
	/// limits.
	/// </summary>
	private void SetCameraSizeParameters(float start_size)
	{
		m_camera_start_size = start_size;
		camera_min_size	= m_camera_start_size 		-   20 ;
		camera_scale_min_size   = camera_min_size	-	15;
		
		camera_max_size = m_camera_start_size + 20 ;
		camera_scale_max_size = camera_max_size + 15;
	}
}
