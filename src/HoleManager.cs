/*
 * Keeps one persistent manager that stacks randomly chosen enemy sets under EnemyPoolParent.
 * StartGame empties the pool and lays down four sets, and GenerateNewSet appends one more above
 * them. Both use the static EnemySetCounter for each set's height and name, so StartGame resets it
 * first.
 */
using UnityEngine;

public class HoleManager : MonoBehaviour
{

	private static HoleManager m_instance;
	/// <summary>
	/// On first access with no instance, creates a GameObject carrying this component, and Awake
	/// then registers it.
	/// </summary>
	public static HoleManager _instance {
		get {
			if (m_instance == null) {
				m_instance = new GameObject ("HoleManager").AddComponent<HoleManager> ();
			}
			return m_instance;
		}
	}

	public GameObject Indicator;
	public TextMesh number;



	public Player _player;
	public GameObject EnemyPoolParent;
	public static int enemyTickCount;
	//指定生成Enemy
	public static int targetGenerateIndex;
	public static int EnemySetCounter;
	//一些测试变量
	public static int TestingRandomCounter = 51;

	//游戏方向
	public static int gameDirection = 1;
	//实体Set的数组
	public Enemy[] EnemySet;

	//定义是否生成Enemy
	private bool isSpwanEnemy;

	//定义游戏中不同进度阶段的是否翻转状态
	private bool isFlip;

	void Awake ()
	{
		if (m_instance == null) {
			m_instance = this;
		} else if (m_instance != this) {
			Destroy (this.gameObject);
		}

		DontDestroyOnLoad (this.gameObject);
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	public void StartGame() {
		EnemySetCounter = 0;
		Enemy[] children = EnemyPoolParent.GetComponentsInChildren<Enemy>();
		foreach(Enemy child in children) {
			Destroy(child.gameObject);
		}
		
		for (int i = 0; i < 4; i++)
		{
			int index = Random.Range(0, EnemySet.Length);
			Enemy spawnSet = Instantiate(EnemySet[index]);
			spawnSet.transform.parent = EnemyPoolParent.transform;
			// Sets sit 350 units apart: for i = 2 the height is 700 plus 250 to 279, so 950 to
			// 979.
			spawnSet.transform.localPosition = new Vector3(0, Random.Range(250, 280) + i * 350, 0);
			spawnSet.gameObject.name = i.ToString();
			spawnSet.transform.localScale = Vector3.one;
			EnemySetCounter++;
		}
	}
	
	public void GenerateNewSet(){
		int index = Random.Range(0, EnemySet.Length);
		Enemy spawnSet = Instantiate(EnemySet[index]);
		spawnSet.transform.parent = EnemyPoolParent.transform;
		// Continues the stack from the counter, so with four sets made the fifth lands at 1650 to
		// 1679.
		spawnSet.transform.localPosition = new Vector3(0, Random.Range(250, 280) + EnemySetCounter * 350, 0);
		spawnSet.gameObject.name = EnemySetCounter.ToString();
		spawnSet.transform.localScale = Vector3.one;
		EnemySetCounter++;
	}
}
