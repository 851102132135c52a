/*
 * Shows or hides the left and right page arrows of a dungeon selection page. It uses the page
 * number in DungeonCNum and the player's cleared stage count from the DataManager singleton. The
 * check reads ClearStage once into a local, then branches on the page number. Every branch sets
 * both arrows, so an arrow state left by an earlier page never carries over. No state is kept
 * beyond the page number and the two arrow references.
 */
using UnityEngine;

/// <summary>
/// Left and right arrows for dungeon page DungeonCNum, valid from 1 to 20.
/// </summary>
public class SelectMap_TopButton : MonoBehaviour {
	/// <summary>
	/// Starts at 0, which falls to the default branch, so both arrows stay hidden until a page from
	/// 1 to 20 is set.
	/// </summary>
	public int DungeonCNum = 0;
	/// <summary>
	/// Both arrow references must be assigned in the Inspector, since every branch calls SetActive
	/// on them.
	/// </summary>
	public GameObject BTN_RIGHT;
	public GameObject BTN_LEFT;
	void OnEnable () {
	}
	/// <summary>
	/// Page n shows the right arrow only once ClearStage reaches n*10. For example, page 3 hides it
	/// at 29 and shows it at 30. Page 1 has no left arrow and page 20 no right arrow. Any other
	/// value hides both.
	/// </summary>
	void CheckBtnRightLeft(){
		// Normal clears count here whatever the chosen difficulty.
		int clearStage = Singleton<DataManager>.Instance.gameData.ClearStage ;
		// Cases 2 to 19 share one shape and differ only in the threshold compared with clearStage,
		// which is ten times the case value.
		switch(DungeonCNum){
		case 1:
			BTN_LEFT.SetActive(false);
			// The comparison is strict less-than: with ClearStage at 9 the right arrow is hidden,
			// and at 10 it shows.
			if(clearStage < 10){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 2:
			BTN_LEFT.SetActive(true);
			if(clearStage < 20){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 3:
			BTN_LEFT.SetActive(true);
			if(clearStage < 30){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 4:
			BTN_LEFT.SetActive(true);
			if(clearStage < 40){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 5:
			BTN_LEFT.SetActive(true);
			if(clearStage < 50){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 6:
			BTN_LEFT.SetActive(true);
			if(clearStage < 60){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 7:
			BTN_LEFT.SetActive(true);
			if(clearStage < 70){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 8:
			BTN_LEFT.SetActive(true);
			if(clearStage < 80){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 9:
			BTN_LEFT.SetActive(true);
			if(clearStage < 90){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 10:
			BTN_LEFT.SetActive(true);
			if(clearStage < 100){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 11:
			BTN_LEFT.SetActive(true);
			if(clearStage < 110){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 12:
			BTN_LEFT.SetActive(true);
			if(clearStage < 120){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 13:
			BTN_LEFT.SetActive(true);
			if(clearStage < 130){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 14:
			BTN_LEFT.SetActive(true);
			if(clearStage < 140){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 15:
			BTN_LEFT.SetActive(true);
			if(clearStage < 150){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 16:
			BTN_LEFT.SetActive(true);
			if(clearStage < 160){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 17:
			BTN_LEFT.SetActive(true);
			if(clearStage < 170){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 18:
			BTN_LEFT.SetActive(true);
			if(clearStage < 180){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 19:
			BTN_LEFT.SetActive(true);
			if(clearStage < 190){
				BTN_RIGHT.SetActive(false);
			}
			else{
				BTN_RIGHT.SetActive(true);
			}
			break;
		case 20:
			BTN_LEFT.SetActive(true);
			// No threshold is checked here, so the right arrow stays hidden even when ClearStage
			// is well past 200.
			BTN_RIGHT.SetActive(false);
				break;
		default:
			// Reached for 0, negative numbers and 21 or above.
			BTN_LEFT.SetActive(false);
			BTN_RIGHT.SetActive(false);
			break;
		}


	}
}
