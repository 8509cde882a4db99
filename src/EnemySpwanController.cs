using UnityEngine;

/// <summary>
/// Sends the enemy waves. While playing and with the field clear (no enemy counted, no boss
/// alive) it starts the next wave: a formation from EnemyPositionArray.Pattern filled with one
/// kind of enemy, the kinds in turn (square, triangle, circle, flower, hexagon, starship). After
/// each full round of kinds comes the next boss in turn (square, triangle, facemen, big medusa).
/// </summary>
[System.Serializable]
public class EnemySpwanController : MonoBehaviour {
	/// <summary>
	/// Enemies alive in the waves. Raised here (or by createONposition / createnimyoncircle) as
	/// they are made, lowered by the creators as they die.
	/// </summary>
	public static int EnemiesOnField;

	//enemy creators
	public squareEnimy squareScript;
	public triangleEnimy triangleScript;
	public circleEnimy circleScript;
	public flowerEnimy flowerScript;
	public hexagonEnimy hexagonScript;
	public starshipEnimy starshipScript;
	//boss creators
	public SquareBossEnimy squareBossScript;
	public TriangleBossEnimy triangleBossScript;
	public FacemenBossenimy facemenBossScript;
	public BigmedusaBoss bigmedusaBossScript;

	//next kind of enemy, 0 to 5; 6 means the round is over and a boss comes
	private int kind;
	//next formation, 0 to 7
	private int pattern;
	//next boss, 0 to 3
	private int boss;

	public virtual void Start()
	{
		//static, so it would otherwise carry over from the previous level load
		EnemiesOnField = 0;
	}

	public virtual void Update()
	{
		if (gamemanager.CurrentState == (int)GameState.PAUSE || gamemanager.bomonexplotion)
			return;
		if (gamemanager.CurrentState == (int)GameState.RUNNING && EnemiesOnField <= 0 && GameObject.FindWithTag("BossEnemy") == null)
			nextwave();
	}

	public virtual void nextwave()
	{
		if (kind == 6)
		{
			kind = 0;
			createboss();
			return;
		}
		Vector3[] positions = EnemyPositionArray.Pattern(pattern);
		pattern = (pattern + 1) % 8;
		for (int i = 0; i < positions.Length; i++)
		{
			switch (kind)
			{
			case 0:
				squareScript.create(positions[i]);
				break;
			case 1:
				triangleScript.createONposition(positions[i]);
				break;
			case 2:
				circleScript.create(positions[i]);
				break;
			case 3:
				flowerScript.create(positions[i]);
				break;
			case 4:
				hexagonScript.create(positions[i]);
				break;
			case 5:
				starshipScript.create(positions[i]);
				break;
			}
			//the triangle counts itself
			if (kind != 1)
				EnemiesOnField++;
		}
		kind++;
	}

	/// <summary>
	/// Bosses are not counted: they are tagged BossEnemy, and the next wave waits while one lives.
	/// </summary>
	public virtual void createboss()
	{
		switch (boss)
		{
		case 0:
			squareBossScript.create();
			break;
		case 1:
			triangleBossScript.create();
			break;
		case 2:
			facemenBossScript.create(facemenBossScript.POSITIONS.Length);
			break;
		case 3:
			bigmedusaBossScript.create();
			break;
		}
		boss = (boss + 1) % 4;
	}
}
