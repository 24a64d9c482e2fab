/*
 * Controls the ball in one of two modes read from the saved "moshi" setting. In mode 1, a press
 * that starts on the ball arms a throw, and while the pointer stays over the ball it slides the
 * ball sideways. Releasing off the ball launches it along the swipe; Android uses touches and
 * other platforms use the mouse. In mode 2, device tilt is recorded while Init.CKflag is 2 and
 * applied as a launch when it is 1. The static status flag is set at launch and stops further
 * steering for every instance.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchtoMove : MonoBehaviour {
	/// <summary>
	/// Only the mouse path moves and launches this object; the touch and tilt paths act on this
	/// object's own transform and rigidbody.
	/// </summary>
	public GameObject @object;
	public float speed;
	
	public bool  flag;
	public bool  mzFlag;
	
	public float  startX;
	public float  startY;
	public float  endX;
	public float  endY;
	public float  resultX;
	public float  resultY;
	public static float  s1;
	public static float  s2;
	
	public static  Vector3 dirs = Vector3.zero;
	public static  Vector3 tempdirs = Vector3.zero;
	public static  bool  status = false;
	public static  bool  dflag = false;
	public static  bool  tflag = false;
	public int ms;
	
	public int countf = 0;
	private bool  mouseClick;
	public bool bdropv = false;
	public float startban;
	public int bmusic = 1;
	void Start () {
		//读取游戏模式并记录
		ms = PlayerPrefs.GetInt("moshi",1);
		mouseClick = Application.platform != RuntimePlatform.Android;
		startban = Time.fixedTime;
		bmusic = PlayerPrefs.GetInt("bowlmusic",1);
	}
	void OnCollisionEnter(Collision collisionInfo)
	{
		if(bmusic==1 && collisionInfo.gameObject.tag == "dang")
		{
			// Hits on "dang" objects make no sound while x is between 1.8 and 4.8. Elsewhere the
			// "BanV" sound restarts at most once per 0.6 s, timed from startban, which Start sets.
			if((transform.position.x>=1.8f&&transform.position.x<=4.8f))
			{
				return;
			}
			if(Time.fixedTime - startban  > 0.6)
			{
				audio.Stop();
				GameObject baback = GameObject.Find("BanV");
				baback.audio.Stop();
				baback.audio.Play();
				startban = Time.fixedTime;
			}
		}
	}
	void DealMouse()
	{
		//球已发出时固定视角
		if(status)
		{
			if(transform.position.z<6 && status)
			{
				Camera.main.transform.position = new Vector3(3.296673F,10F,22F);
			}
			return;
		}
		//球未发出时获得碰撞信息并记录
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = new RaycastHit();
		mzFlag= false;
		// Matches only when the hit object's root is this object, so mzFlag is true just while the
		// pointer is over the ball; it is recomputed every frame.
		if( Physics.Raycast( ray, out hit ) && hit.transform.root.transform == transform)
		{
				mzFlag =true;
		}

		if(Input.GetMouseButtonDown(0))
		{
			if(mzFlag)
			{
				startX = Input.mousePosition.x;
				startY=Input.mousePosition.y;
				flag = true;
			}
			else
			{
				flag = false;
			}
		}
		else if(Input.GetMouseButtonUp(0)) {
			// A throw needs the press to have started on the ball (flag) and the release to land
			// off it.
			if(!mzFlag && flag){
				//标记鼠标滑动的距离与方向
				endX = Input.mousePosition.x;
				endY = Input.mousePosition.y;

	
				resultX = endX - startX;
				resultY = endY - startY;
				// v1 is the swipe's angle from screen-up divided by 2.5, and v2 rises from 15 by 5
				// per 800 px of swipe length with no cap. A 400 px swipe straight up gives v1 = 0,
				// v2 = 17.5 and velocity (0, 0, -26.25).
				float v1 = Mathf.Atan2(resultX,resultY)/2.5f;
				int minV = 15;
				int maxV = 20;
				float v2 = minV + (maxV-minV) * Mathf.Sqrt(resultX*resultX+resultY*resultY)/800;
                
				@object.transform.position = new Vector3 (@object.transform.position.x,@object.transform.position.y+0.1f,@object.transform.position.z);
				@object.rigidbody.velocity = new Vector3(-v2*Mathf.Sin(v1)*1.5f,0,-v2*Mathf.Cos(v1)*1.5f);
				
				status = true;
				if(bmusic==1)
					audio.Play();
				bdropv=false; 
			}
		}
		else  //仅在且在地面上时进行移动
		{
			if(mzFlag)
			{		
                startX = Input.mousePosition.x;
				startY= Input.mousePosition.y;	
                int minX = 5;
                float maxX = 1.6f;
                // Maps pointer x linearly from 5 at the left edge to 1.6 at the right, so
                // mid-screen gives 3.3; y and z stay fixed.
                float v = minX + (maxX-minX) * startX/Screen.width;
				@object.transform.position = new Vector3(v,5.170333F,27.6F);
			}
		}
		


	}
    void Update ()
	{
		if(bmusic==1)
		{
			// Restarts the "drop" sound once, then waits until bdropv is cleared, which only the
			// mouse launch does.
			if(transform.position.z>=-6.5&&!bdropv)
			{
				GameObject drop = GameObject.Find("drop");
				drop.audio.Stop();
				drop.audio.Play();
				bdropv=true;  
			}
		}
		
		if(ms==1)
		{
			if(mouseClick)
			{
					DealMouse();
			}
			else
			{
				//获得每一个触碰的物体
				foreach(Touch touch in Input.touches)
				{
					//若球已经移动过则不在移动（期间屏幕触碰全部无效）
					if(status)
					{
						break;
					}
					Ray ray = Camera.main.ScreenPointToRay(touch.position);
					RaycastHit hit = new RaycastHit();
					
					mzFlag= false;
					if( Physics.Raycast( ray, out hit ) && hit.transform.root.transform == transform)
					{
							mzFlag =true;
					}
			
					if(touch.phase == TouchPhase.Began)
					{
						if(mzFlag)
						{
							startX = touch.position.x;
							startY=touch.position.y;
							flag = true;
						}
						else
						{
							flag = false;
						}
					}
					else if(touch.phase == TouchPhase.Moved) //仅在且在地面上时进行移动
					{
						if(mzFlag)
						{
							startX = touch.position.x;
							startY=touch.position.y;
							int minX = 5;
				    		float maxX = 1.6f;
                			float v = minX + (maxX-minX) * startX/Screen.width;
							transform.position = new Vector3(v,5.170333F,27.6F);
						}
					}
					else if(touch.phase == TouchPhase.Ended)
					{
						if(!mzFlag && flag)
						{
							//标记手指滑动的距离与方向
							endX = touch.position.x;
							endY=touch.position.y;
	
							resultX = endX - startX;
							resultY = endY - startY;
							float v1 = Mathf.Atan2(resultX,resultY)/2.5f;
							int minV = 15;
							int maxV = 20;
							float v2 = minV + (maxV-minV) * Mathf.Sqrt(resultX*resultX+resultY*resultY)/800;
			
							transform.position = new Vector3 (transform.position.x,transform.position.y+0.1f,transform.position.z);
							// Uses the same launch math as the mouse path, but scales the velocity
							// by 1.4 instead of 1.5.
							rigidbody.velocity = new Vector3(-v2*Mathf.Sin(v1)*1.4f,0,-v2*Mathf.Cos(v1)*1.4f);
							
							status = true;
							if(bmusic==1)
								audio.Play();

						}
					}
				
				}//foreach结束
			
				//若小球出界则视角固定
				if(transform.position.z>=6 && status)
				{
					Camera.main.transform.position = new Vector3(3.296673F,10F,22F);
					return;
				}
			}
		}//手机模式下鼠标控制模块结束
		else if(ms==2)
		{
			//绿标空气界面
			if(Init.CKflag == 2)
			{
					//若尚未记录过方向
					if(!dflag)
					{
						//每个方向上的偏移量记录为初始方向
						dirs.x = Input.acceleration.y;
						dirs.z = Input.acceleration.x;
						//记录已经移动
						dflag = true;
					}
					else	//若已经方向偏移过
					{ 
						//记录当前的方向偏移量
						tempdirs.x = Input.acceleration.y;
						tempdirs.z = Input.acceleration.x;
						//仅Z轴比之前变高时修改	
						if(tempdirs.z >dirs.z)
						{
							dirs = tempdirs;
						}
						// Clamps the kept peak: z above 1.6 becomes 1.6, and z below 1 zeroes both
						// axes, so 2.0 gives 1.6 and 0.8 gives no push. The first reading skips
						// these checks.
						if(dirs.z>1.6f)
						{
							dirs.z=1.6f;
						}
						else if(dirs.z<1)
						{
							dirs.z=0;
							dirs.x=0;
						}
						if(dirs.x>1)
						{
							dirs.x=1;
						}
					}
			}
			else if(Init.CKflag == 1)
			{
				//是否滑动成功的标志
				if(dflag)
				{
					// Runs once per recording, because dflag is cleared at the end. The push
					// applies only while the ball's z is above 10; for example, dirs x 0.5 and z
					// 1.6 give velocity (0.3, 0, -25.6).
					if(dirs.z>1)//若记录偏移正常
					tflag = true;
					//向对应方向滑动
					if(transform.position.z>10)
					rigidbody.velocity = new Vector3 (dirs.x*0.6f,0,-dirs.z*16);
					//添加额外的一个向下的力修正球时间过长的不正常滑动
					rigidbody.AddForce (-Vector3.up*5);
					//若球出界则清空方向记录
					if(transform.position.y< -40)
					{
						dirs.x = 0;
						dirs.z = 0;
					}
					dflag =false;
				}
			}
			if(transform.position.z>=6)
			{
				Camera.main.transform.position = new Vector3(3.296673F,10F,22F);
			}
		}//手机模式下器件游戏界面结束
	}
   
}
