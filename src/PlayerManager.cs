/*
 * Holds player gold and money, reloaded from PlayerPrefs with zero defaults; Awake publishes the
 * instance statically.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {

	public static PlayerManager instance;

	public int gold;

	public int money;

	void Awake()
	{
		instance = this;
	}

	public void LoadData()
	{
		gold = PlayerPrefs.GetInt("PlayerGold", 0);
		money = PlayerPrefs.GetInt("PlayerMoney", 0);
	}
}
