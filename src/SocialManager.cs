/*
 * Sends leaderboard views, score submissions and achievement unlocks to Prime31 Play Game
 * Services, picking IDs by integer codes from string arrays set on the component. Other scripts
 * reach it through the static instance. ShowRanks and ShowRank open the platform UI. RankEnd and
 * AchieveEnd report results. Each platform call is guarded by an isSignedIn check, and the branch
 * taken when signed out differs between displaying and reporting.
 */
using UnityEngine;

public class SocialManager : MonoBehaviour {
	
	/// <summary>
	/// Shared handle that other scripts use to call these methods. It holds whichever SocialManager
	/// ran Start last, so a second copy in a scene replaces the first.
	/// </summary>
	public static SocialManager instance;
	
	/// <summary>
	/// Leaderboard IDs read by ShowRank at indices 0 to 3 and by RankEnd at indices 0 to 4. If the
	/// array is shorter, those codes throw IndexOutOfRangeException instead of being skipped.
	/// </summary>
	public string[] A_Leaderboard;
	public string[] I_Leaderboard;
	
	/// <summary>
	/// Achievement IDs for AchieveEnd codes 100 and up. Position n here belongs to code 100 + n, so
	/// reordering the array changes which achievement each code unlocks.
	/// </summary>
	public string[] A_Achieve;
	
	void Start() {
		// The instance is set in Start, so callers from other Start or Awake methods may still
		// find it null.
		instance = this;
	}
	
	/// <summary>
	/// All public calls here prompt sign-in or skip the call when the player is signed out; nothing
	/// is queued for later.
	/// </summary>
	public void ShowRanks()
	{
		// Signed in: the platform's full leaderboard list opens. Signed out: only the sign-in flow
		// starts, and the player has to call this again to see the boards.
		if(Prime31.PlayGameServices.isSignedIn()){
			Prime31.PlayGameServices.showLeaderboards();
		}else{
			Prime31.PlayGameServices.authenticate();
		}
	}
	
	/// <summary>
	/// Rn_ 0 to 3 maps straight to A_Leaderboard entries; other values are ignored.
	/// </summary>
	public void ShowRank(int Rn_)
	{
		// Example: Rn_ 2 opens the board at A_Leaderboard[2]. Rn_ 4 matches no case, so nothing
		// happens at all, not even a sign-in prompt.
		switch(Rn_)
		{
			case 0:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.showLeaderboard(A_Leaderboard[0]);

			}else{
				Prime31.PlayGameServices.authenticate();
			}
			break;
			
			case 1:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.showLeaderboard(A_Leaderboard[1]);

			}else{
				Prime31.PlayGameServices.authenticate();
			}
			break;
			
			case 2:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.showLeaderboard(A_Leaderboard[2]);

			}else{
				Prime31.PlayGameServices.authenticate();
			}
			break;
			
			case 3:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.showLeaderboard(A_Leaderboard[3]);

			}else{
				Prime31.PlayGameServices.authenticate();
			}
			break;
		}
	}
	
	/// <summary>
	/// RankNum does not equal the array index: 2 goes to entry 1, 3 to entry 2, and 4 and 5 to
	/// entries 3 and 4. A_Leaderboard needs at least five entries.
	/// </summary>
	public void RankEnd(int RankNum,int RankScore)
	{
		// Unlike the display methods, reporting never calls authenticate. A score sent while
		// signed out is dropped and not resent later.
		switch(RankNum)
		{
			case 0:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.submitScore(A_Leaderboard[0],RankScore);
			}
			break;
			
			case 1:
			if(Prime31.PlayGameServices.isSignedIn()){
				
				// Case 1 ignores RankScore and submits playerStatus[3] / playerStatus[5] cut to an int,
				// e.g. 950 / 4 gives 237. It posts to entry 3, the same board as case 4.
				float[] playerStatus = DataBaseScript.instance.PlayerAbilityGet();
				// PlayerAbilityGet has to return at least six values, because indices 3 and 5 are
				// read. The cast truncates toward zero, so 7.9 becomes 7.
				int DamageGet = (int)(playerStatus[3] / playerStatus[5]);
				Prime31.PlayGameServices.submitScore(A_Leaderboard[3],DamageGet);
			}
			break;
			
			case 2:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.submitScore(A_Leaderboard[1],RankScore);
			}
			break;
			
			case 3:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.submitScore(A_Leaderboard[2],RankScore);
			}
			break;
			
			case 4:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.submitScore(A_Leaderboard[3],RankScore);
			}
			break;
			
			case 5:
			if(Prime31.PlayGameServices.isSignedIn()){
				// RankNum 5 is the only code that reads A_Leaderboard[4]. ShowRank has no case
				// that displays this board.
				Prime31.PlayGameServices.submitScore(A_Leaderboard[4],RankScore);
			}
			break;
		}
	}
	
	
	/// <summary>
	/// Codes 1 to 4 and 11 to 14 use fixed IDs; codes 100 to 113 use A_Achieve[code - 100], so
	/// A_Achieve needs 14 entries.
	/// </summary>
	public void AchieveEnd(int AchieveNum)
	{
		// Codes 5 to 10, 15 to 99 and anything above 113 match no case and are ignored silently.
		switch(AchieveNum)
		{
			case 1:
			if(Prime31.PlayGameServices.isSignedIn()){
				// Codes 1 to 4 and 11 to 14 send the literal strings written here. Changing
				// A_Achieve has no effect on them.
				Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_1",true);
			}
			break;
			
			
			
			
			case 2:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_2",true);
			}
			break;
			
			
			
			case 3:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_3",true);
			}
			break;
			
			
			case 4:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_4",true);
			}
			break;
			
			
			
			case 11:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_11",true);
			}
			break;
			
			
			case 12:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_12",true);
			}
			break;
			
			case 13:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_13",true);
			}
			break;
			
			case 14:
			if(Prime31.PlayGameServices.isSignedIn()){
				Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_14",true);
			}
			break;
			
			// Example: code 107 unlocks A_Achieve[7]. The index is always the code minus 100.
			case 100:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[0],true);
				}
				break;
			case 101:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[1],true);
				}
				break;
			case 102:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[2],true);
				}
				break;
			case 103:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[3],true);
				}
				break;
			case 104:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[4],true);
				}
				break;
			case 105:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[5],true);
				}
				break;
			case 106:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[6],true);
				}
				break;
			case 107:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[7],true);
				}
				break;
			case 108:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[8],true);
				}
				break;
			case 109:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[9],true);
				}
				break;
			case 110:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[10],true);
				}
				break;
			case 111:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[11],true);
				}
				break;
			case 112:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[12],true);
				}
				break;
			case 113:
				if(Prime31.PlayGameServices.isSignedIn()){
					Prime31.PlayGameServices.unlockAchievement(A_Achieve[13],true);
				}
				break;
		}			
	}
}
