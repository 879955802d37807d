using UnityEngine;

/// <summary>
/// Keeps this object at currentDistance behind the target along its damped yaw, and plays the run
/// or eat clip for the current state.
/// </summary>
public class MonsterFollow : MonoBehaviour {

		// The target we are following
		public Transform target;
		// The distance in the x-z plane to the target
		public float distance = 2.4f;
		// the height we want the camera to be above the target
		private float height = 0.0f;
		private float heightDamping = 20.0f;
		private float rotationDamping = 30.0f;
	
		private Transform m_MyTransform;
		
		//自身动画
		
		
		//跑动
		public AnimationClip RunClip;
		//吃人
		public AnimationClip EatClip;
		//等待
		public AnimationClip WaitClip;
	
		//被人打死
		public AnimationClip DeadClip;
		//攻击
		public AnimationClip AttackClip;
	
	
		private MonsterState m_State;
		
		[HideInInspector]
		public bool IsFollow = false;
	
		[HideInInspector]
		public float currentDistance = 2.4f;

		[HideInInspector]
		public float toDistance;
		//跟随调换距离结束事件
		public ReachEvent ReachAction;
		
		
		//饿鬼音效
		public AudioSource Audio;
		
		[HideInInspector]
		public bool IsJump = false;
		
		[HideInInspector]
		public float JumpY;
	
		// Use this for initialization
		void Start () {
			m_MyTransform = transform;
			
			//获取声音值
			if(PlayerPrefs.HasKey(GlobalVariables.EffectAudioVolume)) {
				// The volume is element 0 of a PlayerPrefsX float array stored under the shared
				// effect-volume key.
				float volume = PlayerPrefsX.GetFloatArray(GlobalVariables.EffectAudioVolume)[0];
				Audio.volume = volume;
			}
		}
	
		public delegate void ReachEvent ();
		
		
		public void SetMonsterState(MonsterState state)
		{
			this.m_State = state;
			
			if(m_State == MonsterState.Eat)
			{
				// The eat sound loops only while the game's sound is on; every other state stops
				// it.
				if(Camera.mainCamera.GetComponent<GameManager>().GameAudioManager.isSoundOn)
				{
					Audio.Play();
					Audio.loop = true;
				}
			}
			else
			{
				Audio.Stop();
			}
		}
		public void StopEatSound()
		{
			if(Audio.isPlaying)
				Audio.Stop();
		}
		//设置跟随的距离
		public void SetFollowDistance(float from, float to, ReachEvent reachAction)
		{
			// ReachAction fires once when within 0.3 of the target distance; following ends once
			// within 0.01.
			IsFollow = true;
			currentDistance = from;
			toDistance = to;
			ReachAction = reachAction;
		}
		// Update is called once per frame
		void LateUpdate () {
		    // Early out if we don't have a target
		    if (!target) {
				// With no target, the eat loop is stopped so it does not keep playing.
				StopEatSound();
				return;
			}
		 
		    // Calculate the current rotation angles
		 	float wantedRotationAngle = target.eulerAngles.y;
		    float wantedHeight; 
			if(IsJump)
			{
				// While IsJump is set, height is damped toward the fixed JumpY instead of the
				// target's y.
				wantedHeight = JumpY; 
			}
			else
			{
				wantedHeight = target.position.y + height;
			}
		 
		    float currentRotationAngle = m_MyTransform.eulerAngles.y;
		    float currentHeight = m_MyTransform.position.y;
		 
		 
		    // Damp the rotation around the y-axis
		    currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		 
		    // Damp the height
		    currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		 
		    // Convert the angle into a rotation
		    Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		 
			if(IsFollow)
			{
				//慢慢靠近要跟随的距离
				currentDistance = Mathf.Lerp(currentDistance, toDistance, Time.deltaTime* 3);
				
				float delt = Mathf.Abs(currentDistance-toDistance);
				if(delt <= 0.3f) {
					//只通知一次
					if(ReachAction != null)
					{
						// ReachAction is cleared before the call, so the callback can set a new
						// one through SetFollowDistance without it being wiped.
						ReachEvent reachAction = ReachAction;
						ReachAction = null;
						reachAction();
					}
					
				}
				
				if( delt < 0.01f)
					IsFollow = false;
			}
			// Set the position of the camera on the x-z plane to:
		    // distance meters behind the target
			m_MyTransform.position = target.position;
			// Distance is measured back along the damped yaw, not the target's instant facing.
			m_MyTransform.position -= currentRotation * Vector3.forward * currentDistance;
		 	
		    // Set the height of the camera
		    m_MyTransform.position = new Vector3(m_MyTransform.position.x,currentHeight,m_MyTransform.position.z);
		    
			//Make sure the game object is always looking to target
			m_MyTransform.LookAt(target);
			//Hold wanted rotation when looking to the target
			m_MyTransform.eulerAngles = new Vector3(0, m_MyTransform.eulerAngles.y, m_MyTransform.eulerAngles.z);
			
			AnimationControl();
		}
		
		private void AnimationControl()
		{
			// Only Run and Eat drive clips here; other states leave the current animation playing.
			if(m_State == MonsterState.Run)
			{
				animation[RunClip.name].wrapMode = WrapMode.Loop;
				animation.CrossFade(RunClip.name);
			}
			else if(m_State == MonsterState.Eat)
			{
				animation[EatClip.name].wrapMode = WrapMode.Loop;
				animation.CrossFade(EatClip.name);
			}
		}
}
