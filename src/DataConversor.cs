/*
 * Maps a zero-based wave index to a leaderboard, with two waves per stage: even indices give the
 * plain stage and odd indices give its B variant.
 */
using UnityEngine;

public static class DataConversor{
	
	public static Type_LeaderBoards WaveToLeaderBoard(int waveIndex)
	{
		// Stage1 is the default, so any index outside 0 to 13, including a negative one, falls
		// back to the first leaderboard.
		Type_LeaderBoards lbToReturn = Type_LeaderBoards.Stage1;
		switch(waveIndex)
		{
		case 0:
			lbToReturn = Type_LeaderBoards.Stage1;
			break;
		case 1:
			lbToReturn = Type_LeaderBoards.Stage1B;
			break;
		case 2:
			lbToReturn = Type_LeaderBoards.Stage2;
			break;
		case 3:
			lbToReturn = Type_LeaderBoards.Stage2B;
			break;
		case 4:
			lbToReturn = Type_LeaderBoards.Stage3;
			break;
		case 5:
			lbToReturn = Type_LeaderBoards.Stage3B;
			break;
		case 6:
			lbToReturn = Type_LeaderBoards.Stage4;
			break;
		case 7:
			lbToReturn = Type_LeaderBoards.Stage4B;
			break;
		case 8:
			lbToReturn = Type_LeaderBoards.Stage5;
			break;
		// For example, wave 9 is the second wave of the fifth pair, so it maps to Stage5B.
		case 9:
			lbToReturn = Type_LeaderBoards.Stage5B;
			break;
		case 10:
			lbToReturn = Type_LeaderBoards.Stage6;
			break;
		case 11:
			lbToReturn = Type_LeaderBoards.Stage6B;
			break;
		case 12:
			lbToReturn = Type_LeaderBoards.Stage7;
			break;
		case 13:
			lbToReturn = Type_LeaderBoards.Stage7B;
			break;
		}
		return lbToReturn;
	}
}
