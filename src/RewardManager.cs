using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps a note of every free reward given.
/// </summary>
public class RewardManager : MonoBehaviour
{
	public static RewardManager instance;

	public List<string> Rewards = new List<string>();

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(this);
	}

	public void GetData(string reward)
	{
		Rewards.Add(reward);
	}
}
