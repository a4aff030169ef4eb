/*
 * Drives a third-person camera that trails the skater object found in the scene by name. The
 * constructor locates the skater, a camera-box root and its anchor transforms. Update runs once
 * per frame: it picks an anchor from the skating engine's state, eases the box root toward the
 * skater, and eases the tail transform toward the anchor. It then places the main camera at the
 * tail's position plus a collision offset. UpdateCollisions computes that offset by sphere-casting
 * from a point above the skater toward the uncorrected camera position.
 */
using UnityEngine;
using System;

public class CameraSkate
{
    /// <summary>
    /// Collision radius used while moving; the idle radius is the target when nearly stopped, and
    /// it also serves as the tail's position lerp rate in Update.
    /// </summary>
    const float colRad = 0.5f;
    const float colRadIdle = 1.5f;

	private Camera m_cam; // for third person view only
	private SkatingEngine m_skatingEngine;
    
    private GameObject m_cambox_root, m_cambox_tail;
    private Transform m_cb_tail_trans, m_campos_1, m_campos_2, m_campos_3, m_campos_end, m_trans;

    /// <summary>
    /// Any value above zero times out in Update and reverts to 0; values other than 0 and 1 leave
    /// both smoothing rates at zero.
    /// </summary>
    int m_followType = 0; // 0 play, 1 trick
    float m_currentDistance = 0f;
    float m_timer = 0f;
    float yOffset = 0f;

    /// <summary>
    /// Camera position and angles before the collision offset is added.
    /// </summary>
    Vector3 m_realPos = Vector3.zero;
    Vector3 m_realRot = Vector3.zero;
    Vector3 m_collisionOffset = Vector3.zero;
    Vector3 m_rotOffset = Vector3.zero;

    float curColRad = 0.5f;

	/// <summary>
	/// All scene objects are looked up by name, so each one must exist when this is constructed.
	/// </summary>
	public CameraSkate(SkatingEngine skatingEngine)
	{
		m_skatingEngine = skatingEngine;

        GameObject skaterMain = GameObject.Find("proxy_main");
        m_trans = skaterMain.transform;

        m_cam = Camera.main;
        m_cambox_root = GameObject.Find("proxy_cambox_root");

        m_cam.nearClipPlane = 1;

        m_cb_tail_trans = Utils.FindChildByName(m_cambox_root, "proxy_cambox_tail", false).transform;

        m_campos_1 = Utils.FindChildByName(m_cambox_root, "proxy_campos_1", false).transform;
        m_campos_2 = Utils.FindChildByName(m_cambox_root, "proxy_campos_2", false).transform;
        m_campos_3 = Utils.FindChildByName(m_cambox_root, "proxy_campos_3", false).transform;
        m_campos_end = Utils.FindChildByName(skaterMain, "proxy_campos_end", false).transform;

        // Snapping the root onto the skater keeps the first Update from easing in from wherever
        // the root was placed in the scene.
        m_cambox_root.transform.position = skaterMain.transform.position;
        m_cambox_root.transform.rotation = skaterMain.transform.rotation;

        m_realPos = m_cb_tail_trans.position;
        m_realRot = m_cb_tail_trans.rotation.eulerAngles;

        m_followType = 0;
	}

    public Transform CamEnd
    {
        get { return m_campos_end; }
    }

    public int FollowType
	{
        // Setting 1 selects the slower trick smoothing until Update's timer reaches 1.
        set { m_followType = value; }
	}

	public float Timer
	{
        // The timer grows by 0.6 per second, so starting from 0 the trick mode lasts about 1.67
        // seconds.
        set { m_timer = value; }
	}

    public Camera Cam
    {
        get { return m_cam; }
    }
	
    public GameObject CamboxRoot
    {
        get { return m_cambox_root; }
    }

    void OnHeadtrackUpdate(Matrix4x4 aHeadtrackMatrix)
    {
        m_cam.projectionMatrix *= aHeadtrackMatrix;
    }

	/// <summary>
	/// Re-reads the tail pose and snaps the root to the skater; the camera itself only moves on the
	/// next Update.
	/// </summary>
	public void Restart()
	{
        m_realPos = m_cb_tail_trans.position;
        m_realRot = m_cb_tail_trans.rotation.eulerAngles;

        m_cambox_root.transform.position = m_trans.position;
        m_cambox_root.transform.rotation = m_trans.rotation;
	}

    public void Update()
    {
		float followSpeed = 0.0f;
		float smoothTime = 0.0f;
		// Both rates are later multiplied by 60 times deltaTime, so at 60 fps in play mode the
		// root's position factor is 0.1*2 = 0.2 per frame.
		switch (m_followType)
		{
			case 0: //play
                followSpeed = 0.1f;
				if (m_skatingEngine.IsSwitchJump) {
					smoothTime = 0.03f;
				} else {
					smoothTime = 0.05f;
				}
                break;
			case 1: //trick
                followSpeed = 0.05f;
                smoothTime = 0.02f;
                break;
        }

        m_rotOffset = Vector3.zero;

        Transform targetPosTrans;

        // Anchor priority is grind, then switch jump, then round end, then the trickBL/trickBR
        // states, otherwise campos_1.
        if (m_skatingEngine.IsGrind) {
            targetPosTrans = m_campos_2;
            if (m_skatingEngine.IsSwitched) {
                // The anchor's local x persists between frames and slides 12 units per second
                // toward -5 or +5; at 60 fps, going from 0 to 5 takes 25 frames.
                targetPosTrans.localPosition = new Vector3(
                    Mathf.Max(targetPosTrans.localPosition.x - 12f * Time.deltaTime, -5.0f), 
                    targetPosTrans.localPosition.y, 
                    targetPosTrans.localPosition.z);
            } else {
                targetPosTrans.localPosition = new Vector3(
                    Mathf.Min(targetPosTrans.localPosition.x + 12f * Time.deltaTime, 5.0f), 
                    targetPosTrans.localPosition.y, 
                    targetPosTrans.localPosition.z);
            }
        } else if (m_skatingEngine.IsSwitchJump) {
            if (m_skatingEngine.SwitchJumpDir == "up")
            {
                targetPosTrans = m_campos_3;
            } else {
                targetPosTrans = m_campos_1;
            }
        } else if (m_skatingEngine.MyStat == "roundend") {
            if (m_skatingEngine.IsSwitched) {
                // The round-end anchor sits 20 units to the side matching the switch state and
                // aims at the same point GetTargetPosition returns.
                m_campos_end.localPosition = new Vector3(-20.0f, m_campos_end.localPosition.y, m_campos_end.localPosition.z);
            } else {
                m_campos_end.localPosition = new Vector3( 20.0f, m_campos_end.localPosition.y, m_campos_end.localPosition.z);
            }
            Vector3 trgPos = new Vector3(m_trans.position.x, m_trans.position.y + 10, m_trans.position.z);
            m_campos_end.LookAt(trgPos, Vector3.up);
            targetPosTrans = m_campos_end;
        } else if (m_skatingEngine.MyStat == "trickBL" || m_skatingEngine.MyStat == "trickBR") {
            if (HasWallBehindSkater()) {
                // With a wall behind the skater, the root's target heading is turned 180 degrees,
                // so the camera views from the other side.
                m_rotOffset.y += 180f;
            }
            targetPosTrans = m_campos_1;
        } else {
            targetPosTrans = m_campos_1;
        }

		Vector3 newCamboxPos = Vector3.Lerp(m_cambox_root.transform.position, m_trans.position, followSpeed * 2.0f * 60.0f * Time.deltaTime);
		Quaternion newCamboxRot = Quaternion.Slerp(m_cambox_root.transform.rotation, Quaternion.Euler(m_trans.rotation.eulerAngles + m_rotOffset), smoothTime * 60.0f * Time.deltaTime);

        // Only height is smoothed; X and Z follow the skater exactly.
        m_cambox_root.transform.position = new Vector3(m_trans.position.x, newCamboxPos.y, m_trans.position.z);
        m_cambox_root.transform.eulerAngles = newCamboxRot.eulerAngles;

        Vector3 negDistance = targetPosTrans.rotation * -Vector3.forward;
        // Velocity restarts at zero every call, so SmoothDamp carries no momentum between frames.
        float velocity = 0f;
        m_currentDistance = Mathf.SmoothDamp(m_currentDistance, m_skatingEngine.PressureY * CONST.CAM_SPEED_FX_DIST, ref velocity, CONST.CAM_SPEED_FX_TIME);
        // During grind or balance the pull-back along the anchor's backward direction is dropped
        // entirely.
        if (m_skatingEngine.IsGrind || m_skatingEngine.IsBalance) {
            m_currentDistance = 0f;
        }
        // The position rate is 1.5 per second, about 0.025 per frame at 60 fps; the rotation rate
        // scales with speed but never drops below speed 1, so speed 4 gives 0.1 per frame.
        Vector3 newPos = Vector3.Lerp(m_cb_tail_trans.position, targetPosTrans.position + negDistance * m_currentDistance, colRadIdle * Time.deltaTime);
        Quaternion newRot = Quaternion.Slerp(m_cb_tail_trans.rotation, targetPosTrans.rotation, Mathf.Max(1f, m_skatingEngine.MySpeed) * 0.025f * 60.0f * Time.deltaTime);

        m_cb_tail_trans.position = newPos;
        m_cb_tail_trans.rotation = newRot;

        m_realPos = m_cb_tail_trans.position;

        // Q and E shift yaw by 10 degrees per second, clamped to ±15, and the shift decays toward
        // zero when neither key is held; it affects only the camera, not the tail transform.
        if (Input.GetKey(KeyCode.Q)) {
            yOffset += Time.deltaTime * 10.0f;
        } else if (Input.GetKey(KeyCode.E)) {
            yOffset += Time.deltaTime * -10.0f;
        } else {
            yOffset = Mathf.Lerp(yOffset, 0.0f, Time.deltaTime);
        }

        yOffset = Mathf.Clamp(yOffset, -15.0f, 15.0f);
        m_realRot = new Vector3(m_cb_tail_trans.eulerAngles.x, m_cb_tail_trans.eulerAngles.y + yOffset, m_cb_tail_trans.eulerAngles.z);
		
		if (m_followType > 0) 
		{
            // When the timer reaches 1, the next frame returns to play mode and clears the timer.
            if (m_timer < 1.0f)
			{
                m_timer = Mathf.Min(m_timer + 0.6f * Time.deltaTime, 1.0f);
			}
			else
			{
                m_followType = 0;
                m_timer = 0f;
			}
		}

        // This must run after m_realPos is updated, because the offset is measured from it.
        UpdateCollisions();

        m_cam.transform.position = m_realPos + m_collisionOffset;
        m_cam.transform.eulerAngles = m_realRot;        
    }

    /// <summary>
    /// Debug drawing: a ray from the focus point to the camera, a red sphere at the uncorrected
    /// position and a green sphere at the actual camera.
    /// </summary>
    public void OnDrawGizmos()
    {
        Vector3 target = GetTargetPosition();
        Vector3 distance = target - m_realPos;
        float magnitude = distance.magnitude;

        Gizmos.DrawRay(target, -distance);

        Gizmos.color = Color.red;
        Gizmos.DrawSphere(m_realPos, curColRad);

        Gizmos.color = Color.green;
        Gizmos.DrawSphere(Camera.main.transform.position, curColRad);
    }

    /// <summary>
    /// Focus point, 10 units above the skater's pivot.
    /// </summary>
    private Vector3 GetTargetPosition() {
        return new Vector3(m_trans.position.x, m_trans.position.y + 10, m_trans.position.z);
    }

    private bool HasWallBehindSkater() {
        RaycastHit hit;
        // Casts 30 units backward from the focus point; only the first hit is checked against the
        // name filters.
        return Physics.Linecast(GetTargetPosition(), GetTargetPosition() - m_trans.forward * 30, out hit, 256)
            && hit.collider != null
            && !hit.collider.gameObject.name.StartsWith("rail")
            && !hit.collider.gameObject.name.StartsWith("vert")
            && !hit.collider.gameObject.name.StartsWith("switch");
    }

    private void UpdateCollisions() {
        Vector3 target = GetTargetPosition();
        Vector3 distance = target - m_realPos;
        float magnitude = distance.magnitude;

        float velocity = 0f;
        // Below speed 0.3 the radius eases toward 1.5; otherwise it snaps back to 0.5.
        if (m_skatingEngine.MySpeed < 0.3f) {
            curColRad = Mathf.SmoothDamp(curColRad, colRadIdle, ref velocity, 0.1f + 0.05f);
        } else {
            curColRad = colRad;
        }

        float closestDistance = float.MaxValue;
        m_collisionOffset = Vector3.zero;
        // The cast length equals the gap, so only geometry between the focus point and the
        // uncorrected camera counts.
        RaycastHit[] hits = Physics.SphereCastAll(target, curColRad, -distance, magnitude, -2147483392);
        if (hits != null)
        {
            foreach (RaycastHit hit in hits)
            {
                if (hit.collider != null
                    && !hit.collider.gameObject.name.StartsWith("rail")
                    && !hit.collider.gameObject.name.StartsWith("vert")
                    && !hit.collider.gameObject.name.StartsWith("switch")
                    && hit.distance < closestDistance)
                {
                    // Objects whose first child's name contains nocamcol are ignored, and the
                    // nearest remaining hit wins.
                    if (hit.collider.gameObject.transform.childCount == 0 || !hit.collider.gameObject.transform.GetChild(0).name.Contains("nocamcol"))
                    {
                        closestDistance = hit.distance;
                        // Places the camera one radius off the surface along its normal, relative
                        // to m_realPos so Update can add it back.
                        m_collisionOffset = hit.point + hit.normal * curColRad - m_realPos;

                        float hitDist = (hit.point - target).magnitude;
                    
                        // Near hits lift the camera by half the shortfall; for example, a hit 9
                        // units from the focus raises it by 3.
                        if (hitDist < 15f) {
                            float diff = 15f - hitDist;
                            m_collisionOffset.y += diff / 2f;
                        }                     
                    }
                }
            }
        }
    }
}
