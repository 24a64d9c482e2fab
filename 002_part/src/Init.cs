/*
 * Plays a ten-frame bowling game in a Unity scene and draws its scorecard on screen. Start racks
 * the pins and spawns the ball. Each Update waits for the ball to drop below y = -50, counts the
 * pins still standing, records the roll in scores and times, and books finished frame scores into
 * totals; flag remembers whether the last frame was open, a strike or a spare, and bowlSet steps
 * through first ball, second ball and rerack. FixedUpdate lowers each new rack and sweeps the titi
 * bar under the static tz and pzz switches, while OnGUI turns totals into running totals and draws
 * them as digit textures. After the tenth frame the score, a timestamp and the strike and spare
 * counts go to PlayerPrefs and the "tiaozhuanjiemian" scene is loaded.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Init : MonoBehaviour
{
    // 用于记分的图片
    public Texture jifenban;
    /// <summary>
    /// aTexture is never drawn; OnGUI only checks that it is assigned, and if it is missing it logs
    /// an error and skips the whole scoreboard.
    /// </summary>
    public Texture aTexture;
    /// <summary>
    /// Digit textures for roll marks and per-frame running totals; a first ball of 10 is drawn with
    /// XTexture instead.
    /// </summary>
    public Texture zeroTexture;
    public Texture oneTexture;
    public Texture twoTexture;
    public Texture threeTexture;
    public Texture fourTexture;
    public Texture fiveTexture;
    public Texture sixTexture;
    public Texture sevenTexture;
    public Texture eightTexture;
    public Texture nineTexture;
    public Texture XTexture;
    /// <summary>
    /// Frame number labels; OnGUI places label n above the n-th scorecard box, frames 1 to 5 in the
    /// top row and 6 to 10 in the second.
    /// </summary>
    public Texture fristTexture;
    public Texture secondTexture;
    public Texture thirdTexture;
    public Texture fourthTexture;
    public Texture fifthTexture;
    public Texture sixthTexture;
    public Texture seventhTexture;
    public Texture eigthTexture;
    public Texture ninthTexture;
    public Texture tenthTexture;
    public GUIStyle MyStyle;
    /// <summary>
    /// tt is indexed directly by a digit 0 to 9 for the big three-digit total, so it needs at least
    /// ten entries.
    /// </summary>
    public Texture2D[]  tt;
    public Texture2D[]  ttf;
    public Texture totalTexture;
    public Texture touxiangTexture;
    public Texture spareTexture;
    public Texture strikeTexture;
    public String wlTexture;

    /// <summary>
    /// Resources path read from the "wl" preference and applied as the main texture of every ball
    /// spawned.
    /// </summary>
    public String wltupian;

    /// <summary>
    /// Pin icons for the triangle diagram in OnGUI, chosen by pin index in pz rather than by row
    /// order.
    /// </summary>
    public Texture yihaoTexture;
    public Texture erhaoTexture;
    public Texture sanhaoTexture;
    public Texture sihaoTexture;
    public Texture wuhaoTexture;
    public Texture liuhaoTexture;
    public Texture qihaoTexture;
    public Texture bahaoTexture;
    public Texture jiuhaoTexture;
    public Texture shihaoTexture;
    public Texture sanjiaoxingTexture;
    /// <summary>
    /// Two images for the mode 2 on-screen button: [0] while CKflag is 1 and [1] while it is 2.
    /// </summary>
    public Texture2D[] buttons;

    // 用于记录图片状态的Field,由运算得到
    public int[] fields = new int[11];

    // 用于记录当前总成绩的数组，由运算得到
    public int[] totals = new int[12];

    // 用于记录是保龄球第几次打本局成绩，由运算得到
    public int[] times = new int[21];

    // 用于记录保龄球次数的数字，由运算得到
    public int[] scores = new int[21];

    // 当前判定是保龄球第几次扔球
    public int time;

    // 当前判定是保龄球第几局
    public int field = 1;

    // 记录当前的局数
    public int f;

    // 打印在屏幕上的当前的成绩记录，由运算得到
    public int[] total = new int[12];

    // 用于记录总分数的百位数的数组
    public int[] baiwei = new int[11];

    // 用于记录总分数的十位数的数组
    public int[] shiwei = new int[11];

    // 用于记录总分数的个位数的数组
    public int[] gewei = new int[11];

    // 设置酒瓶位置的三系数
    public float x;
    /// <summary>
    /// Spawn height of reracked pins; Start uses a fixed 4.845032 instead. FixedUpdate slides pins
    /// down while they are above 4.9, so a y above that makes each new rack descend before gravity
    /// is switched on.
    /// </summary>
    public float y;
    /// <summary>
    /// z is the depth of the head pin; row i is placed 1.5*k*i further toward -z.
    /// </summary>
    public float z;

    // 设置酒瓶位置的距离的三系数
    public float k;
    public float m;
    public float p;
    /// <summary>
    /// Number of pin rows; row i holds i pins, so rows 1..n make n(n+1)/2 pins. pz has ten slots,
    /// so n must be at most 4, and n = 4 fills it exactly.
    /// </summary>
    public int n;

    // 分别对应spare和strike的提示物体
    public GameObject spare;
    /// <summary>
    /// Templates for the strike and spare effects; Start tilts both to x = 90, and each one is
    /// cloned at (3.296673, 9, 12) and destroyed two seconds later.
    /// </summary>
    public GameObject strike;

    // 保龄球在特定情况下出现图片的实例的名字
    public GameObject spare1;
    /// <summary>
    /// Hold only the latest effect clone so it can be passed to Destroy.
    /// </summary>
    public GameObject strike1;

    // 台子
    public GameObject taizi;
    /// <summary>
    /// Clone of taizi made in Start at y = 10; FixedUpdate moves it between 5.5 and 10 after each
    /// rerack.
    /// </summary>
    public GameObject titi;

    // 酒瓶模版，球模型，角度
    public Rigidbody pzTemplete;
    /// <summary>
    /// The ball is always spawned and reset at (3.25, 5.170333, 27.6).
    /// </summary>
    public Rigidbody ballTemplete;
    public float speed;

    // 用于存放酒瓶的实例，创建的小球的实例
    public Rigidbody[] pz;
    /// <summary>
    /// Live ball; Update treats its falling below y = -50 as the end of a roll, and the rerack
    /// destroys and replaces it.
    /// </summary>
    public Rigidbody ball;

    // 分别存放上一次和上两次没有被打下的瓶子实例
    public Rigidbody[] pzup1;
    /// <summary>
    /// pzup1 lists the pins standing after the first ball (only the first upz1 entries are valid),
    /// pzup2 those still standing after the second (first upz2). Both are allocated once in Main
    /// and reused every frame, with the counters reset at rerack.
    /// </summary>
    public Rigidbody[] pzup2;

    // 标记用的变量set用来判断保龄球是不是已经滚动完了，若是则进入下一次；flag表示是第几次扔球；
    // downs1用来记着第一次扔球中有几个被打倒；count用来计数酒瓶的个数；pzup1和2分别存放最近两次未被打倒的酒瓶；
    // upz1和2分别存放最近两次未被打倒的酒瓶的数量；
    public int bowlSet;
    /// <summary>
    /// 1 after an open frame, 2 after a strike, 3 after a spare; it decides which earlier frame the
    /// next balls complete. Only these three values are handled, so a roll with any other value
    /// records nothing.
    /// </summary>
    public int flag;
    public int upz1;
    public int upz2;

    // 用来计算酒瓶数量的变量
    public int downs1;
    /// <summary>
    /// Pins felled by the second ball, counted among the upz1 left by the first.
    /// </summary>
    public int downs2;
    public int count;

    // 存储时间，分数的变量
    public int[]  sta;
    /// <summary>
    /// Final score, static; also saved as "cscore".
    /// </summary>
    public static int defen;
    /// <summary>
    /// History strings read in Awake; at game end a new '*'-prefixed entry is put in front of each
    /// and saved back.
    /// </summary>
    public object currdate;
    public object currscore;
    public object temps;
    public object tempd;
    /// <summary>
    /// Sum of totals, computed once when the game ends.
    /// </summary>
    public int fenshu;

    // 标记判断时间轴运动状态、瓶子运动状态的变量
    public static bool tz = true;
    /// <summary>
    /// While true, FixedUpdate holds the rack's gravity off and lowers it; tz likewise gates the
    /// titi sweep. Both are static, so Awake and Start set them back to true on each load.
    /// </summary>
    public static bool pzz = true;
    /// <summary>
    /// Direction of the titi sweep: true moves it down.
    /// </summary>
    public bool down = false;
    /// <summary>
    /// Static button state, 1 idle and 2 pressed, set by touches in mode 2 and read by OnGUI to
    /// pick the button image.
    /// </summary>
    public static int CKflag = 1;
    public bool move = true;
    /// <summary>
    /// Game mode from the "moshi" preference; only mode 2 enables the on-screen button and its
    /// touch test.
    /// </summary>
    public int ms;

    /// <summary>
    /// Every strike and spare is counted, tenth frame included; both are saved at game end and
    /// compared with the stored bests.
    /// </summary>
    public int strikecount = 0;
    public int sparecount = 0;

    // 初始化
    void  Awake()
    {
        // Static fields keep their values across scene reloads, so the flags are reset here.
        tz=true;
        pzz=true;
        // The saved histories are read at load so the finished game's entry can be put in front of
        // them.
        currdate=PlayerPrefs.GetString("date");
        currscore = PlayerPrefs.GetString("score");
    }

    // 初始化
    void  Start()
    {
        // Main allocates pzup1 and pzup2 and must run before the first roll is scored.
        Main();
        ms=PlayerPrefs.GetInt("moshi");
        tz=true;
        pzz=true;

        // 初始化
        var a=0;
        var heihei=90;
        // Only the x angle of the strike template is changed, to 90; y and z are kept.
        var xifu=strike.transform.eulerAngles;

        float xifu_x;

        xifu.x=xifu_x=heihei;
        
        strike.transform.eulerAngles=xifu;
        var hehehei=90;
        var hahahei=spare.transform.eulerAngles;

        float hahahei_x;

        hahahei.x=hahahei_x=hehehei;
        
        spare.transform.eulerAngles=hahahei;
        // sta drives the pin diagram: values 0 to 9 are indices into pz, and 10 marks an empty
        // slot.
        sta = new int[10];

        // 12 marks an unplayed roll: OnGUI draws no mark for it and hides a frame's running total
        // while that frame's first slot is still 12.
        for(a = 0;a <21;a++)
        {
            scores[a] = 12;
        }

        for(a=0;a<10;a++)
            sta[a]=a;

        totals[0]=0;
        
        Screen.orientation=ScreenOrientation.Portrait;
        // Rows are centred on x - k with spacing 2k; with n = 4 and k = 1, the head pin is at x-1,
        // row 2 at x-2 and x, row 3 at x-3, x-1, x+1, and row 4 at x-4, x-2, x, x+2.
        pz=new Rigidbody[10];
        count=0;

        for(var i=0;i<=n;i++)
            for(var j=0;j<i;j++)
            {
                // The fixed first-rack height is below 4.9, so FixedUpdate turns on gravity for
                // these pins at the first physics step.
                pz[count++]=(Rigidbody)Instantiate(pzTemplete,new Vector3(x-k*i+2*j*k,4.845032f,z-1.5f*k*i),pzTemplete.rotation);
            }

        ball=(Rigidbody)Instantiate(ballTemplete,new Vector3(3.25f,5.170333f,27.6f),ballTemplete.rotation);

        wltupian=PlayerPrefs.GetString("wl");
        // The texture is loaded by name from Resources each time a ball is created.
        ball.renderer.material.mainTexture=(Texture2D)Resources.Load(wltupian,typeof(Texture2D));

        var haha=90;
        var hehe=taizi.transform.eulerAngles;

        float hehe_x;

        hehe.x=hehe_x=haha;

        taizi.transform.eulerAngles=hehe;
        // The template is tilted first so the clone inherits x = 90; the clone starts at y = 10,
        // the top of its sweep.
        titi=(GameObject)Instantiate(taizi,new Vector3(3.31398f,10,-5.369278f),taizi.transform.rotation);
        Camera.main.transform.position=new Vector3(3.296673f,8.566497f,40.14188f);
        // status is cleared here and after every roll, and set true only when the game ends.
        TouchtoMove.status=false;
    }

    // 判断各种情况，做出相应的反应，并计分
    void  Update()
    {
        var i=0;
        var j=0;

        if(ms==2)
        {
            // The layout is designed for a 540-unit-wide 9:16 portrait area. width =
            // (Screen.height*9/16)/540, and shiaa is the side margin left when the screen is wider
            // than 9:16, in those units. For example, at 1200x1920, width = 2.0 and shiaa =
            // (1200-1080)/2/2.0 = 30.
            float height=Screen.height/960.0f;
            float width=Screen.height*9/8640.0f;
            var shiaa=(Screen.width-Screen.height*9/16)/2/width;

            // A touch that begins inside the 160 by 160 unit box (x 190 to 350 plus the margin, y
            // 200 to 360 height units from the bottom) sets CKflag to 2, and an ending touch sets
            // it back to 1. Only touch 0 is tested for the start.
            foreach (Touch touch in Input.touches)
            {
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        if(Input.GetTouch(0).position.x <= (350+shiaa)*width
                            && Input.GetTouch(0).position.x >= (190+shiaa)*width
                            && Input.GetTouch(0).position.y >= 200*height
                            && Input.GetTouch(0).position.y <= 360*height)
                            CKflag=2;
                    }
                    else if(touch.phase == TouchPhase.Ended)
                    {
                        CKflag=1;
                    }
                }
            }
        }

        // f always stays field - 1, so fields[g] becomes g + 1 for every frame reached and stays 0
        // beyond; OnGUI uses it for frame labels and box columns.
        fields[f]=field;

        // bowlSet is 0 while waiting for the first ball, 1 for the second, and 2 when the frame is
        // over. The three blocks run in order within one Update, so a strike or second ball
        // triggers the rerack in the same call.
        if(bowlSet==0)
        {

            // 判断球滚动是否完成
            if(ball.transform.position.y<-50)
            {

                // The ball is moved back and put to sleep first; being above -50 again, it cannot
                // trigger the second-ball block further down in this same Update.
                TouchtoMove.tflag=false;
                // 统计倒下的瓶子的数量
                var down=0;
                downs1=0;
                
                ball.transform.position=new Vector3(3.25f,5.170333f,27.6f);
                Camera.main.transform.position=new Vector3(3.296673f,8.566497f,40.14188f);
                ball.rigidbody.Sleep();
                TouchtoMove.status=false;
                // sta is rebuilt so the diagram shows only the pins still standing.
                for(i = 0;i<10;i++)
                    sta[i]=0;
                // A non-null pz slot counts as a standing pin; a destroyed Unity object compares
                // equal to null. This local down counts standing pins and hides the field of the
                // same name. Example: pins 2, 5 and 9 standing give pzup1 = those three, sta = {2,
                // 5, 9, 10, ...}, upz1 = 3 and downs1 = 7.
                for(i=0;i<10;i++)
                    if(pz[i]!=null)
                    {
                        down=down+1;

                        // 存储未被打倒的瓶子信息
                        pzup1[upz1]=pz[i];
                        sta[upz1]=i;
                        upz1=upz1+1;
                    }

                // 保存出现strike和spare的状态
                for(i=upz1;i<10;i++)
                    sta[i]=10;

                // 根据第几次玩和没打倒的情况，记录分数，以及记录是否出现strike or spare的作出相应的改动和赋值
                downs1=10-down;

                // Previous frame open (or first frame): no bonus is pending.
                if(flag==1)
                {
                    if(downs1==10)
                    {
                        // A strike fills slot 2f-2 with 10 and leaves slot 2f-1 blank with 12;
                        // times = 1 draws the X in the frame's second box.
                        scores[2*field-2]=downs1;
                        scores[2*field -1]=12;
                        time=1;
                        times[2*field-2]=time;
                        times[2*field-1]=2;
                        strike1=(GameObject)Instantiate(strike,new Vector3(3.296673f,9,12),strike.transform.rotation);
                        strikecount++;

                        Destroy(strike1.gameObject,2);
                        flag=2;
                        // bowlSet 2 ends the frame at once; its own total waits for later balls,
                        // or the tenth-frame rule below.
                        bowlSet=2;


                        // The game ends after the tenth frame, so a tenth-frame strike is booked
                        // as a flat 10.
                        if(field==10)
                            totals[field-1]=10;

                    }
                    else
                    {
                        // Non-strike first ball: its count is drawn in the first box (times 0),
                        // then the second ball is awaited.
                        scores[2*field-2]=downs1;
                        time=0;
                        times[2*field-2]=time;
                        flag=1;
                        bowlSet=1;
                    }
                }

                else if(flag==2)
                {
                    // flag 2 means the previous frame was a strike.
                    if(downs1==10)
                    {
                        scores[2*field-2]=downs1;
                        scores[2*field -1]=12;
                        time=1;
                        times[2*field-2]=time;
                        times[2*field-1]=2;

                        strike1=(GameObject)Instantiate(strike,new Vector3(3.296673f,9,12),strike.transform.rotation);
                        strikecount++;

                        Destroy(strike1.gameObject,2);

                        // field>=3 keeps 2*field-6 from going negative. A roll in the tenth frame
                        // books this bonus too.
                        if(field>=3 && scores[2*field-6]==10 && field <=10)
                        {
                            // Strikes in frames 1, 2 and 3 give totals[0] = 20 + 10 = 30 at frame
                            // 3; the previous frame's strike stays open here.
                            totals[field-3]=20+downs1;
                        }

                        // A strike in the tenth frame also closes the ninth, which has no second
                        // bonus roll to wait for.
                        if(field==10)
                        {
                            totals[field-2]=10+downs1;
                            totals[field-1]=10;
                        }
                        bowlSet=2;

                        flag=2;
                    }
                    else
                    {
                        // Example: strike, strike, then 7 gives the frame two back 27. The
                        // previous strike is completed by the second ball, which finds it through
                        // scores[2f-4] == 10.
                        scores[2*field-2]=downs1;
                        time=0;
                        times[2*field-2]=time;
                        if(field>=3 && scores[2*field-6]==10 && field<=10)
                        {
                            totals[field-3]=20+downs1;
                        }

                        // flag goes back to 1 because the pending strike bonus is found from
                        // scores at the second ball, not from flag.
                        flag=1;
                        bowlSet=1;
                    }

                }

                else if(flag==3)
                {
                    // flag 3: the previous frame was a spare and takes this one ball as bonus.
                    if(downs1==10)
                    {
                        scores[2*field-2]=downs1;
                        scores[2*field -1]=12;
                        time=1;
                        times[2*field-2]=time;
                        times[2*field-1]=2;
                        // A strike after a spare books the spare frame as 10 + 10 = 20.
                        totals[field-2]=10+downs1;
                        strike1=(GameObject)Instantiate(strike,new Vector3(3.296673f,9,12),strike.transform.rotation);
                        strikecount++;

                        Destroy(strike1.gameObject,2);

                        if(field==10)
                            totals[field-1]=10;

                        flag=2;
                        bowlSet=2;
                    }
                    else
                    {
                        scores[2*field-2]=downs1;
                        time=0;
                        times[2*field-2]=time;
                        // Example: a spare then 6 books the spare frame as 16.
                        totals[field-2]=10+downs1;
                        flag=1;
                        bowlSet=1;
                    }

                }
            }
        }
        // 球第二次扔的处理
        if(bowlSet==1)
        {
            // Second ball of a frame whose first ball left pins up.
            if(ball.transform.position.y<-50)
            {
                TouchtoMove.tflag=false;
                var sparedown=0;

                ball.transform.position=new Vector3(3.25f,5.170333f,27.6f);
                Camera.main.transform.position=new Vector3(3.296673f,8.566497f,40.14188f);
                ball.rigidbody.Sleep();
                TouchtoMove.status=false;
                sparedown=0;
                downs2=0;
                // Survivors among pzup1 are counted and copied into pzup2 for removal at rerack.
                // Example: upz1 = 3 with one pin still up gives sparedown = 1 and downs2 = 2.
                for(i=0;i<upz1;i++)
                    if(pzup1[i]!=null)
                    {
                        sparedown=sparedown+1;
                        pzup2[upz2]=pzup1[i];
                        upz2=upz2+1;
                    }
                downs2=upz1-sparedown;
                // Every first-ball branch that leads here sets flag to 1, so this is the only case
                // reached.
                if(flag==1)
                {
                    // All pins left by the first ball are down: a spare.
                    if(sparedown==0)
                    {
                        spare1=(GameObject)Instantiate(spare,new Vector3(3.296673f,9,12),spare.transform.rotation);
                        sparecount++;

                        Destroy(spare1.gameObject,2);
                        scores[2*field-1]=downs2;
                        time=1;
                        times[2*field-1]=time;
                        // A strike in the previous frame is completed by both balls here; a strike
                        // then 7 and 3 books it as 20. field > 1 keeps 2*field-4 from going
                        // negative.
                        if(field>1 && scores[2*field-4]==10 && field<=10)
                        {
                            totals[field-2]=10+downs2+downs1;
                        }

                        // A tenth-frame spare is booked as a flat 10, since play ends after this
                        // frame.
                        if(field==10)
                            totals[field-1]=10;

                        // flag 3 makes the next frame's first ball the spare bonus.
                        flag=3;
                        bowlSet=2;


                    }
                    else
                    {
                        scores[2*field-1]=downs2;
                        // Open frame: its total is the two counts, for example 7 + 2 = 9.
                        totals[field-1]=scores[2*field-1]+scores[2*field-2];
                        time=1;
                        times[2*field-1]=time;
                        if(field>1 && scores[2*field-4]==10 && field <=10)
                        {
                            totals[field-2]=10+downs2+downs1;
                        }

                        if(field==10)
                            totals[field-1]=scores[2*field-1]+scores[2*field-2];
                        flag=1;
                        bowlSet=2;
                    }

                }

            }
        }

        // Rerack after a finished frame; field < 11 stops it once the game is over.
        if(bowlSet==2 && field<11)
        {
            TouchtoMove.tflag=false;

            bowlSet=0;
            // The ball and the pins still standing after the second ball are destroyed at once, so
            // the new rack and ball do not collide with them.
            DestroyImmediate(ball.gameObject,true);

            for(i=0;i<upz2;i++)
                DestroyImmediate(pzup2[i].gameObject,true);
            // The diagram returns to showing all ten pins.
            for(i=0;i<10;i++)
                sta[i]=i;
            
            // A fresh array holds the new rack; slots of the old one are no longer read.
            pz=new Rigidbody[10];
            count=0;

            for(i=0;i<=n;i++)
                for(j=0;j<i;j++)
                {
                    // Reracks use the y field for height, unlike the fixed height in Start.
                    pz[count++]=(Rigidbody)Instantiate(pzTemplete,new Vector3(x-k*i+2*j*k,y,z-1.5f*k*i),pzTemplete.rotation);
                }

            ball=(Rigidbody)Instantiate(ballTemplete,new Vector3(3.25f,5.170333f,27.6f),ballTemplete.rotation);

            wltupian=PlayerPrefs.GetString("wl");
            ball.renderer.material.mainTexture=(Texture2D)Resources.Load(wltupian,typeof(Texture2D));

            Camera.main.transform.position=new Vector3(3.296673f,8.566497f,40.14188f);

            // The check runs before field is incremented, so ending frames 1 to 9 animates the new
            // rack while ending frame 10 does not, since the game ends.
            if(field<10)
            {
                tz=true;
                pzz=true;
            }

            TouchtoMove.status=false;

            // field and f move together, keeping f = field - 1, and the survivor counters restart
            // at zero.
            field=field+1;
            f=f+1;
            time=0;
            upz1=0;
            upz2=0;
        }

        // Runs once after the tenth frame's rerack has moved field to 11.
        if(field>=11)
        {
            //计算分数
            for(i=0;i<10;i++)
            {
                // Only frames 1 to 10 are summed into the final score.
                fenshu=fenshu+totals[i];
            }
            defen=fenshu;

            //存储日期和分数
            
            DateTime now = DateTime.Now;

            string mon_tail;
            string day_tail;
            string hour_tail;
            string minute_tail;

            // Each part is zero-padded to two digits, so month 3 becomes "03".
            if(now.Month<10)
                mon_tail="0"+now.Month;
            else
                mon_tail=string.Empty+now.Month;
            
            if(now.Day<10)
                day_tail="0"+now.Day;
            else
                day_tail=string.Empty+now.Day;
            
            if(now.Hour<10)
                hour_tail="0"+now.Hour;
            else
                hour_tail=string.Empty+now.Hour;
            
            if(now.Minute<10)
                minute_tail="0"+now.Minute;
            else
                minute_tail=string.Empty+now.Minute;
            
            // The new entry gets a leading '*' and goes in front of the old history, so the newest
            // game comes first.
            tempd = "*" + now.Year + "/" + mon_tail + "/" + day_tail + " " + hour_tail + ":" + minute_tail + currdate;
            PlayerPrefs.SetString("date",(string)tempd);

            // The score history is built the same way, newest first.
            temps="*"+fenshu+currscore;
            PlayerPrefs.SetString("score",(string)temps);
            TouchtoMove.status=true;

            //框架的复原

            f=0;
            field=0;

            PlayerPrefs.SetInt("StrikeCount",strikecount);
            PlayerPrefs.SetInt("SpareCount",sparecount);
            PlayerPrefs.SetInt("cscore",defen);

            // Best strike and spare counts are kept under separate keys and default to 0 when
            // absent.
            int a=PlayerPrefs.GetInt("MStrikeCount",0);
            int b=PlayerPrefs.GetInt("MSpareCount",0);

            if(strikecount>a)
                PlayerPrefs.SetInt("MStrikeCount",strikecount);
            if(sparecount>b)
                PlayerPrefs.SetInt("MSpareCount",sparecount);
         
                        
            // The best score is replaced only by a strictly higher one.
            int c=PlayerPrefs.GetInt("Mscore",0);
            
            if(defen>c)
                PlayerPrefs.SetInt("Mscore",defen);
            
            //切换到跳转界面
            Application.LoadLevel("tiaozhuanjiemian");

        }
    }


    // 物理引擎运行画面
    void  FixedUpdate()
    {
        int q = 0;
        
        // 控制时间轴基础的材料匀速上下移动
        if(titi.transform.position.y>10)
        {
            // The bar turns down above 10 and up below 5.5; this check runs every physics step,
            // even while the sweep is switched off.
            down=true;
        }
        else
            if(titi.transform.position.y<5.5f)
            {
                down=false;
            }

        // 控制时间轴在特定情况下匀速上下移动
        if(tz && field > 1)
        {
            if(down)
            {   
                // Each physics step moves the bar 0.05, so going from 10 down to 5.5 takes 90
                // steps and coming back takes 90 more. field > 1 keeps the bar still during the
                // first frame.
                var jj=titi.transform.position.y-0.05f;
                var kk=titi.transform.position;

                float kk_y;

                kk.y=kk_y=jj;
                
                titi.transform.position=kk;
            }
            else
            {   
                var xfb = titi.transform.position.y + 0.05f;
                var tt = titi.transform.position;

                float tt_y;

                tt.y=tt_y=xfb;
                
                titi.transform.position = tt;
            }

            // The 0.05 steps add up with float error, so the top is matched within half a step.
            if(Mathf.Abs(titi.transform.position.y-10) < 0.025f && down == false)
            {   
                // The sweep stops only when the bar is rising near 10, so each rerack makes a full
                // down-and-up trip; down = true starts the next trip downward.
                tz=false;
                down=true;
            }
            
        }

        // 控制瓶子移动，控制时间轴移动
        if(pzz)
        {
            // All pins in a rack spawn at the same height, so they cross 4.9 in the same step; the
            // first crossing clears pzz, but the loop still switches on gravity for the rest in
            // that step.
            for(q=0;q<10;q++)
            {
                if(pz[q]!=null)
                {
                    pz[q].rigidbody.useGravity = false;

                    // Gravity stays off while each pin is lowered 0.05 per step.
                    if(pz[q].rigidbody.transform.position.y>4.9f)
                    {
                        var ll = pz[q].rigidbody.transform.position.y-0.05f;
                        var xx = pz[q].rigidbody.transform.position;

                        float xx_y;

                        xx.y=xx_y=ll;
                        
                        pz[q].rigidbody.transform.position=xx;
                    }
                    if(pz[q].rigidbody.transform.position.y < 4.9f)
                    {
                        pz[q].rigidbody.useGravity = true;
                        pzz = false;
                    }
                }
            }
        }
    }

    // 控制如何打印出图形
    void  OnGUI()
    {
        // a ends up as the running total through the current frame for the big readout; it stays 0
        // during frame 1 because only the g >= 1 branch sets it.
        int a=0;
        int g;
   		float height=Screen.height/960.0f;
        float width=Screen.height*9/8640.0f;
        float shiaa=(Screen.width-Screen.height*9/16)/2/width;
        // Height of the scoreboard background: 240 units.
        var f9=240*width;

        // The button is drawn only in mode 2 while TouchtoMove.tflag is false.
        if(!TouchtoMove.tflag && ms==2)
        {
            if(CKflag==1)
                GUI.DrawTexture(new Rect((120+shiaa)*width,500*width,300*width,300*width),buttons[0],ScaleMode.ScaleToFit,true,1f);
            else if(CKflag==2)
                GUI.DrawTexture(new Rect((120+shiaa)*width,500*width,300*width,300*width),buttons[1],ScaleMode.ScaleToFit,true,1f);
        }

        // 记分算法，最后结果存在 total 里
        for(g=0;g<field;g++)
        {
            // total is rebuilt from totals on every call as a running sum. Example: totals {9, 20,
            // 0} with field 3 gives total {9, 29, 29}, a = 29, drawn as the digits 0, 2, 9.
            total[g]=totals[g];
            if(g==0)
            {
                // Digits split by integer division, for example 129 gives 1, 2 and 9.
                baiwei[g]=total[g]/100;
                shiwei[g]=(total[g]/10)%10;
                gewei[g]=total[g]%10;
            }
            if(g>=1 && g<field)
            {
                total[g]=total[g]+total[g-1];
                a=total[(field-1)];
                baiwei[g]=total[g]/100;
                shiwei[g]=(total[g]/10)%10;
                gewei[g]=total[g]%10;
            }
        }
        if (!aTexture)
            Debug.LogError("Assign a Texture in the inspector.");
        else
        {   
            //记分板
            var aa=(Screen.width-20)/(float)540;
            GUI.DrawTexture(new Rect(10,0,Screen.width-20,f9),jifenban);
            shiaa=(int)(shiaa+15*width);
            GUI.DrawTexture(new Rect(10+455*aa,120*width,81*aa,36*width),totalTexture,ScaleMode.ScaleToFit,true,2.25f);
            GUI.DrawTexture(new Rect(10+450*aa,0*width,90*aa,120*width),touxiangTexture,ScaleMode.ScaleToFit,true,0.75f);
            // a must stay below 1000 so that the hundreds digit is a valid tt index.
            int ooo=a/100;
            int ppp=(a/10)%10;
            int qqq=a%10;
            GUI.DrawTexture(new Rect(10+453*aa,180*width,30*aa,40*width),tt[ooo],ScaleMode.ScaleToFit,true,0.75f);
            GUI.DrawTexture(new Rect(10+479*aa,180*width,30*aa,40*width),tt[ppp],ScaleMode.ScaleToFit,true,0.75f);
            GUI.DrawTexture(new Rect(10+505*aa,180*width,30*aa,40*width),tt[qqq],ScaleMode.ScaleToFit,true,0.75f);
            // The scoreboard spans the full width through aa, so its boxes use no side margin.
            shiaa=0;
            for(g=0;g<=field;g++)
            {
                // A label is drawn for each frame reached; fields[field] is still 0, so the extra
                // pass draws nothing. Labels are 90 units apart, on row y = 0 for frames 1 to 5
                // and y = 120 for frames 6 to 10.
                int cccc=fields[g];
                if(cccc==1)
                    GUI.DrawTexture(new Rect(10+(30+shiaa)*aa,0*width,30*aa,40*width),fristTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==2)
                    GUI.DrawTexture(new Rect(10+(120+shiaa)*aa,0*width,30*aa,40*width),secondTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==3)
                    GUI.DrawTexture(new Rect(10+(210+shiaa)*aa,0*width,30*aa,40*width),thirdTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==4)
                    GUI.DrawTexture(new Rect(10+(300+shiaa)*aa,0*width,30*aa,40*width),fourthTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==5)
                    GUI.DrawTexture(new Rect(10+(390+shiaa)*aa,0*width,30*aa,40*width),fifthTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==6)
                    GUI.DrawTexture(new Rect(10+(30+shiaa)*aa,120*width,30*aa,40*width),sixthTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==7)
                    GUI.DrawTexture(new Rect(10+(120+shiaa)*aa,120*width,30*aa,40*width),seventhTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==8)
                    GUI.DrawTexture(new Rect(10+(210+shiaa)*aa,120*width,30*aa,40*width),eigthTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==9)
                    GUI.DrawTexture(new Rect(10+(300+shiaa)*aa,120*width,30*aa,40*width),ninthTexture,ScaleMode.ScaleToFit,true,0.75f);
                else if(cccc==10)
                    GUI.DrawTexture(new Rect(10+(390+shiaa)*aa,120*width,30*aa,40*width),tenthTexture,ScaleMode.ScaleToFit,true,0.75f);
            }

            for(g=0;g<scores.Length;g++)
            {
                // Slots 2d and 2d+1 belong to frame d+1; slot 20 gives de = 10 and matches neither
                // row, so it is never drawn.
                int de=g/2;

                // 打印第一列的成绩图片
                if(de<5 && de>=0)
                {
                    // x = 30 + (frame-1)*90 + times*30; for example, frame 3's second ball lands
                    // at 30 + 180 + 30 = 240 units. A value of 12 matches no case and leaves the
                    // box blank.
                    int cde=scores[g];
                    if(cde==0)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),zeroTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==1)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),oneTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==2)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),twoTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==3)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),threeTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==4)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),fourTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==5)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),fiveTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==6)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),sixTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==7)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),sevenTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==8)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),eightTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==9)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),nineTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde==10)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-1)*90+times[g]*30+shiaa)*aa,40*width,30*aa,40*width),XTexture,ScaleMode.ScaleToFit,true,0.75f);
                }

                // 打印第二列的成绩图片
                else if(de<10 && de>=5)
                {
                    // Subtracting 6 puts frame 6 back in the first column of the second row, drawn
                    // at y = 160.
                    int cde1=scores[g];
                    if(cde1==0)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),zeroTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==1)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),oneTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==2)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),twoTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==3)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),threeTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==4)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),fourTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==5)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),fiveTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==6)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),sixTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==7)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),sevenTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==8)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),eightTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==9)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),nineTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(cde1==10)
                        GUI.DrawTexture(new Rect(10+(30+(fields[de]-6)*90+times[g]*30+shiaa)*aa,160*width,30*aa,40*width),XTexture,ScaleMode.ScaleToFit,true,0.75f);
                }

            }
            
            // 打印小分数
            for(g=0;g<5;g++)
            {
                // Running-total digits sit at offsets 8, 34 and 60 in the frame box, on row y =
                // 80. Hundreds appear only when non-zero, tens always, so 7 is shown as "07";
                // nothing is shown while the frame's first slot is still 12.
                if(baiwei[g]>0 && scores[2*g]!=12)
                {
                    int bbb=baiwei[g];
                    if(bbb==0)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),zeroTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==1)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),oneTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==2)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),twoTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==3)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),threeTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==4)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),fourTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==5)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),fiveTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==6)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),sixTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==7)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),sevenTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==8)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),eightTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(bbb==9)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),nineTexture,ScaleMode.ScaleToFit,true,0.75f);
                }
                if(shiwei[g]>=0 && scores[2*g]!=12)
                {
                    int ccc=shiwei[g];
                    if(ccc==0)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),zeroTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==1)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),oneTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==2)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),twoTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==3)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),threeTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==4)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),fourTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==5)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),fiveTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==6)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),sixTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==7)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),sevenTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==8)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),eightTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ccc==9)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),nineTexture,ScaleMode.ScaleToFit,true,0.75f);

                }
                if(gewei[g]>=0 && scores[2*g]!=12)
                {
                    int ddd=gewei[g];
                    if(ddd==0)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),zeroTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==1)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),oneTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==2)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),twoTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==3)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),threeTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==4)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),fourTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==5)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),fiveTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==6)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),sixTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==7)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),sevenTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==8)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),eightTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ddd==9)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-1)*90+shiaa)*aa,80*width,30*aa,40*width),nineTexture,ScaleMode.ScaleToFit,true,0.75f);
                }
            }
            
            // The second row covers frames 6 to 9 only; frame 10's running total appears only in
            // the big readout.
            for(g=5;g<9;g++)
            {
                if(baiwei[g]>0 && scores[2*g]!=12)
                {
                    int eee=baiwei[g];
                    if(eee==0)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),zeroTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==1)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),oneTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==2)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),twoTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==3)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),threeTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==4)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),fourTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==5)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),fiveTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==6)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),sixTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==7)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),sevenTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==8)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),eightTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(eee==9)
                        GUI.DrawTexture(new Rect(10+(8+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),nineTexture,ScaleMode.ScaleToFit,true,0.75f);

                }
                if(shiwei[g]>=0 && scores[2*g]!=12)
                {
                    int fff=shiwei[g];
                    if(fff==0)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),zeroTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==1)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),oneTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==2)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),twoTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==3)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),threeTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==4)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),fourTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==5)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),fiveTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==6)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),sixTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==7)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),sevenTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==8)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),eightTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(fff==9)
                        GUI.DrawTexture(new Rect(10+(34+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),nineTexture,ScaleMode.ScaleToFit,true,0.75f);
                }
                if(gewei[g]>=0 && scores[2*g]!=12)
                {
                    int ggg=gewei[g];
                    if(ggg==0)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),zeroTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==1)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),oneTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==2)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),twoTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==3)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),threeTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==4)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),fourTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==5)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),fiveTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==6)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),sixTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==7)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),sevenTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==8)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),eightTexture,ScaleMode.ScaleToFit,true,0.75f);
                    else if(ggg==9)
                        GUI.DrawTexture(new Rect(10+(60+(fields[g]-6)*90+shiaa)*aa,200*width,30*aa,40*width),nineTexture,ScaleMode.ScaleToFit,true,0.75f);
                }
            }

            // 打印三角形以及保龄球照片
            GUI.DrawTexture(new Rect((10+shiaa)*width,270*width,140*width,121*width),sanjiaoxingTexture,ScaleMode.ScaleToFit,true,1.1570247f);

            // Each sta value 0 to 9 is a pz index drawn at its triangle spot: index 0 at the
            // bottom point, 1 and 2 in the next row, 3 to 5 next, 6 to 9 at the top, with higher
            // indices further left within a row. 10 is skipped, so after a first ball only the
            // standing pins appear.
            for(g=0;g<sta.Length;g++)
            {
                int hhh=sta[g];
                if(hhh==10)
                    continue;
                else if(hhh==9)
                    GUI.DrawTexture(new Rect((22.5f+shiaa)*width,273*width,25*width,25*width),qihaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==8)
                    GUI.DrawTexture(new Rect((52.5f+shiaa)*width,273*width,25*width,25*width),bahaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==7)
                    GUI.DrawTexture(new Rect((82.5f+shiaa)*width,273*width,25*width,25*width),jiuhaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==6)
                    GUI.DrawTexture(new Rect((112.5f+shiaa)*width,273*width,25*width,25*width),shihaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==5)
                    GUI.DrawTexture(new Rect((37.5f+shiaa)*width,298*width,25*width,25*width),sihaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==4)
                    GUI.DrawTexture(new Rect((67.5f+shiaa)*width,298*width,25*width,25*width),wuhaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==3)
                    GUI.DrawTexture(new Rect((97.5f+shiaa)*width,298*width,25*width,25*width),liuhaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==2)
                    GUI.DrawTexture(new Rect((52.5f+shiaa)*width,323*width,25*width,25*width),erhaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==1)
                    GUI.DrawTexture(new Rect((82.5f+shiaa)*width,323*width,25*width,25*width),sanhaoTexture,ScaleMode.ScaleToFit,true,1);
                else if(hhh==0)
                    GUI.DrawTexture(new Rect((67.5f+shiaa)*width,348*width,25*width,25*width),yihaoTexture,ScaleMode.ScaleToFit,true,1);
            }
        }
        
    }
    /// <summary>
    /// Allocates the two ten-slot survivor buffers; Start calls it before anything else so that
    /// scoring can fill them.
    /// </summary>
    void Main ()
    {
        pzup1=new Rigidbody[10];
        pzup2=new Rigidbody[10];
    }
}
