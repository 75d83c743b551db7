/*
 * Turns this object to face each valid left click by comparing the click x with the x of the
 * object tagged "monster": 180 degrees about y for a click to the right, 0 for the left, unchanged
 * when equal.
 */
using UnityEngine;

public class monsterrot : MonoBehaviour 
{
	public Vector2 mousexy;
	public GameObject _monster;
	private double pos1x;
	private double pos1y;
	private double pos2x;


	private double pos2y;

    private float monsterz;
	// Use this for initialization
	void Start()
	{
		_monster = GameObject.FindWithTag("monster");
    }
	
	// Update is called once per frame
	void Update()
	{
		mousexy = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Input.mousePosition.y));

		// Uses the same click filter as monsterpos but ignores its stop flags.
		if (Time.timeScale == 1 && Input.GetMouseButtonDown(0) && mousexy.y>-3.7)
		{
			pos1x = _monster.transform.localPosition.x;
            pos2x = mousexy.x;

			if ((pos2x - pos1x) > 0) //마우스 클릭좌표방향으로 몬스터의 이미지를 회전해줌
			{
					transform.localRotation = 
                    Quaternion.Euler(new Vector3(0, 180, 0));

            }
				else if ((pos2x - pos1x) < 0)
				{
					transform.localRotation =
                    Quaternion.Euler(new Vector3(0, 0, 0));
				}

				
			}
	}

}
