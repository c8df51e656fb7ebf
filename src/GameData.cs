/*
 * Holds the game's shared state and tuning values as static fields, so any script can read them
 * without a reference to this component. Awake fills the color tables, sets the keys for
 * EncryptedPlayerPrefs and loads saved values through Read_Achievement_Data. Start then launches
 * LoadSetting, which downloads a settings text file, overwrites the fields whose keys it finds,
 * saves them through Write_Achievement_Data and has GameLogic apply them. The high score and coin
 * total are stored with 3 added and read back with 3 taken off, so both must be saved and loaded
 * through WriteFastData and Read_Achievement_Data. Clear_Achievement_Data writes defaults to
 * storage only and leaves the static fields in memory as they are.
 */
using UnityEngine;
using System.Collections;
using System.IO;
 
public class GameData : MonoBehaviour
{
	//sound setting , ad banner , 
	public static bool isReadytoplay = true;
	public static bool isTutorial = false;
		
	public static bool isinitStarted;
	public static bool isStarted;
	public static bool isMusic = true;
	public static bool isSound = true;
	public static bool isInitalGame = true;
	public static bool isSplashOver;
	public static bool isExtratoShow;
	public static bool isScoreBeat;
	
	public static int Number_OF_Rows = 7;
	public static int normalHighScore;
	
	
	public static int overallPlay_Count;
	public static int gameover_Count ;
	public static int video_Count ;
	public static int prize_Count;
	
	public static int BannerLife;
	
	public static int TutorialCount;
	
	public static int CustomQualityLevel;
	
	
	public static int CurrentVersion = 2;
	
	public static int currentColor;
	public static int currentPrice = 5;
	
	public static int gameCenterHighScore;
	public static int scoretoBeat;
	public static int charoffset = 100;
	
	public static int currentScore;
	public static int Current_iOSCAP;
	
	/// <summary>
	/// Null until Awake fills it, as are BGColors and CloudColors; each gets exactly four entries,
	/// so an index outside 0 to 3 throws.
	/// </summary>
	public static UnityEngine.Color[] shapeColors;
	public static string LinkTestTemp = string.Empty;
	/// <summary>
	/// Starts at the same fallback that Read_Achievement_Data uses, so a first run with empty prefs
	/// keeps 1; Awake replaces it with the stored value.
	/// </summary>
	public static int MusicSetting = 1;
	public static int SoundSetting = 1;
	
	public static int Ach_Premium;
	public static int SurPrizeGift;
	//SPEED SETTING
	public static int SpeedSetting;
	
	public static int GraphicsSetting;
	public static int ADMethod;
	public static int iOS_ipad_CAP;
	public static int iOS_ipadRatina_CAP;
	public static int iOS_iphone4_CAP;
	public static int iOS_iphone6_CAP;
	public static int iOS_iphone5S_CAP;
	public static int iOS_iphone5_CAP;
	public static int ADBanner = 1;
	
	
	/// <summary>
	/// These ad values and the Set_ values below start at the same numbers used as fallbacks in
	/// Read_Achievement_Data and as resets in Clear_Achievement_Data. They hold until Awake reads
	/// prefs, and LoadSetting may replace them later.
	/// </summary>
	public static int ADCount = 6;
	public static int ADSeconds = 45;
	public static int ADVideoCount = 5;

	public static int Set_DeviceZoom = 1;
	public static int Set_TrailEffect = 1;
	
	public static int Set_SurPrizePoint = 50;
	public static int Set_PrizeCount = 25;
	public static int Set_PrizePoint = 5;
	public static int Set_RewardPoint = 20;
	public static int Set_PurchaseFactor = 10;
	
	public static int Set_GlobalSpeed = 130;
	public static int Set_Speed1 = 100;
	public static int Set_Speed2 = 17;
	public static int Set_InGameCubeFrequency = 75;
	
	
	
	public static float ADTimer;
	public static int Counter_AD;
	public static bool isSwipeMode;
	

	//CHANGE THIS LIMITS ONLY FOR LOWER END DEVICES
	public static int android_Limit1 = 900;
	/// <summary>
	/// Like android_Limit1 above, these limits and caps default to the same numbers that
	/// Read_Achievement_Data and Clear_Achievement_Data use, and downloaded settings can override
	/// them.
	/// </summary>
	public static int android_Limit2 = 1300;
	public static int android_Limit3 = 2000;
		
	public static int android_Limit1_CAP = 13;
	public static int android_Limit2_CAP = 10;
	public static int android_Limit3_CAP = 8;
	public static int android_LowestCap = 13;
	
	public enum CurrentiOSDevice {iphone6,iphone5S,iphone5,iphone4,ipad,ipadRatina}
	public static CurrentiOSDevice currentiOSDevice;

	public static int DummyPillar;
	public static int targetAdNumber;

	public static int isBelowiphone4 = 0;
	public static UnityEngine.Color backGroundSkyColor;


	public static int coinCount;
	
	
	public static int flatCount;
	public static int cubeMoveCount;
	
	public static bool isoptimzation_particleDisabled;
	public static bool isoptimzation_LowEnemy;
	            
	public enum CurrentScreen{MainMenu,Setting,GamePlay,Helps,Character }
	public static CurrentScreen currentScreen = CurrentScreen.MainMenu;
	
	public static UnityEngine.Color32[] BGColors;
	public static UnityEngine.Color[] CloudColors;
	public static float FloorTime=23;
	
	public static int flooringCubeIndex = -10;
	
	// Use this for initialization
	void Awake()
	{

		
		
		// Each channel is divided by 255f so byte values become the 0 to 1 floats that Color
		// takes; for example 14 / 255f is about 0.055.
		shapeColors = new UnityEngine.Color[4];
		shapeColors[0] = new UnityEngine.Color(14 / 255f, 185 / 255f, 255 / 255f);
		shapeColors[1] = new UnityEngine.Color(255 / 255f, 87 / 255f, 182 / 255f);
		shapeColors[2] = new UnityEngine.Color(78 / 255f, 229 / 255f, 236 / 255f);
		shapeColors[3] = new UnityEngine.Color(238 / 255f, 228 / 255f, 94 / 255f);
		
		// Color32 takes bytes directly, so these values need no division and alpha 255 is fully
		// opaque.
		BGColors = new UnityEngine.Color32[4];
		BGColors[0] = new UnityEngine.Color32(56, 131, 255, 255);
		BGColors[1] = new UnityEngine.Color32(246, 72, 147, 255);
		BGColors[2] = new UnityEngine.Color32(160, 95, 255, 255);
		BGColors[3] = new UnityEngine.Color32(0, 217, 219, 255);
		
		CloudColors = new UnityEngine.Color[4];
		CloudColors[0] = new UnityEngine.Color(60 / 255f, 171 / 255f, 252 / 255f, 255 / 255f);
		CloudColors[1] = new UnityEngine.Color(251 / 255f, 106 / 255f, 168 / 255f, 255 / 255f);
		CloudColors[2] = new UnityEngine.Color(145 / 255f, 218 / 255f, 198 / 255f, 255 / 255f);
		CloudColors[3] = new UnityEngine.Color(132 / 255f, 113 / 255f, 204 / 255f, 255 / 255f);
		
		// The keys are assigned before Read_Achievement_Data below, which reads encrypted entries
		// through EncryptedPlayerPrefs.
		EncryptedPlayerPrefs.keys = new string[]{"<PREFS_KEY_1>", "<PREFS_KEY_2>", "<PREFS_KEY_3>","<PREFS_KEY_4>" ,"<PREFS_KEY_5>"};
		
		backGroundSkyColor = new UnityEngine.Color(17 / 255f, 11 / 255f, 24 / 255f, 255 / 255f);
		backGroundSkyColor = UnityEngine.Color.black;
		
		
		// Saved values are loaded before Custom_Heyzap starts, so its Awake step sees the stored
		// ad settings rather than the field defaults.
		Read_Achievement_Data();
		Custom_Heyzap.instance.CustomAwake();
	}

	private WWW www ;
	private string path;
	/// <summary>
	/// Runs as a coroutine from Start. It downloads the settings file, copies it to local storage,
	/// then reads it key by key and overwrites the matching static fields. After that it saves
	/// everything and has GameLogic reapply data and quality settings.
	/// </summary>
	IEnumerator LoadSetting ()
	{
		www = new WWW(Custom_ID.SettingPath_Android);
		// Suspends until the download completes, so everything below runs in a later frame, after
		// Start has already returned.
		yield return www;
		
		// The downloaded bytes replace any earlier Settings.txt under persistentDataPath and are
		// then read back from that file.
		path = Path.Combine(Application.persistentDataPath, "Settings.txt");
		File.WriteAllBytes(path, www.bytes);
		using (StreamReader reader = new StreamReader(path))
		while(!reader.EndOfStream)
		{
			string buffer = reader.ReadLine();
			// Each setting is a key line, then one ignored line, then the value line. For example
			// "ADSeconds", any line, "30" sets ADSeconds to 30. Lines matching no key are skipped
			// one at a time. int.Parse throws on a value that is not an integer, which ends the
			// coroutine before the save and apply calls below.
			if(buffer=="ADSeconds"){reader.ReadLine();ADSeconds = int.Parse(reader.ReadLine());}
			if(buffer=="ADMethod"){reader.ReadLine();ADMethod = int.Parse(reader.ReadLine());}
			if(buffer=="ADVideoCount"){reader.ReadLine();ADVideoCount = int.Parse(reader.ReadLine());}
			if(buffer=="ADCount"){reader.ReadLine();ADCount = int.Parse(reader.ReadLine());}
			
			if(buffer=="Set_RewardPoint"){reader.ReadLine();Set_RewardPoint = int.Parse(reader.ReadLine());}
			if(buffer=="Set_PrizePoint"){reader.ReadLine();Set_PrizePoint = int.Parse(reader.ReadLine());}
			if(buffer=="Set_PrizeCount"){reader.ReadLine();Set_PrizeCount = int.Parse(reader.ReadLine());}
			if(buffer=="Set_SurPrizePoint"){reader.ReadLine();Set_SurPrizePoint = int.Parse(reader.ReadLine());}
			
			if(buffer=="Set_DeviceZoom"){reader.ReadLine();Set_DeviceZoom = int.Parse(reader.ReadLine());}
			if(buffer=="Set_TrailEffect"){reader.ReadLine();Set_TrailEffect = int.Parse(reader.ReadLine());}
			
			if(buffer=="Set_GlobalSpeed"){reader.ReadLine();Set_GlobalSpeed = int.Parse(reader.ReadLine());}
			if(buffer=="Set_Speed1"){reader.ReadLine();Set_Speed1 = int.Parse(reader.ReadLine());}
			if(buffer=="Set_Speed2"){reader.ReadLine();Set_Speed2 = int.Parse(reader.ReadLine());}
			if(buffer=="Set_InGameCubeFrequency"){reader.ReadLine();Set_InGameCubeFrequency = int.Parse(reader.ReadLine());}
			if(buffer=="Set_PurchaseFactor"){reader.ReadLine();Set_PurchaseFactor = int.Parse(reader.ReadLine());}
			
			if(buffer == "ADBanner"){reader.ReadLine();ADBanner = int.Parse(reader.ReadLine());}
			if(buffer == "android_Limit1"){reader.ReadLine();android_Limit1 = int.Parse(reader.ReadLine());}
			if(buffer == "android_Limit2"){reader.ReadLine();android_Limit2 = int.Parse(reader.ReadLine());}
			if(buffer == "android_Limit3"){reader.ReadLine();android_Limit3 = int.Parse(reader.ReadLine());}
			
			if(buffer == "android_Limit1_CAP"){reader.ReadLine();android_Limit1_CAP = int.Parse(reader.ReadLine());}
			if(buffer == "android_Limit2_CAP"){reader.ReadLine();android_Limit2_CAP = int.Parse(reader.ReadLine());}
			if(buffer == "android_Limit3_CAP"){reader.ReadLine();android_Limit3_CAP = int.Parse(reader.ReadLine());}
			
			if(buffer=="android_LowestCap"){reader.ReadLine();android_LowestCap = int.Parse(reader.ReadLine());}
			// Unlike the other keys, this value is kept as raw text with no parsing.
			if(buffer == "LinkTestTemp"){reader.ReadLine();LinkTestTemp = reader.ReadLine();}
			
			
			// A Banner block is the key, one ignored line, five text lines copied into
			// CustomCrossPromo, then three ignored lines. initCrossPromo runs once per block
			// found, each time with that block's strings.
			if(buffer == "Banner")
			{
				reader.ReadLine();
				CustomCrossPromo.imagelinkString = reader.ReadLine();
				CustomCrossPromo.reDirectString = reader.ReadLine();
				CustomCrossPromo.frequencyString = reader.ReadLine();
				CustomCrossPromo.BundleidString =  reader.ReadLine();
				CustomCrossPromo.IndexString =  reader.ReadLine();
				reader.ReadLine();
				reader.ReadLine();
				reader.ReadLine();
				CustomCrossPromo.instance.initCrossPromo();
			}
		}
		
		// Saves the downloaded values so the next Read_Achievement_Data picks them up, then has
		// GameLogic apply them, then saves again.
		Write_Achievement_Data();
		GameLogic._instance.SetData();
		GameLogic._instance.SetiOSQuality();
		GameLogic._instance.SetAndroidQuality();
		Write_Achievement_Data();
		yield return 0;
	}
	// Use this for initialization
	void Start()
	{
		// StartCoroutine runs LoadSetting only up to its first yield on the download. The three
		// GameLogic calls below therefore apply the values loaded in Awake first, and LoadSetting
		// applies the downloaded values again once the download is done.
		StartCoroutine("LoadSetting");
		GameLogic._instance.SetData();
		GameLogic._instance.SetAndroidQuality();
		GameLogic._instance.SetiOSQuality();




	}
	
	
	/// <summary>
	/// Resets only these two flags; scores, counters and settings are left as they are.
	/// </summary>
	public static void ResetGameData()
	{
		isInitalGame = true;
		isExtratoShow = false;
		
	}
	
	/// <summary>
	/// Loads every persisted field from prefs, using the field defaults as fallbacks. The high
	/// score and coins have 3 taken off and are floored at 0. A stored 103 becomes 100, and a
	/// missing key gives 0 - 3 = -3, which becomes 0.
	/// </summary>
	public static void Read_Achievement_Data()
	{
		
		
		normalHighScore = EncryptedPlayerPrefs.GetInt("normalHighScore",0);
		normalHighScore = normalHighScore - 3;//DEV NEW
		if(normalHighScore < 0){normalHighScore = 0;}
		
		
		coinCount = EncryptedPlayerPrefs.GetInt("coinCount",0);
		coinCount = coinCount - 3;//DEV NEW
		if(coinCount < 0){coinCount = 0;}
		
		
		Ach_Premium = EncryptedPlayerPrefs.GetInt("Ach_Premium",0);
		SurPrizeGift = EncryptedPlayerPrefs.GetInt("SurPrizeGift",0);
		
		// Music, sound, speed, graphics, ad and limit values use plain PlayerPrefs. The score,
		// coins, premium, gift and the Set_ reward, prize, speed, frequency and purchase values
		// use EncryptedPlayerPrefs. A key must be read through the same store that wrote it.
		SpeedSetting = UnityEngine.PlayerPrefs.GetInt("SpeedSetting",0);
		
		MusicSetting = UnityEngine.PlayerPrefs.GetInt("MusicSetting",1);
		SoundSetting = UnityEngine.PlayerPrefs.GetInt("SoundSetting",1);
		
		GraphicsSetting = UnityEngine.PlayerPrefs.GetInt("GraphicsSetting",1);
		// Clear_Achievement_Data does not reset these two keys, so they survive a clear.
		BannerLife = UnityEngine.PlayerPrefs.GetInt("BannerLife",0);
		TutorialCount = UnityEngine.PlayerPrefs.GetInt("TutorialCount",0);
		
		ADBanner = UnityEngine.PlayerPrefs.GetInt("ADBanner",1);
		
		ADSeconds = UnityEngine.PlayerPrefs.GetInt("ADSeconds",45);
		ADMethod = UnityEngine.PlayerPrefs.GetInt("ADMethod",0);
		ADVideoCount = UnityEngine.PlayerPrefs.GetInt("ADVideoCount",5);
		ADCount = UnityEngine.PlayerPrefs.GetInt("ADCount",6);
		
		Set_DeviceZoom = UnityEngine.PlayerPrefs.GetInt("Set_DeviceZoom",1);
		Set_TrailEffect = UnityEngine.PlayerPrefs.GetInt("Set_TrailEffect",1);
		
		Set_RewardPoint = EncryptedPlayerPrefs.GetInt("Set_RewardPoint",20);
		Set_PrizePoint = EncryptedPlayerPrefs.GetInt("Set_PrizePoint",5);
		Set_PrizeCount = EncryptedPlayerPrefs.GetInt("Set_PrizeCount",25);
		Set_SurPrizePoint = EncryptedPlayerPrefs.GetInt("Set_SurPrizePoint",50);
		
		Set_GlobalSpeed = EncryptedPlayerPrefs.GetInt("Set_GlobalSpeed",130);
		Set_Speed1 = EncryptedPlayerPrefs.GetInt("Set_Speed1",100);
		Set_Speed2 = EncryptedPlayerPrefs.GetInt("Set_Speed2",17);
		Set_InGameCubeFrequency = EncryptedPlayerPrefs.GetInt("Set_InGameCubeFrequency",75);
		Set_PurchaseFactor = EncryptedPlayerPrefs.GetInt("Set_PurchaseFactor",10);
		
		android_Limit1 = UnityEngine.PlayerPrefs.GetInt("android_Limit1",900);
		android_Limit2 = UnityEngine.PlayerPrefs.GetInt("android_Limit2",1300);
		android_Limit3 = UnityEngine.PlayerPrefs.GetInt("android_Limit3",2000);
		
		android_Limit1_CAP = UnityEngine.PlayerPrefs.GetInt("android_Limit1_CAP",13);
		android_Limit2_CAP = UnityEngine.PlayerPrefs.GetInt("android_Limit2_CAP",10);
		android_Limit3_CAP = UnityEngine.PlayerPrefs.GetInt("android_Limit3_CAP",8);
		
		android_LowestCap  = UnityEngine.PlayerPrefs.GetInt("android_LowestCap",13);
		
		
	}
	
	
	/// <summary>
	/// Writes defaults straight to storage. The high score and coins are stored as 0, so the next
	/// Read_Achievement_Data gives 0 - 3 = -3, which is floored to 0. The static fields keep their
	/// current values until Read_Achievement_Data is called again.
	/// </summary>
	public static void Clear_Achievement_Data()
	{
		EncryptedPlayerPrefs.SetInt("normalHighScore" , 0);
		EncryptedPlayerPrefs.SetInt("coinCount",0);
		
		
		EncryptedPlayerPrefs.SetInt("Ach_Premium" , 0);
		EncryptedPlayerPrefs.SetInt("SurPrizeGift",0);
		
		UnityEngine.PlayerPrefs.SetInt("MusicSetting", 1);
		UnityEngine.PlayerPrefs.SetInt("SpeedSetting", 0);
		UnityEngine.PlayerPrefs.SetInt("SoundSetting", 1);
		UnityEngine.PlayerPrefs.SetInt("GraphicsSetting", 1);
		
		UnityEngine.PlayerPrefs.SetInt("ADSeconds",45);
		UnityEngine.PlayerPrefs.SetInt("ADBanner",1);
		UnityEngine.PlayerPrefs.SetInt("ADMethod",0);
		UnityEngine.PlayerPrefs.SetInt("ADVideoCount",5);
		UnityEngine.PlayerPrefs.SetInt("ADCount",6);
		
		
		UnityEngine.PlayerPrefs.SetInt("Set_DeviceZoom",1);
		UnityEngine.PlayerPrefs.SetInt("Set_TrailEffect",1);
		EncryptedPlayerPrefs.SetInt("Set_PrizePoint",5);
		EncryptedPlayerPrefs.SetInt("Set_SurPrizePoint",50);
		EncryptedPlayerPrefs.SetInt("Set_PrizeCount",25);
		EncryptedPlayerPrefs.SetInt("Set_RewardPoint",20);
		
		EncryptedPlayerPrefs.SetInt("Set_GlobalSpeed",130);
		EncryptedPlayerPrefs.SetInt("Set_Speed1",100);
		EncryptedPlayerPrefs.SetInt("Set_Speed2" ,17);
		EncryptedPlayerPrefs.SetInt("Set_InGameCubeFrequency" ,75);
		EncryptedPlayerPrefs.SetInt("Set_PurchaseFactor" ,10);
		
		UnityEngine.PlayerPrefs.SetInt("android_Limit1",900);
		UnityEngine.PlayerPrefs.SetInt("android_Limit2",1300);
		UnityEngine.PlayerPrefs.SetInt("android_Limit3",2000);
		
		UnityEngine.PlayerPrefs.SetInt("android_Limit1_CAP",13);
		UnityEngine.PlayerPrefs.SetInt("android_Limit2_CAP",10);
		UnityEngine.PlayerPrefs.SetInt("android_Limit3_CAP",8);
		UnityEngine.PlayerPrefs.SetInt("android_LowestCap",13);
		
		UnityEngine.PlayerPrefs.SetInt("iOS_iphone6_CAP" , 0 );
		UnityEngine.PlayerPrefs.SetInt("iOS_iphone5S_CAP" , 0 );
		UnityEngine.PlayerPrefs.SetInt("iOS_iphone5_CAP" , 0 );
		UnityEngine.PlayerPrefs.SetInt("iOS_ipad_CAP", 0);
		UnityEngine.PlayerPrefs.SetInt("iOS_ipadRatina_CAP", 0);
		UnityEngine.PlayerPrefs.SetInt("iOS_iphone4_CAP", 0);
	}
	
	/// <summary>
	/// Persists every key that Read_Achievement_Data reads, with each key going to the same store,
	/// plain or encrypted, that the reader uses. It calls WriteFastData first for the two offset
	/// values.
	/// </summary>
	public static void Write_Achievement_Data()
	{
		WriteFastData();
		
		EncryptedPlayerPrefs.SetInt("Ach_Premium" , Ach_Premium);
		EncryptedPlayerPrefs.SetInt("SurPrizeGift",SurPrizeGift);
		
		UnityEngine.PlayerPrefs.SetInt("MusicSetting", MusicSetting);
		UnityEngine.PlayerPrefs.SetInt("SpeedSetting", SpeedSetting);
		UnityEngine.PlayerPrefs.SetInt("SoundSetting", SoundSetting);
		UnityEngine.PlayerPrefs.SetInt("GraphicsSetting", GraphicsSetting);
		
		UnityEngine.PlayerPrefs.SetInt("BannerLife",BannerLife);
		UnityEngine.PlayerPrefs.SetInt("TutorialCount",TutorialCount);
		
		UnityEngine.PlayerPrefs.SetInt("ADSeconds",ADSeconds);
		UnityEngine.PlayerPrefs.SetInt("ADBanner",ADBanner);
		UnityEngine.PlayerPrefs.SetInt("ADMethod",ADMethod);
		UnityEngine.PlayerPrefs.SetInt("ADVideoCount",ADVideoCount);
		UnityEngine.PlayerPrefs.SetInt("ADCount",ADCount);
		
		UnityEngine.PlayerPrefs.SetInt("Set_DeviceZoom",Set_DeviceZoom);
		UnityEngine.PlayerPrefs.SetInt("Set_TrailEffect",Set_TrailEffect);
		EncryptedPlayerPrefs.SetInt("Set_PrizePoint",Set_PrizePoint);
		EncryptedPlayerPrefs.SetInt("Set_PrizeCount",Set_PrizeCount);
		EncryptedPlayerPrefs.SetInt("Set_SurPrizePoint",Set_SurPrizePoint);
		EncryptedPlayerPrefs.SetInt("Set_RewardPoint",Set_RewardPoint);
		
		EncryptedPlayerPrefs.SetInt("Set_GlobalSpeed" ,Set_GlobalSpeed);
		EncryptedPlayerPrefs.SetInt("Set_Speed1",Set_Speed1);
		EncryptedPlayerPrefs.SetInt("Set_Speed2",Set_Speed2);
		EncryptedPlayerPrefs.SetInt("Set_InGameCubeFrequency",Set_InGameCubeFrequency);
		EncryptedPlayerPrefs.SetInt("Set_PurchaseFactor" ,Set_PurchaseFactor);
		
		UnityEngine.PlayerPrefs.SetInt("android_Limit1",android_Limit1);
		UnityEngine.PlayerPrefs.SetInt("android_Limit2",android_Limit2);
		UnityEngine.PlayerPrefs.SetInt("android_Limit3",android_Limit3);
		
		UnityEngine.PlayerPrefs.SetInt("android_Limit1_CAP" ,android_Limit1_CAP);
		UnityEngine.PlayerPrefs.SetInt("android_Limit2_CAP",android_Limit2_CAP);
		UnityEngine.PlayerPrefs.SetInt("android_Limit3_CAP",android_Limit3_CAP);
		UnityEngine.PlayerPrefs.SetInt("android_LowestCap" , android_LowestCap);
	}
	
	/// <summary>
	/// Saves only the high score and coin total, each with 3 added; a coinCount of 40 is stored as
	/// 43 and read back as 40. It can be called alone when only these two have changed.
	/// </summary>
	public static void WriteFastData()
	{
		EncryptedPlayerPrefs.SetInt("normalHighScore", normalHighScore + 3);//DEV NEW
		EncryptedPlayerPrefs.SetInt("coinCount",coinCount + 3);//DEV NEW
	}
}
